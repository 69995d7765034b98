/*
 * Loads the default role of the current repository. It gets the repository from
 * gamgetrepositoryconnection, reads that repository's default role id, and then fills the role's
 * GUID, external id, description, security policy and membership audit fields. Those fields come
 * from a join over the role memberships of the repository's anonymous user. If the connection
 * lookup reports a nonzero error code, the procedure stops and returns that error along with an
 * empty role. The companion helper class defines two SQL cursors: one reads the repository row and
 * the other reads the role details, which subroutine S111 loads into the role. The three entry
 * points differ only in how results reach the caller: through out parameters, as a return value,
 * or on a queued background instance.
 */
using System;
using System.Threading;
using System.Data;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Http;
using System.Security;
namespace GAM.API
{
   public class repositorygetdefaultrole : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Standalone constructor with its own context. IsMain set to true lets cleanup close the
      /// connections this instance opened.
      /// </summary>
      public repositorygetdefaultrole( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false so cleanup does not close the caller's
      /// connections.
      /// </summary>
      public repositorygetdefaultrole( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Both results are out parameters. The caller gets the role built by executePrivate, or the
      /// empty pre-created one if processing stopped early.
      /// </summary>
      public void execute( out SdtRoleSDT aP0_Role ,
                           out SdtErrorSDT aP1_Error )
      {
         // Pre-creating both objects means the caller receives objects even when the connection
         // lookup fails and executePrivate returns early.
         this.AV8Role = new SdtRoleSDT(context) ;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_Role=this.AV8Role;
         aP1_Error=this.AV12Error;
      }

      /// <summary>
      /// Same flow as execute, but the error is the return value and the role comes back through
      /// the out parameter.
      /// </summary>
      public SdtErrorSDT executeUdp( out SdtRoleSDT aP0_Role )
      {
         this.AV8Role = new SdtRoleSDT(context) ;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_Role=this.AV8Role;
         aP1_Error=this.AV12Error;
         return AV12Error ;
      }

      /// <summary>
      /// Runs a separate instance on the thread pool. Role and Error are taken from this instance
      /// right after queuing, before the background run has done any work.
      /// </summary>
      public void executeSubmit( out SdtRoleSDT aP0_Role ,
                                 out SdtErrorSDT aP1_Error )
      {
         repositorygetdefaultrole objrepositorygetdefaultrole;
         objrepositorygetdefaultrole = new repositorygetdefaultrole();
         objrepositorygetdefaultrole.AV8Role = new SdtRoleSDT(context) ;
         objrepositorygetdefaultrole.AV12Error = new SdtErrorSDT(context) ;
         objrepositorygetdefaultrole.context.SetSubmitInitialConfig(context);
         objrepositorygetdefaultrole.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objrepositorygetdefaultrole);
         aP0_Role=this.AV8Role;
         aP1_Error=this.AV12Error;
      }

      /// <summary>
      /// Background entry point. Exceptions are logged to the event log rather than rethrown
      /// because no caller waits on the queued work.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((repositorygetdefaultrole)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Only the cached repository's Id is used from here on. The error returned by this call
         // replaces AV12Error, so a lookup failure reaches the caller unchanged.
         new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
         // Any nonzero code aborts the run. cleanup still runs first, so a standalone instance
         // closes its connections before returning.
         if ( ! (0==AV12Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         /* Using cursor P004A2 */
         pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The null flag for the default role id is read, but nothing here checks it; the id is
            // assigned to the role as read.
            A1RepId = P004A2_A1RepId[0];
            A367RepDefRoleId = P004A2_A367RepDefRoleId[0];
            n367RepDefRoleId = P004A2_n367RepDefRoleId[0];
            // A new role object replaces the pre-created one, so only Id is set when S111 starts
            // filling the rest.
            AV8Role = new SdtRoleSDT(context);
            AV8Role.gxTpr_Id = A367RepDefRoleId;
            // S111 loads the role details. If returnInSub is set, cursor 0 is closed and the
            // procedure ends through cleanup.
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return  ;
            }
            // Advances cursor 0. With TOP 1 the status check that follows ends the loop after the
            // single row.
            pr_default.readNext(0);
         }
         // Reached whether or not a repository row was found. If none matched, the caller gets the
         // empty pre-created role and a zero error code.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Runs cursor 1 with the repository id and the default role id, and uses only the first
      /// matching row. Example: for repository 5 with default role 12, it looks for a membership in
      /// role 12 held by repository 5's anonymous user. Without such a membership no row matches,
      /// and the role keeps only its Id.
      /// </summary>
      protected void S111( )
      {
         /* Using cursor P004A3 */
         pr_default.execute(1, new Object[] {AV11CacheRepository.gxTpr_Id, AV8Role.gxTpr_Id});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A366RepAnoUserId = P004A3_A366RepAnoUserId[0];
            n366RepAnoUserId = P004A3_n366RepAnoUserId[0];
            A38UserId = P004A3_A38UserId[0];
            A503UserRoleId = P004A3_A503UserRoleId[0];
            n503UserRoleId = P004A3_n503UserRoleId[0];
            A78UserMemRoleRoleId = P004A3_A78UserMemRoleRoleId[0];
            A2RoleId = P004A3_A2RoleId[0];
            A1RepId = P004A3_A1RepId[0];
            A13RoleGUID = P004A3_A13RoleGUID[0];
            A3RoleExtId = P004A3_A3RoleExtId[0];
            n3RoleExtId = P004A3_n3RoleExtId[0];
            A15RoleDsc = P004A3_A15RoleDsc[0];
            A4RoleSecPolId = P004A3_A4RoleSecPolId[0];
            n4RoleSecPolId = P004A3_n4RoleSecPolId[0];
            A372UserMemRoleCreDate = P004A3_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = P004A3_n372UserMemRoleCreDate[0];
            A373UserMemRoleCreUser = P004A3_A373UserMemRoleCreUser[0];
            n373UserMemRoleCreUser = P004A3_n373UserMemRoleCreUser[0];
            A374UserMemRoleUpdDate = P004A3_A374UserMemRoleUpdDate[0];
            n374UserMemRoleUpdDate = P004A3_n374UserMemRoleUpdDate[0];
            A375UserMemRoleUpdUser = P004A3_A375UserMemRoleUpdUser[0];
            n375UserMemRoleUpdUser = P004A3_n375UserMemRoleUpdUser[0];
            A366RepAnoUserId = P004A3_A366RepAnoUserId[0];
            n366RepAnoUserId = P004A3_n366RepAnoUserId[0];
            A503UserRoleId = P004A3_A503UserRoleId[0];
            n503UserRoleId = P004A3_n503UserRoleId[0];
            A372UserMemRoleCreDate = P004A3_A372UserMemRoleCreDate[0];
            n372UserMemRoleCreDate = P004A3_n372UserMemRoleCreDate[0];
            A373UserMemRoleCreUser = P004A3_A373UserMemRoleCreUser[0];
            n373UserMemRoleCreUser = P004A3_n373UserMemRoleCreUser[0];
            A374UserMemRoleUpdDate = P004A3_A374UserMemRoleUpdDate[0];
            n374UserMemRoleUpdDate = P004A3_n374UserMemRoleUpdDate[0];
            A375UserMemRoleUpdUser = P004A3_A375UserMemRoleUpdUser[0];
            n375UserMemRoleUpdUser = P004A3_n375UserMemRoleUpdUser[0];
            // GUID, external id, description and security policy come from the Role table (T3).
            AV8Role.gxTpr_Guid = A13RoleGUID;
            AV8Role.gxTpr_Externalid = A3RoleExtId;
            AV8Role.gxTpr_Description = A15RoleDsc;
            AV8Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
            // The date and user values come from the membership row (T2), not from the role
            // itself, so they describe when the anonymous user's membership was created and
            // updated.
            AV8Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
            AV8Role.gxTpr_Usercreated = A373UserMemRoleCreUser;
            AV8Role.gxTpr_Dateupdated = A374UserMemRoleUpdDate;
            AV8Role.gxTpr_Userupdated = A375UserMemRoleUpdUser;
            /* Exiting from a For First loop. */
            break;
         }
         // Closes cursor 1 whether a row was found or not, so S111 leaves no cursor open for the
         // next use.
         pr_default.close(1);
      }

      /// <summary>
      /// Closes connections only when running standalone, then finishes through exitApplication.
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
      /// The cache objects made here are replaced by the out values of gamgetrepositoryconnection
      /// in executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P004A2_A1RepId = new int[1] ;
         P004A2_A367RepDefRoleId = new long[1] ;
         P004A2_n367RepDefRoleId = new bool[] {false} ;
         P004A3_A366RepAnoUserId = new long[1] ;
         P004A3_n366RepAnoUserId = new bool[] {false} ;
         P004A3_A38UserId = new long[1] ;
         P004A3_A503UserRoleId = new int[1] ;
         P004A3_n503UserRoleId = new bool[] {false} ;
         P004A3_A78UserMemRoleRoleId = new int[1] ;
         P004A3_A2RoleId = new long[1] ;
         P004A3_A1RepId = new int[1] ;
         P004A3_A13RoleGUID = new string[] {""} ;
         P004A3_A3RoleExtId = new string[] {""} ;
         P004A3_n3RoleExtId = new bool[] {false} ;
         P004A3_A15RoleDsc = new string[] {""} ;
         P004A3_A4RoleSecPolId = new int[1] ;
         P004A3_n4RoleSecPolId = new bool[] {false} ;
         // Date buffers start at DateTime.MinValue, and the string buffers start as empty strings.
         P004A3_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P004A3_n372UserMemRoleCreDate = new bool[] {false} ;
         P004A3_A373UserMemRoleCreUser = new string[] {""} ;
         P004A3_n373UserMemRoleCreUser = new bool[] {false} ;
         P004A3_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P004A3_n374UserMemRoleUpdDate = new bool[] {false} ;
         P004A3_A375UserMemRoleUpdUser = new string[] {""} ;
         P004A3_n375UserMemRoleUpdUser = new bool[] {false} ;
         A13RoleGUID = "";
         A3RoleExtId = "";
         A15RoleDsc = "";
         A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
         A373UserMemRoleCreUser = "";
         A374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         A375UserMemRoleUpdUser = "";
         // Buffer groups are listed in cursor order. Group 0 has three slots for P004A2 and group
         // 1 has 22 slots for P004A3, matching the buf indices in the helper's getResults.
         pr_default = new DataStoreProvider(context, new repositorygetdefaultrole__default(),
            new Object[][] {
                new Object[] {
               P004A2_A1RepId, P004A2_A367RepDefRoleId, P004A2_n367RepDefRoleId
               }
               , new Object[] {
               P004A3_A366RepAnoUserId, P004A3_n366RepAnoUserId, P004A3_A38UserId, P004A3_A503UserRoleId, P004A3_n503UserRoleId, P004A3_A78UserMemRoleRoleId, P004A3_A2RoleId, P004A3_A1RepId, P004A3_A13RoleGUID, P004A3_A3RoleExtId,
               P004A3_n3RoleExtId, P004A3_A15RoleDsc, P004A3_A4RoleSecPolId, P004A3_n4RoleSecPolId, P004A3_A372UserMemRoleCreDate, P004A3_n372UserMemRoleCreDate, P004A3_A373UserMemRoleCreUser, P004A3_n373UserMemRoleCreUser, P004A3_A374UserMemRoleUpdDate, P004A3_n374UserMemRoleUpdDate,
               P004A3_A375UserMemRoleUpdUser, P004A3_n375UserMemRoleUpdUser
               }
            }
         );
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private int A503UserRoleId ;
      private int A78UserMemRoleRoleId ;
      private int A4RoleSecPolId ;
      private long A367RepDefRoleId ;
      private long A366RepAnoUserId ;
      private long A38UserId ;
      private long A2RoleId ;
      private string scmdbuf ;
      private string A13RoleGUID ;
      private string A15RoleDsc ;
      private DateTime A372UserMemRoleCreDate ;
      private DateTime A374UserMemRoleUpdDate ;
      /// <summary>
      /// Each n-prefixed flag holds the wasNull result for its column from the latest fetch.
      /// </summary>
      private bool n367RepDefRoleId ;
      private bool returnInSub ;
      private bool n366RepAnoUserId ;
      private bool n503UserRoleId ;
      private bool n3RoleExtId ;
      private bool n4RoleSecPolId ;
      private bool n372UserMemRoleCreDate ;
      private bool n373UserMemRoleCreUser ;
      private bool n374UserMemRoleUpdDate ;
      private bool n375UserMemRoleUpdUser ;
      private string A3RoleExtId ;
      private string A373UserMemRoleCreUser ;
      private string A375UserMemRoleUpdUser ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P004A2_A1RepId ;
      private long[] P004A2_A367RepDefRoleId ;
      private bool[] P004A2_n367RepDefRoleId ;
      private long[] P004A3_A366RepAnoUserId ;
      private bool[] P004A3_n366RepAnoUserId ;
      private long[] P004A3_A38UserId ;
      private int[] P004A3_A503UserRoleId ;
      private bool[] P004A3_n503UserRoleId ;
      private int[] P004A3_A78UserMemRoleRoleId ;
      private long[] P004A3_A2RoleId ;
      private int[] P004A3_A1RepId ;
      private string[] P004A3_A13RoleGUID ;
      private string[] P004A3_A3RoleExtId ;
      private bool[] P004A3_n3RoleExtId ;
      private string[] P004A3_A15RoleDsc ;
      private int[] P004A3_A4RoleSecPolId ;
      private bool[] P004A3_n4RoleSecPolId ;
      private DateTime[] P004A3_A372UserMemRoleCreDate ;
      private bool[] P004A3_n372UserMemRoleCreDate ;
      private string[] P004A3_A373UserMemRoleCreUser ;
      private bool[] P004A3_n373UserMemRoleCreUser ;
      private DateTime[] P004A3_A374UserMemRoleUpdDate ;
      private bool[] P004A3_n374UserMemRoleUpdDate ;
      private string[] P004A3_A375UserMemRoleUpdUser ;
      private bool[] P004A3_n375UserMemRoleUpdUser ;
      private SdtRoleSDT aP0_Role ;
      private SdtErrorSDT aP1_Error ;
      private SdtRoleSDT AV8Role ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtErrorSDT AV12Error ;
   }

   /// <summary>
   /// Cursor definitions and the column-to-buffer mapping for the repository lookup (cursor 0) and
   /// the role lookup (cursor 1).
   /// </summary>
   public class repositorygetdefaultrole__default : DataStoreHelperBase, IDataStoreHelper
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
      /// Static and built once on first use, then shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004A2;
            prmP004A2 = new Object[] {
            new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0}
            };
            Object[] prmP004A3;
            // The role id is declared Decimal(10,0), and setParameters supplies it as a long.
            prmP004A3 = new Object[] {
            new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV8Role__Id",SqlDbType.Decimal,10,0}
            };
            // P004A2 reads the repository's default role id. P004A3 joins RepositoryAnonymousUser
            // to UserMembershipRole by UserId and then to Role by role id, filtered by repository
            // and role id.
            def = new CursorDef[] {
                new CursorDef("P004A2", "SELECT TOP 1 [RepId], [RepDefRoleId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = @AV11CacheRepository__Id ORDER BY [RepId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004A2,1, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P004A3", "SELECT T1.[RepAnoUserId], T1.[UserId], T2.[UserRoleId], T2.[UserMemRoleRoleId], T3.[RoleId], T1.[RepId], T3.[RoleGUID], T3.[RoleExtId], T3.[RoleDsc], T3.[RoleSecPolId], T2.[UserMemRoleCreDate], T2.[UserMemRoleCreUser], T2.[UserMemRoleUpdDate], T2.[UserMemRoleUpdUser] FROM ([RepositoryAnonymousUser] T1 WITH (NOLOCK) INNER JOIN [UserMembershipRole] T2 WITH (NOLOCK) ON T2.[UserId] = T1.[UserId]) INNER JOIN [Role] T3 WITH (NOLOCK) ON T3.[RoleId] = T2.[UserMemRoleRoleId] WHERE T1.[RepId] = @AV11CacheRepository__Id and T3.[RoleId] = @AV8Role__Id ORDER BY T1.[RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP004A3,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Each wasNull call reports on the column read just before it, so every null flag must
      /// directly follow its column. Buffer indices differ from column numbers: for example, in
      /// cursor 1 column 3 (UserRoleId) goes to buf[3] with its flag in buf[4], and column 4 then
      /// goes to buf[5].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Repository row: the id, then the default role id followed by its null flag.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull();
                  return;
               // Role and membership row: 14 columns spread over 22 slots, because each nullable
               // column is followed by its flag slot.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull();
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull();
                  ((int[]) buf[5])[0] = rslt.getInt(4);
                  ((long[]) buf[6])[0] = rslt.getLong(5);
                  ((int[]) buf[7])[0] = rslt.getInt(6);
                  ((string[]) buf[8])[0] = rslt.getString(7, 40);
                  ((string[]) buf[9])[0] = rslt.getString(8, 254);
                  ((bool[]) buf[10])[0] = rslt.wasNull();
                  ((string[]) buf[11])[0] = rslt.getString(9, 100);
                  ((int[]) buf[12])[0] = rslt.getInt(10);
                  ((bool[]) buf[13])[0] = rslt.wasNull();
                  ((DateTime[]) buf[14])[0] = rslt.getGXDateTime(11);
                  ((bool[]) buf[15])[0] = rslt.wasNull();
                  ((string[]) buf[16])[0] = rslt.getString(12, 254);
                  ((bool[]) buf[17])[0] = rslt.wasNull();
                  ((DateTime[]) buf[18])[0] = rslt.getGXDateTime(13);
                  ((bool[]) buf[19])[0] = rslt.wasNull();
                  ((string[]) buf[20])[0] = rslt.getString(14, 254);
                  ((bool[]) buf[21])[0] = rslt.wasNull();
                  return;
         }
      }

      /// <summary>
      /// Parameter casts must match what the callers pass: an int repository id in both cursors,
      /// and for cursor 1 a long role id taken from AV8Role's Id in S111.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (int)parms[0]);
                  return;
               case 1 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
         }
      }

   }

}
