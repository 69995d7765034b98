/*
 * Answers whether a user, named by authentication type and user name, holds a named permission in
 * a named application. executePrivate gets the cached repository and connection, resolves the
 * user's login to an id and the application name to an id, and collects the user's roles. If no
 * roles are found, it falls back to the repository's default roles, then asks
 * roleshaspermissionbyname about the permission. Every step reports through the same SdtErrorSDT.
 * A nonzero code from the connection, user, application or default-role lookup ends the run at
 * once with access false. The caller gets the access flag and that error object.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Notifications;
using GeneXus.Management;
using GeneXus.SOAP;
using GeneXus.Security;
using GeneXus.Mail;
using System.Threading;
namespace GAM.API
{
   public class userhaspermissionbyname : GXProcedure
   {
      public userhaspermissionbyname( )
      {
         // The parameterless constructor owns its context, and IsMain true makes cleanup close its
         // connections when the check ends.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public userhaspermissionbyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_UserAuthTypeName ,
                           string aP1_UserName ,
                           string aP2_AppName ,
                           string aP3_Permission ,
                           out bool aP4_Access ,
                           out SdtErrorSDT aP5_Error )
      {
         this.AV25UserAuthTypeName = aP0_UserAuthTypeName;
         this.AV24UserName = aP1_UserName;
         this.AV22AppName = aP2_AppName;
         this.AV16Permission = aP3_Permission;
         this.AV8Access = false ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Access=this.AV8Access;
         aP5_Error=this.AV15Error;
      }

      public SdtErrorSDT executeUdp( string aP0_UserAuthTypeName ,
                                     string aP1_UserName ,
                                     string aP2_AppName ,
                                     string aP3_Permission ,
                                     out bool aP4_Access )
      {
         this.AV25UserAuthTypeName = aP0_UserAuthTypeName;
         this.AV24UserName = aP1_UserName;
         this.AV22AppName = aP2_AppName;
         this.AV16Permission = aP3_Permission;
         this.AV8Access = false ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Access=this.AV8Access;
         aP5_Error=this.AV15Error;
         return AV15Error ;
      }

      public void executeSubmit( string aP0_UserAuthTypeName ,
                                 string aP1_UserName ,
                                 string aP2_AppName ,
                                 string aP3_Permission ,
                                 out bool aP4_Access ,
                                 out SdtErrorSDT aP5_Error )
      {
         userhaspermissionbyname objuserhaspermissionbyname;
         objuserhaspermissionbyname = new userhaspermissionbyname();
         objuserhaspermissionbyname.AV25UserAuthTypeName = aP0_UserAuthTypeName;
         objuserhaspermissionbyname.AV24UserName = aP1_UserName;
         objuserhaspermissionbyname.AV22AppName = aP2_AppName;
         objuserhaspermissionbyname.AV16Permission = aP3_Permission;
         objuserhaspermissionbyname.AV8Access = false ;
         objuserhaspermissionbyname.AV15Error = new SdtErrorSDT(context) ;
         objuserhaspermissionbyname.context.SetSubmitInitialConfig(context);
         objuserhaspermissionbyname.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objuserhaspermissionbyname);
         aP4_Access=this.AV8Access;
         aP5_Error=this.AV15Error;
      }

      /// <summary>
      /// A failure in the queued run is logged to the event log.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userhaspermissionbyname)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Access starts false so every early return below reports no access.
         AV8Access = false;
         // The repository and connection returned here are passed to every later lookup.
         new GAM.API.gamgetrepositoryconnection(context ).execute( out  AV14CacheRepository, out  AV13CacheConnectionCli, out  AV15Error) ;
         if ( ! (0==AV15Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         AV21UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV25UserAuthTypeName) + "\\" + StringUtil.Trim( AV24UserName) ;
         new GAM.API.gamusergivenlogingetid(context ).execute(  AV14CacheRepository,  AV13CacheConnectionCli,  AV21UserLogin, out  AV12AuthenticationType, out  AV20UserId, out  AV15Error) ;
         if ( ! (0==AV15Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         // The application is resolved by name in the repository alone, without the connection,
         // and only its id is used below.
         new GAM.API.gamappgivennamegetid(context ).execute(  AV14CacheRepository,  AV22AppName, out  AV10AppId, out  AV23AppTypeId, out  AV15Error) ;
         if ( ! (0==AV15Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         // A user id of 0 skips all role lookups and leaves AV18Roles as the empty collection made
         // in initialize. The permission check below still runs on that empty collection.
         if ( ! (0==AV20UserId) )
         {
            // Roles for application id 1 are gathered first, then for the requested application.
            // Both calls receive the same collection by ref.
            new GAM.API.gamusergivenidgetapproles(context ).execute(  AV14CacheRepository,  AV13CacheConnectionCli,  AV20UserId,  1, ref  AV18Roles, out  AV15Error) ;
            if ( 0 == AV15Error.gxTpr_Code )
            {
               new GAM.API.gamusergivenidgetapproles(context ).execute(  AV14CacheRepository,  AV13CacheConnectionCli,  AV20UserId,  AV10AppId, ref  AV18Roles, out  AV15Error) ;
               if ( 0 == AV15Error.gxTpr_Code )
               {
                  // Only when both lookups succeed and the collection is still empty are the
                  // repository's default roles, found through its default role id, loaded in place
                  // of it.
                  if ( AV18Roles.Count == 0 )
                  {
                     new GAM.API.gamreturndefaultrepositoryroles(context ).execute(  AV14CacheRepository.gxTpr_Id,  AV14CacheRepository.gxTpr_Defaultroleid, out  AV18Roles, out  AV15Error) ;
                     // A failure while loading default roles returns at once, with access still
                     // false.
                     if ( ! (0==AV15Error.gxTpr_Code) )
                     {
                        cleanup();
                        return  ;
                     }
                  }
               }
            }
         }
         // A failed application-role lookup above does not return early. This check skips the
         // permission query instead, so access stays false and the caller receives that lookup's
         // error.
         if ( 0 == AV15Error.gxTpr_Code )
         {
            new GAM.API.roleshaspermissionbyname(context ).execute(  AV18Roles,  AV22AppName,  AV16Permission, out  AV8Access, out  AV15Error) ;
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

      public override void initialize( )
      {
         AV14CacheRepository = new SdtCacheRepository(context);
         AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV21UserLogin = "";
         AV12AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV20UserId = 0;
         // The role collection is created empty for RoleSDT items on every run, so roles from an
         // earlier run never carry over.
         AV18Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long AV20UserId ;
      private long AV10AppId ;
      private long AV23AppTypeId ;
      private string AV25UserAuthTypeName ;
      private string AV22AppName ;
      private string AV16Permission ;
      private bool AV8Access ;
      private string AV24UserName ;
      private string AV21UserLogin ;
      private bool aP4_Access ;
      private SdtErrorSDT aP5_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV18Roles ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV12AuthenticationType ;
      private SdtCacheConnectionCli AV13CacheConnectionCli ;
      private SdtErrorSDT AV15Error ;
   }

}
