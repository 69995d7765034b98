/*
 * Decides whether a user may use a named permission in an application and returns that yes/no
 * answer with an error object. It first resolves the repository and connection, then the user id
 * from the login, then the application id and type from the GUID and version, and finally the
 * user's roles. Each step stops the run on a nonzero error code. For each role, two cursors look
 * up grants made through the application type and grants made on the application itself. A row
 * typed "A" sets access to true, and a row typed "D" sets it to false. The helper class supplies
 * the SQL, binds the parameters and copies each row into the procedure's buffers.
 */
using System; using System.Data; using GeneXus.Application; using GeneXus.Utils;
using GeneXus.Procedure; using GeneXus.Data; using GeneXus.Data.NTier; using GeneXus.Data.NTier.ADO;
namespace GAM.API {
   public class userhaspermission : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: builds its own context and loads the data stores. It sets IsMain
      /// so that cleanup closes the connections it opened.
      /// </summary>
      public userhaspermission( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Embedded constructor: uses the caller's context and leaves IsMain false, so cleanup does
      /// not close connections the caller still owns.
      /// </summary>
      public userhaspermission( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. Access is preset to false and a fresh error object is created
      /// before the run, so an early return after a failed lookup yields false together with that
      /// error.
      /// </summary>
      public void execute( string aP0_UserLogin ,
                           string aP1_AppGUID ,
                           string aP2_AppVer ,
                           string aP3_Permission ,
                           out bool aP4_Access ,
                           out SdtErrorSDT aP5_Error )
      {
         this.AV21UserLogin = aP0_UserLogin;
         this.AV20AppGUID = aP1_AppGUID;
         this.AV23AppVer = aP2_AppVer;
         this.AV17Permission = aP3_Permission;
         this.AV15Access = false ;
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Access=this.AV15Access;
         aP5_Error=this.AV10Error;
      }

      /// <summary>
      /// Same flow as execute, but the error object is also the return value, so callers can test
      /// it directly.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_UserLogin ,
                                     string aP1_AppGUID ,
                                     string aP2_AppVer ,
                                     string aP3_Permission ,
                                     out bool aP4_Access )
      {
         this.AV21UserLogin = aP0_UserLogin;
         this.AV20AppGUID = aP1_AppGUID;
         this.AV23AppVer = aP2_AppVer;
         this.AV17Permission = aP3_Permission;
         this.AV15Access = false ;
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Access=this.AV15Access;
         aP5_Error=this.AV10Error;
         return AV10Error ;
      }

      /// <summary>
      /// Asynchronous entry point: fills a separate instance that has its own context, copies the
      /// submit configuration from this context, and queues that instance's run on the thread pool.
      /// It returns without waiting for the run to finish.
      /// </summary>
      public void executeSubmit( string aP0_UserLogin ,
                                 string aP1_AppGUID ,
                                 string aP2_AppVer ,
                                 string aP3_Permission ,
                                 out bool aP4_Access ,
                                 out SdtErrorSDT aP5_Error )
      {
         userhaspermission objuserhaspermission;
         objuserhaspermission = new userhaspermission();
         objuserhaspermission.AV21UserLogin = aP0_UserLogin;
         objuserhaspermission.AV20AppGUID = aP1_AppGUID;
         objuserhaspermission.AV23AppVer = aP2_AppVer;
         objuserhaspermission.AV17Permission = aP3_Permission;
         objuserhaspermission.AV15Access = false ;
         objuserhaspermission.AV10Error = new SdtErrorSDT(context) ;
         objuserhaspermission.context.SetSubmitInitialConfig(context);
         objuserhaspermission.initialize();
         // PropagateCulture wraps the callback so that the queued work runs with the caller's
         // culture settings.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objuserhaspermission);
         aP4_Access=this.AV15Access;
         aP5_Error=this.AV10Error;
      }

      /// <summary>
      /// Thread-pool callback. Exceptions are caught and written to the event log because an
      /// exception that escapes a pool thread would end the process.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userhaspermission)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Core logic; every path ends in cleanup. Each lookup writes into AV10Error, and a nonzero
      /// gxTpr_Code means failure.
      /// </summary>
      void executePrivate( )
      {
         AV15Access = false;
         // The repository and client connection fetched here are passed to every later lookup, so
         // this call must come first.
         new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
         if ( ! (0==AV10Error.gxTpr_Code) )
         {
            cleanup();
            return;
         }
         // Maps the login to a user id. The authentication type is also returned but is not used
         // afterwards.
         new gamusergivenlogingetid(context ).execute( AV9CacheRepository,  AV8CacheConnectionCli,  AV21UserLogin, out  AV22AuthenticationType, out  AV12UserId, out  AV10Error) ;
         if ( ! (0==AV10Error.gxTpr_Code) )
         {
            cleanup();
            return;
         }
         // Resolves both the application id, which P00193 uses, and its application type id, which
         // P00192 uses.
         new gamapplicationgivenguidgetid(context ).execute( AV9CacheRepository,  AV20AppGUID,  AV23AppVer, out  AV19AppId, out  AV24AppTypeId, out  AV10Error) ;
         if ( ! (0==AV10Error.gxTpr_Code) )
         {
            cleanup();
            return;
         }
         // A user id of 0 skips the role lookups. The roles collection then stays empty, the loop
         // at 143 runs zero times, and access stays false.
         if ( ! (0==AV12UserId) )
         {
            new gamusergivenidgetroles(context ).execute( AV9CacheRepository,  AV8CacheConnectionCli,  AV12UserId, out  AV11Roles, out  AV10Error) ;
            // A failure here is not returned at once. It falls through to the test at 140, which
            // skips the permission loop, so the caller still gets the error and false.
            if ( 0 == AV10Error.gxTpr_Code )
            {
               // AV11Roles is passed by ref, so the application-specific roles are added to the
               // user's repository roles.
               new gamusergivenidgetapproles(context ).execute( AV9CacheRepository,  AV8CacheConnectionCli,  AV12UserId,  AV19AppId, ref  AV11Roles, out  AV10Error) ;
               if ( 0 == AV10Error.gxTpr_Code )
               {
                  // Only when the user has no roles at all does the repository's default role
                  // stand in. For example, a user with zero roles is checked against whatever
                  // roles the repository's Defaultroleid yields.
                  if ( AV11Roles.Count == 0 )
                  {
                     new gamreturndefaultrepositoryroles(context ).execute( AV9CacheRepository.gxTpr_Id,  AV9CacheRepository.gxTpr_Defaultroleid, out  AV11Roles, out  AV10Error) ;
                     if ( ! (0==AV10Error.gxTpr_Code) )
                     {
                        cleanup();
                        return;
                     }
                  }
               }
            }
         }
         if ( 0 == AV10Error.gxTpr_Code )
         {
            // The collection is 1-based, so the index starts at 1 and runs up to and including
            // Count.
            AV27GXV1 = 1;
            while ( AV27GXV1 <= AV11Roles.Count )
            {
               AV16Role = ((SdtRoleSDT)AV11Roles.Item(AV27GXV1));
               /* Using cursor P00192 */
               pr_default.execute(0, new Object[] {AV24AppTypeId, AV9CacheRepository.gxTpr_Id, AV16Role.gxTpr_Id, AV17Permission});
               // Reads rows until the cursor status is 101. The row values are copied from the
               // single-element buffers that getResults fills for each row.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A328AppTypeId = P00192_A328AppTypeId[0];
                  A169AppTypePrmId = P00192_A169AppTypePrmId[0];
                  A355AppTypePrmName = P00192_A355AppTypePrmName[0];
                  A131AppId = P00192_A131AppId[0];
                  A2RoleId = P00192_A2RoleId[0];
                  A1RepId = P00192_A1RepId[0];
                  A481RoleAppTypePrmType = P00192_A481RoleAppTypePrmType[0];
                  A355AppTypePrmName = P00192_A355AppTypePrmName[0];
                  A131AppId = P00192_A131AppId[0];
                  // A "D" row forces access to false and stops reading this cursor for this role.
                  // An "A" row sets access to true. Any other value leaves access unchanged.
                  if ( StringUtil.StrCmp(A481RoleAppTypePrmType, "D") == 0 )
                  {
                     AV15Access = false;
                     break;
                  }
                  else if ( StringUtil.StrCmp(A481RoleAppTypePrmType, "A") == 0 )
                  {
                     AV15Access = true;
                  }
                  pr_default.readNext(0);
               }
               // Closing the cursor lets index 0 be executed again with the next role's
               // parameters.
               pr_default.close(0);
               /* Using cursor P00193 */
               pr_default.execute(1, new Object[] {AV9CacheRepository.gxTpr_Id, AV16Role.gxTpr_Id, AV19AppId, AV17Permission});
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A328AppTypeId = P00193_A328AppTypeId[0];
                  A169AppTypePrmId = P00193_A169AppTypePrmId[0];
                  A355AppTypePrmName = P00193_A355AppTypePrmName[0];
                  A131AppId = P00193_A131AppId[0];
                  A2RoleId = P00193_A2RoleId[0];
                  A1RepId = P00193_A1RepId[0];
                  A315RoleAppPrmType = P00193_A315RoleAppPrmType[0];
                  A328AppTypeId = P00193_A328AppTypeId[0];
                  A355AppTypePrmName = P00193_A355AppTypePrmName[0];
                  if ( StringUtil.StrCmp(A315RoleAppPrmType, "D") == 0 )
                  {
                     AV15Access = false;
                     break;
                  }
                  else if ( StringUtil.StrCmp(A315RoleAppPrmType, "A") == 0 )
                  {
                     AV15Access = true;
                  }
                  pr_default.readNext(1);
               }
               pr_default.close(1);
               AV27GXV1 = (int)(AV27GXV1+1);
            }
         }
         cleanup();
      }

      /// <summary>
      /// Shared exit for every path. Connections are closed only when this instance created its own
      /// context (IsMain).
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate. It allocates the single-element arrays that act as per-row
      /// fetch buffers and hands them to the data store provider, one group per cursor. Their order
      /// in each group must match the buffer indices used in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV9CacheRepository = new SdtCacheRepository(context);
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV22AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV12UserId = 0 ;
         AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
         AV16Role = new SdtRoleSDT(context);
         scmdbuf = "";
         P00192_A328AppTypeId = new long[1] ;
         P00192_A169AppTypePrmId = new long[1] ;
         P00192_A355AppTypePrmName = new string[] {""} ;
         P00192_A131AppId = new long[1] ;
         P00192_A2RoleId = new long[1] ;
         P00192_A1RepId = new int[1] ;
         P00192_A481RoleAppTypePrmType = new string[] {""} ;
         A355AppTypePrmName = "";
         A481RoleAppTypePrmType = "";
         P00193_A328AppTypeId = new long[1] ;
         P00193_A169AppTypePrmId = new long[1] ;
         P00193_A355AppTypePrmName = new string[] {""} ;
         P00193_A131AppId = new long[1] ;
         P00193_A2RoleId = new long[1] ;
         P00193_A1RepId = new int[1] ;
         P00193_A315RoleAppPrmType = new string[] {""} ;
         A315RoleAppPrmType = "";
         pr_default = new DataStoreProvider(context, new userhaspermission__default(),
            new Object[][] {
                new Object[] {
               P00192_A328AppTypeId, P00192_A169AppTypePrmId, P00192_A355AppTypePrmName, P00192_A131AppId, P00192_A2RoleId, P00192_A1RepId, P00192_A481RoleAppTypePrmType
               }
               , new Object[] {
               P00193_A328AppTypeId, P00193_A169AppTypePrmId, P00193_A355AppTypePrmName, P00193_A131AppId, P00193_A2RoleId, P00193_A1RepId, P00193_A315RoleAppPrmType
               }
            }
         );
         // Clears any error left in the context so that this run starts from zero.
         context.Gx_err = 0;
      }

      private int A1RepId ;
      /// <summary>
      /// 1-based loop index over AV11Roles.
      /// </summary>
      private int AV27GXV1 ;
      private long AV12UserId ;
      private long AV19AppId ;
      private long AV24AppTypeId ;
      private long A328AppTypeId ;
      private long A169AppTypePrmId ;
      private long A131AppId ;
      private long A2RoleId ;
      private string AV20AppGUID ;
      private string AV23AppVer ;
      private string AV17Permission ;
      private string scmdbuf ;
      private string A355AppTypePrmName ;
      private string A481RoleAppTypePrmType ;
      private string A315RoleAppPrmType ;
      /// <summary>
      /// Result flag. It is reset to false at the start of each run and updated by every matching
      /// permission row.
      /// </summary>
      private bool AV15Access ;
      private string AV21UserLogin ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P00192_A328AppTypeId ;
      private long[] P00192_A169AppTypePrmId ;
      private string[] P00192_A355AppTypePrmName ;
      private long[] P00192_A131AppId ;
      private long[] P00192_A2RoleId ;
      private int[] P00192_A1RepId ;
      private string[] P00192_A481RoleAppTypePrmType ;
      private long[] P00193_A328AppTypeId ;
      private long[] P00193_A169AppTypePrmId ;
      private string[] P00193_A355AppTypePrmName ;
      private long[] P00193_A131AppId ;
      private long[] P00193_A2RoleId ;
      private int[] P00193_A1RepId ;
      private string[] P00193_A315RoleAppPrmType ;
      private bool aP4_Access ;
      private SdtErrorSDT aP5_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV11Roles ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV22AuthenticationType ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtErrorSDT AV10Error ;
      private SdtRoleSDT AV16Role ;
   }

   /// <summary>
   /// Supplies the cursor definitions for the procedure. It binds parameters and reads result
   /// columns by cursor index: 0 for type-level grants and 1 for application-level grants.
   /// </summary>
   public class userhaspermission__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns one forward-only cursor per definition, in the same order as def, so cursor
      /// indices 0 and 1 keep their meaning.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Static, so the cursor definitions are built once and then shared by all instances.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // Definitions are built only on first use. Later calls reuse the same array.
       if ( def == null )
       {
          Object[] prmP00192;
          // The parameter descriptors list name, SQL type, length and scale. Their order matches
          // the placeholder order in the P00192 text and the order of values bound in
          // setParameters.
          prmP00192 = new Object[] {
          new Object[] {"@AV24AppTypeId",SqlDbType.Decimal,12,0} ,
          new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0} ,
          new Object[] {"@AV16Role__Id",SqlDbType.Decimal,12,0} ,
          new Object[] {"@AV17Permission",SqlDbType.Char,254,0}
          };
          Object[] prmP00193;
          prmP00193 = new Object[] {
          new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0} ,
          new Object[] {"@AV16Role__Id",SqlDbType.Decimal,12,0} ,
          new Object[] {"@AV19AppId",SqlDbType.Decimal,12,0} ,
          new Object[] {"@AV17Permission",SqlDbType.Char,254,0}
          };
          // P00192 joins role–application-type grants to the permission names and to applications
          // of the given type. P00193 joins role–application grants to the application and
          // left-joins the type-level permission to find its name. Both filter on repository, role
          // and permission name.
          def= new CursorDef[] {
              new CursorDef("P00192", "SELECT T1.[AppTypeId], T1.[AppTypePrmId], T2.[AppTypePrmName], T3.[AppId], T1.[RoleId], T1.[RepId], T1.[RoleAppTypePrmType] FROM (([RoleAppTypePrm] T1 WITH (NOLOCK) INNER JOIN [AppTypePermission] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypePrmId] = T1.[AppTypePrmId]) INNER JOIN [Application] T3 WITH (NOLOCK) ON T3.[RepId] = T1.[RepId] AND T3.[AppTypeId] = T1.[AppTypeId] AND T1.[AppTypeId] = @AV24AppTypeId) WHERE (T1.[RepId] = @AV9CacheRepository__Id and T1.[RoleId] = @AV16Role__Id) AND (T2.[AppTypePrmName] = @AV17Permission) ORDER BY T1.[RepId], T1.[RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00192,100, 0,false,false )
             ,new CursorDef("P00193", "SELECT T2.[AppTypeId], T1.[AppTypePrmId], T3.[AppTypePrmName], T1.[AppId], T1.[RoleId], T1.[RepId], T1.[RoleAppPrmType] FROM (([RoleAppPrm] T1 WITH (NOLOCK) INNER JOIN [Application] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[AppId] = T1.[AppId]) LEFT JOIN [AppTypePermission] T3 WITH (NOLOCK) ON T3.[RepId] = T1.[RepId] AND T3.[AppTypeId] = T2.[AppTypeId] AND T3.[AppTypePrmId] = T1.[AppTypePrmId]) WHERE (T1.[RepId] = @AV9CacheRepository__Id and T1.[RoleId] = @AV16Role__Id and T1.[AppId] = @AV19AppId) AND (T3.[AppTypePrmName] = @AV17Permission) ORDER BY T1.[RepId], T1.[RoleId], T1.[AppId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00193,100, 0,false,false )
          };
       }
    }

    /// <summary>
    /// Copies the current row into the buffer arrays that initialize registered, always at element
    /// 0. Columns are read by 1-based position. Column 3 is read with length 254, matching the
    /// permission-name parameter, and column 7 with length 1 for the grant type.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 254);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                ((long[]) buf[4])[0] = rslt.getLong(5);
                ((int[]) buf[5])[0] = rslt.getInt(6);
                ((string[]) buf[6])[0] = rslt.getString(7, 1);
                return;
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 254);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                ((long[]) buf[4])[0] = rslt.getLong(5);
                ((int[]) buf[5])[0] = rslt.getInt(6);
                ((string[]) buf[6])[0] = rslt.getString(7, 1);
                return;
       }
    }

    /// <summary>
    /// Binds values in the same order execute passed them. The casts must match the object types in
    /// those arrays, or the unboxing fails.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                // Cursor 0 binds the application type id, repository id, role id and permission
                // name, matching the placeholders in P00192.
                stmt.SetParameter(1, (long)parms[0]);
                stmt.SetParameter(2, (int)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                stmt.SetParameter(4, (string)parms[3]);
                return;
             case 1 :
                // Cursor 1 starts with the repository id, an int, followed by the role id,
                // application id and permission name, matching P00193.
                stmt.SetParameter(1, (int)parms[0]);
                stmt.SetParameter(2, (long)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                stmt.SetParameter(4, (string)parms[3]);
                return;
       }
    }

 }

}
