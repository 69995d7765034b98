/*
 * Collects every role reachable below a given role through the repository's role-membership rows
 * and appends each one as a RoleSDT to a collection owned by the caller. executePrivate first
 * loads the repository with gamgetrepositoryconnection. It then reads the child rows of one parent
 * through cursor P00162, adds each child not already present, and recurses on that child with a
 * nested instance that shares the same context and collection. rolegetallroles__default defines
 * the cursor's SQL and parameters, and how result columns are copied into the buffer arrays
 * created in initialize. The duplicate check keeps the recursion finite, even when memberships
 * form a cycle.
 */
using System;
using System.Data;
using System.Threading;
using GAM.API;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GAM.API;
namespace GAM.API {
   public class rolegetallroles : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and default data store, and marks the instance as
      /// main, so cleanup closes the connections.
      /// </summary>
      public rolegetallroles( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use, which includes each recursive call below: reuses the caller's context, and
      /// cleanup leaves its connections open.
      /// </summary>
      public rolegetallroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP1_Roles is extended in place, not cleared. Roles already in it are neither added again
      /// nor descended into. The starting role itself is added only if it turns up as its own
      /// descendant.
      /// </summary>
      public void execute( long aP0_RoleId ,
                           ref IGxCollection aP1_Roles ,
                           out SdtErrorSDT aP2_Error )
      {
         this.AV12RoleId = aP0_RoleId;
         this.AV10Roles = aP1_Roles;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV10Roles;
         aP2_Error=this.AV8Error;
      }

      /// <summary>
      /// Same flow as execute, but the error object is returned instead of passed out.
      /// </summary>
      public SdtErrorSDT executeUdp( long aP0_RoleId ,
                                     ref IGxCollection aP1_Roles )
      {
         this.AV12RoleId = aP0_RoleId;
         this.AV10Roles = aP1_Roles;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV10Roles;
         aP2_Error=this.AV8Error;
         return AV8Error ;
      }

      /// <summary>
      /// Runs the walk on a fresh instance queued to the thread pool, so the collection may still
      /// be filling after this method returns. Exceptions go to the event log through
      /// executePrivateCatch.
      /// </summary>
      public void executeSubmit( long aP0_RoleId ,
                                 ref IGxCollection aP1_Roles ,
                                 out SdtErrorSDT aP2_Error )
      {
         rolegetallroles objrolegetallroles;
         objrolegetallroles = new rolegetallroles();
         objrolegetallroles.AV12RoleId = aP0_RoleId;
         objrolegetallroles.AV10Roles = aP1_Roles;
         objrolegetallroles.AV8Error = new SdtErrorSDT(context) ;
         objrolegetallroles.context.SetSubmitInitialConfig(context);
         objrolegetallroles.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objrolegetallroles);
         aP1_Roles=this.AV10Roles;
         aP2_Error=this.AV8Error;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((rolegetallroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Loads the cached repository whose Id filters the cursor. A nonzero error code ends the
         // run, and that error is returned.
         new gamgetrepositoryconnection(context ).execute( out  AV19CacheRepository, out  AV25CacheConnectionCli, out  AV8Error) ;
         if ( ! ( 0 == AV8Error.gxTpr_Code ) )
         {
            cleanup();
            if (true) return;
         }
         AV20ChildrensRoleId = AV12RoleId;
         /* Using cursor P00162 */
         pr_default.execute(0, new Object[] {AV19CacheRepository.gxTpr_Id, AV20ChildrensRoleId});
         // Reads rows until the cursor status becomes 101. Each readNext refills the one-element
         // buffer arrays that are copied just below.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A18RoleMemRoleParRoleId = P00162_A18RoleMemRoleParRoleId[0];
            A1RepId = P00162_A1RepId[0];
            A19RoleMemRoleChlRoleId = P00162_A19RoleMemRoleChlRoleId[0];
            A13RoleGUID = P00162_A13RoleGUID[0];
            n13RoleGUID = P00162_n13RoleGUID[0];
            A3RoleExtId = P00162_A3RoleExtId[0];
            n3RoleExtId = P00162_n3RoleExtId[0];
            A15RoleDsc = P00162_A15RoleDsc[0];
            n15RoleDsc = P00162_n15RoleDsc[0];
            A4RoleSecPolId = P00162_A4RoleSecPolId[0];
            n4RoleSecPolId = P00162_n4RoleSecPolId[0];
            A424RoleMemRoleCreDate = P00162_A424RoleMemRoleCreDate[0];
            n424RoleMemRoleCreDate = P00162_n424RoleMemRoleCreDate[0];
            A425RoleMemRoleCreUser = P00162_A425RoleMemRoleCreUser[0];
            n425RoleMemRoleCreUser = P00162_n425RoleMemRoleCreUser[0];
            A426RoleMemRoleUpdDate = P00162_A426RoleMemRoleUpdDate[0];
            n426RoleMemRoleUpdDate = P00162_n426RoleMemRoleUpdDate[0];
            A427RoleMemRoleUpdUser = P00162_A427RoleMemRoleUpdUser[0];
            n427RoleMemRoleUpdUser = P00162_n427RoleMemRoleUpdUser[0];
            A13RoleGUID = P00162_A13RoleGUID[0];
            n13RoleGUID = P00162_n13RoleGUID[0];
            A3RoleExtId = P00162_A3RoleExtId[0];
            n3RoleExtId = P00162_n3RoleExtId[0];
            A15RoleDsc = P00162_A15RoleDsc[0];
            n15RoleDsc = P00162_n15RoleDsc[0];
            A4RoleSecPolId = P00162_A4RoleSecPolId[0];
            n4RoleSecPolId = P00162_n4RoleSecPolId[0];
            // Builds a fresh RoleSDT for each row from the child's id, the Role details and the
            // membership audit columns.
            AV9Role = new SdtRoleSDT(context);
            AV9Role.gxTpr_Id = A19RoleMemRoleChlRoleId;
            AV9Role.gxTpr_Guid = A13RoleGUID;
            AV9Role.gxTpr_Externalid = A3RoleExtId;
            AV9Role.gxTpr_Description = A15RoleDsc;
            AV9Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
            AV9Role.gxTpr_Datecreated = A424RoleMemRoleCreDate;
            AV9Role.gxTpr_Usercreated = A425RoleMemRoleCreUser;
            AV9Role.gxTpr_Dateupdated = A426RoleMemRoleUpdDate;
            AV9Role.gxTpr_Userupdated = A427RoleMemRoleUpdUser;
            // S111 adds the role when it has not been seen before and sets AV24RoleOK to show
            // whether it was added.
            S111( ) ;
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               if (true) return;
            }
            if ( AV24RoleOK )
            {
               // Recurses depth-first into the newly added child through a nested instance built
               // on this context. Example: role 1 has children 2 and 3, and role 2 has child 3. If
               // the row for 2 comes first, it is added, and the recursion adds 3. The later row
               // for 3 under 1 is then skipped, which leaves 2 and 3. The nested call's error
               // replaces AV8Error.
               new rolegetallroles(context ).execute( A19RoleMemRoleChlRoleId, ref  AV10Roles, out  AV8Error) ;
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Scans the whole collection by Id, so each row costs time in proportion to the roles found
      /// so far. Adding only on a miss is what stops repeat visits and cycles.
      /// </summary>
      protected void S111( )
      {
         AV24RoleOK = true;
         AV29GXV1 = 1;
         while ( AV29GXV1 <= AV10Roles.Count )
         {
            AV22RoleChk = ((SdtRoleSDT)AV10Roles.Item(AV29GXV1));
            if ( ( AV22RoleChk.gxTpr_Id == AV9Role.gxTpr_Id ) )
            {
               AV24RoleOK = false;
               if (true) break;
            }
            AV29GXV1 = (int)(AV29GXV1+1);
         }
         if ( AV24RoleOK )
         {
            AV10Roles.Add(AV9Role, 0);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates the one-element buffer arrays and binds them to the data store provider. The array
      /// order here must match the buf indexes used in getResults, or values land in the wrong
      /// fields.
      /// </summary>
      public override void initialize( )
      {
         AV19CacheRepository = new SdtCacheRepository(context);
         AV25CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P00162_A18RoleMemRoleParRoleId = new int[1] ;
         P00162_A1RepId = new int[1] ;
         P00162_A19RoleMemRoleChlRoleId = new int[1] ;
         P00162_A13RoleGUID = new String[] {""} ;
         P00162_n13RoleGUID = new bool[] {false} ;
         P00162_A3RoleExtId = new String[] {""} ;
         P00162_n3RoleExtId = new bool[] {false} ;
         P00162_A15RoleDsc = new String[] {""} ;
         P00162_n15RoleDsc = new bool[] {false} ;
         P00162_A4RoleSecPolId = new int[1] ;
         P00162_n4RoleSecPolId = new bool[] {false} ;
         P00162_A424RoleMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00162_n424RoleMemRoleCreDate = new bool[] {false} ;
         P00162_A425RoleMemRoleCreUser = new String[] {""} ;
         P00162_n425RoleMemRoleCreUser = new bool[] {false} ;
         P00162_A426RoleMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00162_n426RoleMemRoleUpdDate = new bool[] {false} ;
         P00162_A427RoleMemRoleUpdUser = new String[] {""} ;
         P00162_n427RoleMemRoleUpdUser = new bool[] {false} ;
         A13RoleGUID = "";
         A3RoleExtId = "";
         A15RoleDsc = "";
         A424RoleMemRoleCreDate = (DateTime)(DateTime.MinValue);
         A425RoleMemRoleCreUser = "";
         A426RoleMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         A427RoleMemRoleUpdUser = "";
         AV9Role = new SdtRoleSDT(context);
         AV22RoleChk = new SdtRoleSDT(context);
         pr_default = new DataStoreProvider(context, new rolegetallroles__default(),
            new Object[][] {
                new Object[] {
               P00162_A18RoleMemRoleParRoleId, P00162_A1RepId, P00162_A19RoleMemRoleChlRoleId, P00162_A13RoleGUID, P00162_n13RoleGUID, P00162_A3RoleExtId, P00162_n3RoleExtId, P00162_A15RoleDsc, P00162_n15RoleDsc, P00162_A4RoleSecPolId,
               P00162_n4RoleSecPolId, P00162_A424RoleMemRoleCreDate, P00162_n424RoleMemRoleCreDate, P00162_A425RoleMemRoleCreUser, P00162_n425RoleMemRoleCreUser, P00162_A426RoleMemRoleUpdDate, P00162_n426RoleMemRoleUpdDate, P00162_A427RoleMemRoleUpdUser, P00162_n427RoleMemRoleUpdUser
               }
            }
         );
         context.Gx_err = 0;
      }

      private int A18RoleMemRoleParRoleId ;
      private int A1RepId ;
      private int A19RoleMemRoleChlRoleId ;
      private int A4RoleSecPolId ;
      private int AV29GXV1 ;
      private long AV12RoleId ;
      /// <summary>
      /// Holds the role whose children the cursor reads, copied from AV12RoleId before the cursor
      /// opens.
      /// </summary>
      private long AV20ChildrensRoleId ;
      private String scmdbuf ;
      private String A13RoleGUID ;
      private String A15RoleDsc ;
      private String A425RoleMemRoleCreUser ;
      private String A427RoleMemRoleUpdUser ;
      private DateTime A424RoleMemRoleCreDate ;
      private DateTime A426RoleMemRoleUpdDate ;
      private bool n13RoleGUID ;
      private bool n3RoleExtId ;
      private bool n15RoleDsc ;
      private bool n4RoleSecPolId ;
      private bool n424RoleMemRoleCreDate ;
      private bool n425RoleMemRoleCreUser ;
      private bool n426RoleMemRoleUpdDate ;
      private bool n427RoleMemRoleUpdUser ;
      private bool returnInSub ;
      private bool AV24RoleOK ;
      private String A3RoleExtId ;
      private IGxDataStore dsDefault ;
      private IGxCollection aP1_Roles ;
      private IDataStoreProvider pr_default ;
      private int[] P00162_A18RoleMemRoleParRoleId ;
      private int[] P00162_A1RepId ;
      private int[] P00162_A19RoleMemRoleChlRoleId ;
      private String[] P00162_A13RoleGUID ;
      private bool[] P00162_n13RoleGUID ;
      private String[] P00162_A3RoleExtId ;
      private bool[] P00162_n3RoleExtId ;
      private String[] P00162_A15RoleDsc ;
      private bool[] P00162_n15RoleDsc ;
      private int[] P00162_A4RoleSecPolId ;
      private bool[] P00162_n4RoleSecPolId ;
      private DateTime[] P00162_A424RoleMemRoleCreDate ;
      private bool[] P00162_n424RoleMemRoleCreDate ;
      private String[] P00162_A425RoleMemRoleCreUser ;
      private bool[] P00162_n425RoleMemRoleCreUser ;
      private DateTime[] P00162_A426RoleMemRoleUpdDate ;
      private bool[] P00162_n426RoleMemRoleUpdDate ;
      private String[] P00162_A427RoleMemRoleUpdUser ;
      private bool[] P00162_n427RoleMemRoleUpdUser ;
      private SdtErrorSDT aP2_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV10Roles ;
      private SdtCacheConnectionCli AV25CacheConnectionCli ;
      private SdtCacheRepository AV19CacheRepository ;
      private SdtErrorSDT AV8Error ;
      private SdtRoleSDT AV9Role ;
      private SdtRoleSDT AV22RoleChk ;
   }

   /// <summary>
   /// Describes cursor P00162 for the data store provider: its SQL text, its parameter types, and
   /// how each result column maps to a buffer.
   /// </summary>
   public class rolegetallroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static and built on first use, so one definition is shared by all instances, including the
      /// nested recursive ones.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00162 ;
            prmP00162 = new Object[] {
            new Object[] {"@AV19CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV20ChildrensRoleId",SqlDbType.Decimal,12,0}
            } ;
            // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted
            // transactions can be seen.
            def= new CursorDef[] {
                new CursorDef("P00162", "SELECT T1.[RoleMemRoleParRoleId] AS RoleMemRoleParRoleId, T1.[RepId], T1.[RoleMemRoleChlRoleId], T2.[RoleGUID], T2.[RoleExtId], T2.[RoleDsc], T2.[RoleSecPolId], T1.[RoleMemRoleCreDate], T1.[RoleMemRoleCreUser], T1.[RoleMemRoleUpdDate], T1.[RoleMemRoleUpdUser] FROM ([RoleMemRole] T1 WITH (NOLOCK) INNER JOIN [Role] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[RoleMemRoleChlRoleId]) WHERE T1.[RepId] = @AV19CacheRepository__Id and T1.[RoleMemRoleParRoleId] = @AV20ChildrensRoleId ORDER BY T1.[RepId], T1.[RoleMemRoleParRoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00162,100,0,true,false )
            };
         }
      }

      /// <summary>
      /// Copies one row into the buffers. Indexes 0 to 2 receive the parent id, the repository id
      /// and the child id. Each later column is followed by its wasNull flag, which executePrivate
      /// copies into the matching n-prefixed field.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((String[]) buf[3])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((String[]) buf[5])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((String[]) buf[7])[0] = rslt.getString(6, 120);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((int[]) buf[9])[0] = rslt.getInt(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((String[]) buf[13])[0] = rslt.getString(9, 500);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[15])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  ((String[]) buf[17])[0] = rslt.getString(11, 500);
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  return;
         }
      }

      /// <summary>
      /// Binds the two parameters in the order declared in prmP00162: the repository Id as an int,
      /// then the parent role id as a long, which matches the long value passed from
      /// executePrivate.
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
                  return;
         }
      }

   }

}
