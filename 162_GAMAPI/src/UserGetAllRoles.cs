/*
 * Returns a user's role memberships in the repository as a collection of role objects, together
 * with an error object. executePrivate first asks gamgetrepositoryconnection for the repository. A
 * non-zero error code ends the run with the collection empty, and a user id of zero skips the
 * query in the same way. Otherwise the single cursor yields one row per membership, filtered by
 * user and repository id, and each row becomes a new SdtRoleSDT added to the collection. execute
 * and executeUdp run inline, while executeSubmit runs a separate instance on the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class usergetallroles : GXProcedure
   {
      /// <summary>
      /// Builds and loads its own context, so IsMain is true and cleanup closes its connections;
      /// the theme is set only on this path.
      /// </summary>
      public usergetallroles( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context; IsMain set to false keeps cleanup from closing connections
      /// the caller still needs.
      /// </summary>
      public usergetallroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      private void executePrivate( )
      {
         // Resolves the repository whose id filters the role query and fills AV10Error, the error
         // object handed back to the caller.
         new gamgetrepositoryconnection(context).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error );
         // Any non-zero error code stops the run here with the collection still empty, and the
         // caller receives that error.
         if ( ! (0==AV10Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         // A user id of zero runs no query and returns an empty collection along with the error
         // object from the repository lookup.
         if ( ! (0==AV12UserId) )
         {
            /* Using cursor P00262 */
            pr_default.execute(0, new Object[] {AV12UserId, AV9CacheRepository.gxTpr_Id});
            // Rows are read until the cursor reports status 101, its end-of-data status; a user
            // with no memberships gets an empty collection.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P00262_A1RepId[0];
               A38UserId = P00262_A38UserId[0];
               A13RoleGUID = P00262_A13RoleGUID[0];
               // Each n-prefixed flag is read alongside its value, but the role object below is
               // filled from the values alone.
               n13RoleGUID = P00262_n13RoleGUID[0];
               A3RoleExtId = P00262_A3RoleExtId[0];
               n3RoleExtId = P00262_n3RoleExtId[0];
               A15RoleDsc = P00262_A15RoleDsc[0];
               n15RoleDsc = P00262_n15RoleDsc[0];
               A4RoleSecPolId = P00262_A4RoleSecPolId[0];
               n4RoleSecPolId = P00262_n4RoleSecPolId[0];
               A372UserMemRoleCreDate = P00262_A372UserMemRoleCreDate[0];
               n372UserMemRoleCreDate = P00262_n372UserMemRoleCreDate[0];
               A373UserMemRoleCreUser = P00262_A373UserMemRoleCreUser[0];
               n373UserMemRoleCreUser = P00262_n373UserMemRoleCreUser[0];
               A374UserMemRoleUpdDate = P00262_A374UserMemRoleUpdDate[0];
               n374UserMemRoleUpdDate = P00262_n374UserMemRoleUpdDate[0];
               A375UserMemRoleUpdUser = P00262_A375UserMemRoleUpdUser[0];
               n375UserMemRoleUpdUser = P00262_n375UserMemRoleUpdUser[0];
               A78UserMemRoleRoleId = P00262_A78UserMemRoleRoleId[0];
               A13RoleGUID = P00262_A13RoleGUID[0];
               n13RoleGUID = P00262_n13RoleGUID[0];
               A3RoleExtId = P00262_A3RoleExtId[0];
               n3RoleExtId = P00262_n3RoleExtId[0];
               A15RoleDsc = P00262_A15RoleDsc[0];
               n15RoleDsc = P00262_n15RoleDsc[0];
               A4RoleSecPolId = P00262_A4RoleSecPolId[0];
               n4RoleSecPolId = P00262_n4RoleSecPolId[0];
               // A fresh role object per row is needed, because adding one reused instance would
               // leave every collection entry pointing at the same object holding the last row.
               AV16Role = new SdtRoleSDT(context);
               // The membership's role id is an int and is widened to the long the role object
               // takes.
               AV16Role.gxTpr_Id = (long)(A78UserMemRoleRoleId);
               AV16Role.gxTpr_Guid = A13RoleGUID;
               AV16Role.gxTpr_Externalid = A3RoleExtId;
               AV16Role.gxTpr_Description = A15RoleDsc;
               AV16Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
               AV16Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
               AV16Role.gxTpr_Usercreated = A373UserMemRoleCreUser;
               AV16Role.gxTpr_Dateupdated = A374UserMemRoleUpdDate;
               AV16Role.gxTpr_Userupdated = A375UserMemRoleUpdUser;
               AV11Roles.Add(AV16Role, 0);
               pr_default.readNext(0);
            }
            pr_default.close(0);
         }
         cleanup();
      }

      public void execute( long aP0_UserId ,
                           out IGxCollection aP1_Roles ,
                           out SdtErrorSDT aP2_Error )
      {
         this.AV12UserId = aP0_UserId;
         // Each call starts with a new empty collection and error object, so results from an
         // earlier call on this instance do not carry over.
         this.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV11Roles;
         aP2_Error=this.AV10Error;
      }

      public SdtErrorSDT executeUdp( long aP0_UserId ,
                                     out IGxCollection aP1_Roles )
      {
         this.AV12UserId = aP0_UserId;
         // Runs the same steps as execute, but the error object is also the return value, while
         // the roles still come back through the out parameter.
         this.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV11Roles;
         aP2_Error=this.AV10Error;
         return AV10Error ;
      }

      public void executeSubmit( long aP0_UserId ,
                                 out IGxCollection aP1_Roles ,
                                 out SdtErrorSDT aP2_Error )
      {
         usergetallroles objusergetallroles;
         objusergetallroles = new usergetallroles();
         objusergetallroles.AV12UserId = aP0_UserId;
         // The queued instance gets its own collection and error object, then copies the caller's
         // submit settings into its own context before initialize.
         objusergetallroles.AV11Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
         objusergetallroles.AV10Error = new SdtErrorSDT(context) ;
         objusergetallroles.context.SetSubmitInitialConfig(context);
         objusergetallroles.initialize();
         // The new instance is the state object, so executePrivateCatch runs that instance's
         // executePrivate on a pool thread with the caller's culture carried over.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objusergetallroles);
         aP1_Roles=this.AV11Roles;
         aP2_Error=this.AV10Error;
      }

      /// <summary>
      /// Exceptions on the pool thread are written to the event log.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         // stateInfo is always the instance queued by executeSubmit, so the run uses that object's
         // fields and context.
         try
         {
            ((usergetallroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Both objects are replaced by the out arguments of gamgetrepositoryconnection when
         // executePrivate starts.
         AV9CacheRepository = new SdtCacheRepository(context);
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         // One-element buffers that the provider overwrites for each row; the loop copies index 0
         // into the A-prefixed fields.
         P00262_A1RepId = new int[1] ;
         P00262_A38UserId = new long[1] ;
         P00262_A13RoleGUID = new string[] {""} ;
         P00262_n13RoleGUID = new bool[] {false} ;
         P00262_A3RoleExtId = new string[] {""} ;
         P00262_n3RoleExtId = new bool[] {false} ;
         P00262_A15RoleDsc = new string[] {""} ;
         P00262_n15RoleDsc = new bool[] {false} ;
         P00262_A4RoleSecPolId = new int[1] ;
         P00262_n4RoleSecPolId = new bool[] {false} ;
         // Date buffers start at DateTime.MinValue, since DateTime is a value type and cannot
         // start as null.
         P00262_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00262_n372UserMemRoleCreDate = new bool[] {false} ;
         P00262_A373UserMemRoleCreUser = new string[] {""} ;
         P00262_n373UserMemRoleCreUser = new bool[] {false} ;
         P00262_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00262_n374UserMemRoleUpdDate = new bool[] {false} ;
         P00262_A375UserMemRoleUpdUser = new string[] {""} ;
         P00262_n375UserMemRoleUpdUser = new bool[] {false} ;
         P00262_A78UserMemRoleRoleId = new int[1] ;
         A13RoleGUID = "";
         A3RoleExtId = "";
         A15RoleDsc = "";
         A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
         A373UserMemRoleCreUser = "";
         A374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
         A375UserMemRoleUpdUser = "";
         AV16Role = new SdtRoleSDT(context);
         // The single buffer group pairs each value array with its null flag, except the
         // repository id, user id and role id columns, which have no flag.
         pr_default = new DataStoreProvider(context, new usergetallroles__default(),
            new Object[][] {
                new Object[] {
               P00262_A1RepId, P00262_A38UserId, P00262_A13RoleGUID, P00262_n13RoleGUID, P00262_A3RoleExtId, P00262_n3RoleExtId, P00262_A15RoleDsc, P00262_n15RoleDsc, P00262_A4RoleSecPolId, P00262_n4RoleSecPolId,
               P00262_A372UserMemRoleCreDate, P00262_n372UserMemRoleCreDate, P00262_A373UserMemRoleCreUser, P00262_n373UserMemRoleCreUser, P00262_A374UserMemRoleUpdDate, P00262_n374UserMemRoleUpdDate, P00262_A375UserMemRoleUpdUser, P00262_n375UserMemRoleUpdUser, P00262_A78UserMemRoleRoleId
               }
            }
         );
         // Clears the context's error code before a run.
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private int A4RoleSecPolId ;
      private int A78UserMemRoleRoleId ;
      private long AV12UserId ;
      private long A38UserId ;
      private string scmdbuf ;
      private string A13RoleGUID ;
      private string A15RoleDsc ;
      private DateTime A372UserMemRoleCreDate ;
      private DateTime A374UserMemRoleUpdDate ;
      private bool n13RoleGUID ;
      private bool n3RoleExtId ;
      private bool n15RoleDsc ;
      private bool n4RoleSecPolId ;
      private bool n372UserMemRoleCreDate ;
      private bool n373UserMemRoleCreUser ;
      private bool n374UserMemRoleUpdDate ;
      private bool n375UserMemRoleUpdUser ;
      private string A3RoleExtId ;
      private string A373UserMemRoleCreUser ;
      private string A375UserMemRoleUpdUser ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00262_A1RepId ;
      private long[] P00262_A38UserId ;
      private string[] P00262_A13RoleGUID ;
      private bool[] P00262_n13RoleGUID ;
      private string[] P00262_A3RoleExtId ;
      private bool[] P00262_n3RoleExtId ;
      private string[] P00262_A15RoleDsc ;
      private bool[] P00262_n15RoleDsc ;
      private int[] P00262_A4RoleSecPolId ;
      private bool[] P00262_n4RoleSecPolId ;
      private DateTime[] P00262_A372UserMemRoleCreDate ;
      private bool[] P00262_n372UserMemRoleCreDate ;
      private string[] P00262_A373UserMemRoleCreUser ;
      private bool[] P00262_n373UserMemRoleCreUser ;
      private DateTime[] P00262_A374UserMemRoleUpdDate ;
      private bool[] P00262_n374UserMemRoleUpdDate ;
      private string[] P00262_A375UserMemRoleUpdUser ;
      private bool[] P00262_n375UserMemRoleUpdUser ;
      private int[] P00262_A78UserMemRoleRoleId ;
      private IGxCollection aP1_Roles ;
      private SdtErrorSDT aP2_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV11Roles ;
      private SdtRoleSDT AV16Role ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtErrorSDT AV10Error ;
   }

}
