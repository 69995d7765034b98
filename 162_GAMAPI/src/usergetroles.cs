/*
 * Returns the roles of the user identified by a login. executePrivate gets the cached repository
 * and connection, turns the login into a user id with gamusergivenlogingetid, and then loads that
 * user's roles with gamusergivenidgetroles. When that role lookup succeeds but yields no roles,
 * gamreturndefaultrepositoryroles supplies roles based on the repository's id and default role id.
 * All data access goes through these procedures, and no cursor is used here.
 */
using System;
using NetSdt = System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Threading;
namespace GAM.API
{
   public class usergetroles : GXProcedure
   {
      /// <summary>
      /// Only the data stores are loaded here; no Default data store is fetched because this class
      /// runs no cursor.
      /// </summary>
      public usergetroles( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public usergetroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Roles starts as an empty RoleSDT collection. The caller gets that empty collection when
      /// the repository lookup fails or the login resolves to id 0.
      /// </summary>
      public void execute( string aP0_UserLogin ,
                           out IGxCollection aP1_Roles ,
                           out SdtErrorSDT aP2_Error )
      {
         this.AV29UserLogin = aP0_UserLogin;
         this.AV12Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         this.AV9Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV12Roles;
         aP2_Error=this.AV9Error;
      }

      /// <summary>
      /// Runs the same flow as execute, but returns the error object instead of passing it out.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_UserLogin ,
                                     out IGxCollection aP1_Roles )
      {
         this.AV29UserLogin = aP0_UserLogin;
         this.AV12Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         this.AV9Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_Roles=this.AV12Roles;
         aP2_Error=this.AV9Error;
         return AV9Error ;
      }

      /// <summary>
      /// Queues a separately initialized instance on the thread pool, with a context configured
      /// from the caller's.
      /// </summary>
      public void executeSubmit( string aP0_UserLogin ,
                                 out IGxCollection aP1_Roles ,
                                 out SdtErrorSDT aP2_Error )
      {
         usergetroles objusergetroles;
         objusergetroles = new usergetroles();
         objusergetroles.AV29UserLogin = aP0_UserLogin;
         objusergetroles.AV12Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         objusergetroles.AV9Error = new SdtErrorSDT(context) ;
         objusergetroles.context.SetSubmitInitialConfig(context);
         objusergetroles.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objusergetroles);
         aP1_Roles=this.AV12Roles;
         aP2_Error=this.AV9Error;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((usergetroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A nonzero error code here ends the procedure before the login is looked up.
         new gamgetrepositoryconnection(context ).execute( out  AV14CacheRepository, out  AV28CacheConnectionCli, out  AV9Error) ;
         if ( 0 != AV9Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         // Whether roles are fetched depends on the returned user id, not on this call's error
         // code. With id 0, the caller receives the error exactly as this lookup left it.
         new gamusergivenlogingetid(context ).execute( AV14CacheRepository, AV28CacheConnectionCli, AV29UserLogin, out  AV30AuthenticationType, out  AV15UserId, out  AV9Error) ;
         if ( 0 != AV15UserId )
         {
            new gamusergivenidgetroles(context ).execute( AV14CacheRepository, AV28CacheConnectionCli, AV15UserId, out  AV12Roles, out  AV9Error) ;
            if ( 0 == AV9Error.gxTpr_Code )
            {
               // The defaults apply only when the role lookup succeeded and returned nothing. For
               // example, a user with no assigned roles receives the repository's default role set
               // instead of an empty list.
               if ( AV12Roles.Count == 0 )
               {
                  new gamreturndefaultrepositoryroles(context ).execute( AV14CacheRepository.gxTpr_Id, AV14CacheRepository.gxTpr_Defaultroleid, out  AV12Roles, out  AV9Error) ;
               }
            }
         }
         cleanup();
      }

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
      /// The cache objects are created before each run, and AV15UserId starts at 0.
      /// </summary>
      public override void initialize( )
      {
         AV14CacheRepository = new SdtCacheRepository(context);
         AV28CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV30AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV15UserId = 0;
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long AV15UserId ;
      private string AV29UserLogin ;
      private IGxCollection aP1_Roles ;
      private SdtErrorSDT aP2_Error ;
      /// <summary>
      /// The attribute declares SdtRoleSDT as the item type of the roles collection.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV12Roles ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV30AuthenticationType ;
      private SdtCacheConnectionCli AV28CacheConnectionCli ;
      private SdtErrorSDT AV9Error ;
   }

}
