/*
 * Decides whether any role in a collection grants a named permission within a named application,
 * and returns that answer along with an error object. The public entry methods copy their
 * arguments into fields and call initialize, which builds the row buffers and the data-store
 * provider. They then run executePrivate. That method loads the repository, resolves the
 * application name to an id and a type id, and runs two cursors for each role. The first cursor
 * reads permission entries set at the application-type level. The second reads entries set for the
 * specific application, and when one exists it replaces the type-level answer. The helper class
 * defines both queries and binds their parameters and columns by position.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GAM.API {
   public class roleshaspermissionbyname : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context and loads the data stores, and IsMain
      /// true makes cleanup close that context's connections.
      /// </summary>
      public roleshaspermissionbyname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for calls from other procedures: it shares the caller's context, and IsMain
      /// false leaves closing the connections to the caller.
      /// </summary>
      public roleshaspermissionbyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. Access starts false and stays false whenever an error code is set, so
      /// callers should check aP4_Error before trusting aP3_Access.
      /// </summary>
      public void execute( IGxCollection aP0_Roles ,
                           string aP1_AppName ,
                           string aP2_Permission ,
                           out bool aP3_Access ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV19Roles = aP0_Roles;
         this.AV8AppName = aP1_AppName;
         this.AV17Permission = aP2_Permission;
         this.AV9Access = false ;
         this.AV16Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Access=this.AV9Access;
         aP4_Error=this.AV16Error;
      }

      /// <summary>
      /// Runs the same check as execute but returns the error object as the method result.
      /// </summary>
      public SdtErrorSDT executeUdp( IGxCollection aP0_Roles ,
                                     string aP1_AppName ,
                                     string aP2_Permission ,
                                     out bool aP3_Access )
      {
         this.AV19Roles = aP0_Roles;
         this.AV8AppName = aP1_AppName;
         this.AV17Permission = aP2_Permission;
         this.AV9Access = false ;
         this.AV16Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Access=this.AV9Access;
         aP4_Error=this.AV16Error;
         return AV16Error ;
      }

      /// <summary>
      /// Queues the check on a thread-pool thread, using a fresh instance that holds the arguments
      /// and this context's submit configuration. The method returns before that work finishes, and
      /// its out values are read from this instance's fields rather than from the queued instance.
      /// </summary>
      public void executeSubmit( IGxCollection aP0_Roles ,
                                 string aP1_AppName ,
                                 string aP2_Permission ,
                                 out bool aP3_Access ,
                                 out SdtErrorSDT aP4_Error )
      {
         roleshaspermissionbyname objroleshaspermissionbyname;
         objroleshaspermissionbyname = new roleshaspermissionbyname();
         objroleshaspermissionbyname.AV19Roles = aP0_Roles;
         objroleshaspermissionbyname.AV8AppName = aP1_AppName;
         objroleshaspermissionbyname.AV17Permission = aP2_Permission;
         objroleshaspermissionbyname.AV9Access = false ;
         objroleshaspermissionbyname.AV16Error = new SdtErrorSDT(context) ;
         objroleshaspermissionbyname.context.SetSubmitInitialConfig(context);
         objroleshaspermissionbyname.initialize();
         // PropagateCulture wraps the callback, and executePrivateCatch receives the new instance
         // as its state object.
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objroleshaspermissionbyname);
         aP3_Access=this.AV9Access;
         aP4_Error=this.AV16Error;
      }

      /// <summary>
      /// A background run has no caller to return an exception to, so any exception is written to
      /// the event log instead.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((roleshaspermissionbyname)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV9Access = false;
         // Loads the repository. A nonzero error code ends the run through cleanup, leaving Access
         // false.
         new gamgetrepositoryconnection(context ).execute( out  AV15CacheRepository, out  AV14CacheConnectionCli, out  AV16Error) ;
         if ( AV16Error.gxTpr_Code != 0 )
         {
            cleanup();
            return  ;
         }
         // Resolves the application name to its id and its application-type id. The second cursor
         // uses the id and the first cursor uses the type id.
         new gamappgivennamegetid(context ).execute(  AV15CacheRepository,  AV8AppName, out  AV11AppId, out  AV23AppTypeId, out  AV16Error) ;
         if ( AV16Error.gxTpr_Code != 0 )
         {
            cleanup();
            return  ;
         }
         // Collection indices are 1-based and run from 1 to Count. An empty role collection skips
         // both loops and leaves Access false.
         AV28GXV1 = 1;
         while ( AV28GXV1 <= AV19Roles.Count )
         {
            AV18Role = ((SdtRoleSDT)AV19Roles.Item(AV28GXV1));
            /* Using cursor P003K2 */
            pr_default.execute(0, new Object[] {AV15CacheRepository.gxTpr_Id, AV18Role.gxTpr_Id, AV23AppTypeId, AV17Permission});
            // The row loop for cursor 0 runs until the status becomes 101, which ends its result
            // set.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A169AppTypePrmId = P003K2_A169AppTypePrmId[0];
               A355AppTypePrmName = P003K2_A355AppTypePrmName[0];
               A328AppTypeId = P003K2_A328AppTypeId[0];
               A2RoleId = P003K2_A2RoleId[0];
               A1RepId = P003K2_A1RepId[0];
               A481RoleAppTypePrmType = P003K2_A481RoleAppTypePrmType[0];
               A355AppTypePrmName = P003K2_A355AppTypePrmName[0];
               // For a type-level entry, "D" clears the flag, "A" sets it and stops scanning, and
               // "N" changes nothing. Only "A" sets the flag to true, and it stops at once, so
               // Access after this loop is true exactly when some role has an "A" row for the
               // permission, even if a "D" row came before it.
               if ( StringUtil.StrCmp(A481RoleAppTypePrmType, "D") == 0 )
               {
                  AV9Access = false;
               }
               else if ( StringUtil.StrCmp(A481RoleAppTypePrmType, "A") == 0 )
               {
                  AV9Access = true;
                  // Leaves only the row loop. The cursor is still closed below before the role
                  // loop checks Access.
                  if (true) break;
               }
               else if ( StringUtil.StrCmp(A481RoleAppTypePrmType, "N") == 0 )
               {
               }
               pr_default.readNext(0);
            }
            // Each role re-executes the same cursor number, so the cursor must be closed before
            // the next iteration.
            pr_default.close(0);
            // Stops at the first role that grants access at the type level.
            if ( AV9Access )
            {
               if (true) break;
            }
            AV28GXV1 = (int)(AV28GXV1+1);
         }
         // AV25HasAccessForApp records whether any application-level entry other than "N" was
         // found, and AV24AccessForApp holds that entry's verdict.
         AV24AccessForApp = false;
         AV25HasAccessForApp = false;
         AV30GXV2 = 1;
         while ( AV30GXV2 <= AV19Roles.Count )
         {
            AV18Role = ((SdtRoleSDT)AV19Roles.Item(AV30GXV2));
            /* Using cursor P003K3 */
            pr_default.execute(1, new Object[] {AV15CacheRepository.gxTpr_Id, AV18Role.gxTpr_Id, AV11AppId, AV17Permission});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A328AppTypeId = P003K3_A328AppTypeId[0];
               A169AppTypePrmId = P003K3_A169AppTypePrmId[0];
               A355AppTypePrmName = P003K3_A355AppTypePrmName[0];
               A131AppId = P003K3_A131AppId[0];
               A2RoleId = P003K3_A2RoleId[0];
               A1RepId = P003K3_A1RepId[0];
               A315RoleAppPrmType = P003K3_A315RoleAppPrmType[0];
               A328AppTypeId = P003K3_A328AppTypeId[0];
               A355AppTypePrmName = P003K3_A355AppTypePrmName[0];
               // "D" and "A" both mark that an application-level entry exists. "A" also grants
               // access and ends both loops.
               if ( StringUtil.StrCmp(A315RoleAppPrmType, "D") == 0 )
               {
                  AV24AccessForApp = false;
                  AV25HasAccessForApp = true;
               }
               else if ( StringUtil.StrCmp(A315RoleAppPrmType, "A") == 0 )
               {
                  AV24AccessForApp = true;
                  AV25HasAccessForApp = true;
                  if (true) break;
               }
               else if ( StringUtil.StrCmp(A315RoleAppPrmType, "N") == 0 )
               {
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            if ( AV24AccessForApp )
            {
               if (true) break;
            }
            AV30GXV2 = (int)(AV30GXV2+1);
         }
         // The application-level result overrides the type-level result only when such an entry
         // was found. Example: a type-level "A" sets Access true. If some role then has an
         // app-level "D" and no role has an app-level "A", AV25HasAccessForApp is true and
         // AV24AccessForApp is false, so Access ends false. If the app-level rows are all "N", the
         // type-level result stands.
         if ( AV25HasAccessForApp )
         {
            AV9Access = AV24AccessForApp;
         }
         cleanup();
      }

      /// <summary>
      /// Called on every exit path of executePrivate. It closes connections only when this instance
      /// owns the context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
         base.exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Each P003K2_ and P003K3_ array holds one element and serves as the buffer the provider
      /// fills for each fetched row. Their order in the arrays passed to DataStoreProvider must
      /// match the buf indices used in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV15CacheRepository = new SdtCacheRepository(context);
         AV14CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV18Role = new SdtRoleSDT(context);
         scmdbuf = "";
         P003K2_A169AppTypePrmId = new long[1] ;
         P003K2_A355AppTypePrmName = new string[] {""} ;
         P003K2_A328AppTypeId = new long[1] ;
         P003K2_A2RoleId = new long[1] ;
         P003K2_A1RepId = new int[1] ;
         P003K2_A481RoleAppTypePrmType = new string[] {""} ;
         A355AppTypePrmName = "";
         A481RoleAppTypePrmType = "";
         P003K3_A328AppTypeId = new long[1] ;
         P003K3_A169AppTypePrmId = new long[1] ;
         P003K3_A355AppTypePrmName = new string[] {""} ;
         P003K3_A131AppId = new long[1] ;
         P003K3_A2RoleId = new long[1] ;
         P003K3_A1RepId = new int[1] ;
         P003K3_A315RoleAppPrmType = new string[] {""} ;
         A315RoleAppPrmType = "";
         pr_default = new DataStoreProvider(context, new roleshaspermissionbyname__default(),
            new Object[][] {
                new Object[] {
               P003K2_A169AppTypePrmId, P003K2_A355AppTypePrmName, P003K2_A328AppTypeId, P003K2_A2RoleId, P003K2_A1RepId, P003K2_A481RoleAppTypePrmType
               }
               , new Object[] {
               P003K3_A328AppTypeId, P003K3_A169AppTypePrmId, P003K3_A355AppTypePrmName, P003K3_A131AppId, P003K3_A2RoleId, P003K3_A1RepId, P003K3_A315RoleAppPrmType
               }
            }
         );
         // Resets the context's error code before a run.
         context.Gx_err = 0;
      }

      private int AV28GXV1 ;
      private int A1RepId ;
      private int AV30GXV2 ;
      private long AV11AppId ;
      private long AV23AppTypeId ;
      private long A169AppTypePrmId ;
      private long A328AppTypeId ;
      private long A2RoleId ;
      private long A131AppId ;
      private string AV8AppName ;
      private string AV17Permission ;
      private string scmdbuf ;
      private string A355AppTypePrmName ;
      private string A481RoleAppTypePrmType ;
      private string A315RoleAppPrmType ;
      private bool AV9Access ;
      private bool AV24AccessForApp ;
      private bool AV25HasAccessForApp ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P003K2_A169AppTypePrmId ;
      private string[] P003K2_A355AppTypePrmName ;
      private long[] P003K2_A328AppTypeId ;
      private long[] P003K2_A2RoleId ;
      private int[] P003K2_A1RepId ;
      private string[] P003K2_A481RoleAppTypePrmType ;
      private long[] P003K3_A328AppTypeId ;
      private long[] P003K3_A169AppTypePrmId ;
      private string[] P003K3_A355AppTypePrmName ;
      private long[] P003K3_A131AppId ;
      private long[] P003K3_A2RoleId ;
      private int[] P003K3_A1RepId ;
      private string[] P003K3_A315RoleAppPrmType ;
      private bool aP3_Access ;
      private SdtErrorSDT aP4_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV19Roles ;
      private SdtCacheRepository AV15CacheRepository ;
      private SdtCacheConnectionCli AV14CacheConnectionCli ;
      private SdtErrorSDT AV16Error ;
      private SdtRoleSDT AV18Role ;
   }

   /// <summary>
   /// Supplies the two cursor definitions, plus the positional binding of parameters and result
   /// columns, for the provider built in initialize.
   /// </summary>
   public class roleshaspermissionbyname__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003K2;
            prmP003K2 = new Object[] {
            new Object[] {"@AV15CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV18Role__Id",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AV23AppTypeId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AV17Permission",SqlDbType.Char,254,0}
            } ;
            Object[] prmP003K3;
            prmP003K3 = new Object[] {
            new Object[] {"@AV15CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV18Role__Id",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AV11AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AV17Permission",SqlDbType.Char,254,0}
            } ;
            // P003K2 joins role app-type permission entries to permission names. P003K3 joins role
            // application entries to the application, to get its type, and to permission names.
            // Both filter by repository, role, type id or app id, and permission name. The WHERE
            // test on T3's name drops any row that the LEFT JOIN left without a match.
            def= new CursorDef[] {
                new CursorDef("P003K2", "SELECT T1.[AppTypePrmId], T2.[AppTypePrmName], T1.[AppTypeId], T1.[RoleId], T1.[RepId], T1.[RoleAppTypePrmType] FROM ([RoleAppTypePrm] T1 WITH (NOLOCK) INNER JOIN [AppTypePermission] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypePrmId] = T1.[AppTypePrmId]) WHERE (T1.[RepId] = @AV15CacheRepository__Id and T1.[RoleId] = @AV18Role__Id and T1.[AppTypeId] = @AV23AppTypeId) AND (T2.[AppTypePrmName] = @AV17Permission) ORDER BY T1.[RepId], T1.[RoleId], T1.[AppTypeId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003K2,100, GxCacheFrequency.OFF,false,false )
               ,new CursorDef("P003K3", "SELECT T2.[AppTypeId], T1.[AppTypePrmId], T3.[AppTypePrmName], T1.[AppId], T1.[RoleId], T1.[RepId], T1.[RoleAppPrmType] FROM (([RoleAppPrm] T1 WITH (NOLOCK) INNER JOIN [Application] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[AppId] = T1.[AppId]) LEFT JOIN [AppTypePermission] T3 WITH (NOLOCK) ON T3.[RepId] = T1.[RepId] AND T3.[AppTypeId] = T2.[AppTypeId] AND T3.[AppTypePrmId] = T1.[AppTypePrmId]) WHERE (T1.[RepId] = @AV15CacheRepository__Id and T1.[RoleId] = @AV18Role__Id and T1.[AppId] = @AV11AppId) AND (T3.[AppTypePrmName] = @AV17Permission) ORDER BY T1.[RepId], T1.[RoleId], T1.[AppId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003K3,100, GxCacheFrequency.OFF,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers by column position, starting at 1. The permission
      /// type column is read as a one-character string, which the "D", "A" and "N" comparisons rely
      /// on.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((int[]) buf[4])[0] = rslt.getInt(5);
                  ((string[]) buf[5])[0] = rslt.getString(6, 1);
                  break;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((long[]) buf[4])[0] = rslt.getLong(5);
                  ((int[]) buf[5])[0] = rslt.getInt(6);
                  ((string[]) buf[6])[0] = rslt.getString(7, 1);
                  break;
         }
      }

      /// <summary>
      /// Binds parameters in the order of the object arrays given to pr_default.execute: repository
      /// id as int, role id and type or app id as long, and permission name as string, matching the
      /// declared parameter types.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 1 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
         }
      }

   }

}
