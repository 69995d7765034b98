/*
 * Creates a fixed set of access-manager records for one repository: an application, a main menu
 * and a settings menu, nine permissions, each granted to role 2 and given a menu option, and a
 * "Settings" option on the main menu that opens the settings menu. executePrivate saves these
 * records in a fixed order and commits both data stores after almost every step, because later
 * records carry ids and GUIDs read back from earlier saves. If the application save fails, the
 * only result is one error in the collection that execute returns. The last step writes the main
 * menu id as an application property through statement 0 of the default data store. A thread-pool
 * variant runs the same steps on a new instance and logs any exception instead of throwing it.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Web;
using GeneXus.Application;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Messaging;
using GeneXus.Reorg;
using System.Threading;
using Jalnora.Security.API.MySQL;
using gamgenerateguid = GAM.API.gamgenerateguid;
namespace Jalnora.Security.API {
   /// <summary>
   /// Procedure that holds every value of one run in instance fields, so each call sets the
   /// repository id, calls initialize and then executePrivate on that instance.
   /// </summary>
   public class datosmenuyappgam : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context and loads the data stores, and sets
      /// IsMain so that cleanup also closes the context's connections.
      /// </summary>
      public datosmenuyappgam( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext(  );
         // The data stores must be loaded before the "GAM" and "Default" stores can be looked up
         // on the next lines.
         DataStoreUtil.LoadDataStores( context);
         dsGAM = (IGxDataStore)context.GetDataStore("GAM");
         dsDefault = (IGxDataStore)context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for a call from other code: it works on a clone of the caller's context and
      /// leaves IsMain false, so cleanup commits but does not close the caller's connections.
      /// </summary>
      public datosmenuyappgam( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // The parameter is reassigned to its clone before it is stored, so the store lookups
         // below and the field both use the clone, not the caller's context.
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         dsGAM = (IGxDataStore)context.GetDataStore("GAM");
         dsDefault = (IGxDataStore)context.GetDataStore("Default");
      }

      /// <summary>
      /// Has no body, so calling it frees nothing.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// The repository id is passed by ref and copied back unchanged; this procedure never changes
      /// it. The errors hold the failure of the application's save, when it fails.
      /// </summary>
      public void execute( ref int aP0_RepId ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         // The id must be in the field before executePrivate, which stamps it on every record it
         // saves.
         this.AV8RepId = aP0_RepId;
         initialize();
         executePrivate();
         aP0_RepId=this.AV8RepId;
         // The collection is created new in initialize, so it is empty unless the application save
         // failed, and then it holds exactly one error.
         aP1_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Runs the same steps as execute, taking the repository id from the aP0_RepId field and
      /// returning it; no errors are passed back.
      /// </summary>
      public int executeUdp( )
      {
         this.AV8RepId = aP0_RepId;
         initialize();
         executePrivate();
         aP0_RepId=this.AV8RepId;
         return AV8RepId ;
      }

      /// <summary>
      /// Queues the work on the thread pool and returns at once: a new instance receives the id and
      /// this context's submit settings, and is initialized here, before it is queued.
      /// </summary>
      public void executeSubmit( ref int aP0_RepId )
      {
         datosmenuyappgam objdatosmenuyappgam;
         objdatosmenuyappgam = new datosmenuyappgam();
         objdatosmenuyappgam.AV8RepId = aP0_RepId;
         objdatosmenuyappgam.context.SetSubmitInitialConfig(context);
         objdatosmenuyappgam.initialize();
         // PropagateCulture wraps the callback so the worker thread uses this thread's culture;
         // the new instance is passed as the state object that executePrivateCatch casts back.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdatosmenuyappgam);
         // The ref parameter gets this instance's id, not a result of the queued run, which may
         // not have started yet.
         aP0_RepId=this.AV8RepId;
      }

      /// <summary>
      /// Thread-pool entry point; it runs executePrivate on the instance passed as state, not on
      /// this one.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((datosmenuyappgam)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", ex);
            // The exception is logged and not thrown again: on a thread-pool thread, an unhandled
            // exception would end the process.
         }
      }

      /// <summary>
      /// Saves the records in order: the application, the two menus, then nine permission and menu
      /// option pairs with a role grant after each permission, the Settings link and finally the
      /// property row. Each save after the first depends on ids from earlier saves.
      /// </summary>
      private void executePrivate( )
      {
         context.StatusMessage( "Creating GAM Application ...");
         AV9ApplicationBC = new SdtApplication(context);
         AV9ApplicationBC.gxTpr_Repid = AV8RepId;
         AV9ApplicationBC.gxTpr_Appname = "GAM Backend";
         AV9ApplicationBC.gxTpr_Appver = "4.0.0";
         AV9ApplicationBC.gxTpr_Appcurenvid = 1;
         AV9ApplicationBC.gxTpr_Appcomname = "GeneXus";
         AV9ApplicationBC.gxTpr_Apptype = 1;
         AV9ApplicationBC.gxTpr_Appdsc = "GeneXus Access Manager";
         // The repository id picks the application's fixed GUID and whether access requires
         // permissions: repository 1 gets one GUID and no requirement, and any other id, for
         // example 3, gets the other GUID with the requirement on.
         if ( AV8RepId != 1 )
         {
            AV9ApplicationBC.gxTpr_Appguid = "8d9934db-05db-4d64-adba-5e0466c3appU";
            AV9ApplicationBC.gxTpr_Appaccessreqprm = true;
         }
         else
         {
            AV9ApplicationBC.gxTpr_Appguid = "8d9934db-05db-4d64-adba-5e0466c3a56f";
            AV9ApplicationBC.gxTpr_Appaccessreqprm = false;
         }
         AV9ApplicationBC.Save();
         // The id is read before Fail is checked; it is used only on the success path, where it
         // becomes the parent application of every menu, permission and option.
         AV13AppIdAppGAM = AV9ApplicationBC.gxTpr_Appid;
         // Only the application save is checked here; later saves of menus, permissions and
         // options are not tested for failure.
         if ( AV9ApplicationBC.Fail() )
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 42;
            // Only the first message of the failed save is reported, in the errors that execute
            // returns to the caller.
            AV11Error.gxTpr_Message = "ApplicationBC: " + ((SdtMessages_Message)AV9ApplicationBC.GetMessages().Item(1)).gxTpr_Description;
            AV19Errors.Add(AV11Error, 0);
            // cleanup commits both data stores and ends the procedure, so the return after it ends
            // this run with only the error recorded.
            cleanup();
            if (true) return;
         }
         else
         {
            // The application is committed before any menu is saved, so the menu rows that
            // reference its id are written after the application row.
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            context.StatusMessage( "Creating GAMBackendMainMenu ...");
            AV12AppMenuBC = new SdtAppMenu(context);
            AV12AppMenuBC.gxTpr_Repid = AV8RepId;
            AV12AppMenuBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV12AppMenuBC.gxTpr_Appmnuguid = "8d9934db-05db-4d64-adba-5e0466gam001";
            AV12AppMenuBC.gxTpr_Appmnuname = "GAMBackendMainMenu";
            AV12AppMenuBC.Save();
            // The main menu id is kept for the Users and Roles options, the Settings link and the
            // property row written at the end.
            AV14MainMenuId = AV12AppMenuBC.gxTpr_Appmnuid;
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            context.StatusMessage( "Creating GAMBackendSettingsMenu ...");
            AV12AppMenuBC = new SdtAppMenu(context);
            AV12AppMenuBC.gxTpr_Repid = AV8RepId;
            AV12AppMenuBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV12AppMenuBC.gxTpr_Appmnuguid = "8d9934db-05db-4d64-adba-5e0466gam002";
            AV12AppMenuBC.gxTpr_Appmnuname = "GAMBackendSettingsMenu";
            AV12AppMenuBC.Save();
            // The settings menu id is kept as the parent of the first seven options and as the
            // target of the Settings link.
            AV16SettingsMenuId = AV12AppMenuBC.gxTpr_Appmnuid;
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV13AppIdAppGAM;
            // GXt_char1 is a shared scratch value, also set to "Insert" inside S111, so it is
            // cleared before each use as the out argument.
            GXt_char1 = "";
            // Each permission gets a new GUID, and the menu option and the role grant point to the
            // permission through that GUID, not through a numeric id.
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplewwsecuritypolicies_Execute";
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Security Policy", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplewwsecuritypolicies";
            AV15AppPermissionBC.Save();
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Security Policies", "");
            // Type "S" options point to a permission through its GUID; the Settings option later
            // uses type "M" and points to a menu instead.
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam006";
            AV17AppMenuOptionBC.Save();
            // S111 reads the application id and GUID from AV15AppPermissionBC, so it must run
            // after this permission is saved and before the field is replaced by the next
            // permission.
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            // The application id here is read from the saved application object; it holds the same
            // value as AV13AppIdAppGAM, which the first permission used.
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplewwapplications_Execute";
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Application", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplewwapplications";
            AV15AppPermissionBC.Save();
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Applications", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam007";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            // From this permission on, names and program names go through context.GetMessage, so
            // the stored values are what the message lookup returns for these texts.
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamrepositoryconfiguration_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Repository configuration", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamrepositoryconfiguration", "");
            AV15AppPermissionBC.Save();
            // The GUID is copied into AV18PermissionGUID, and the menu option below takes its
            // reference from that copy.
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Repository Configuration", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam008";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplewwconnections_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Connections", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplewwconnections", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Repository Connections", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam009";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplewwauthtypes_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Authentication Types", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplewwauthtypes", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Authentication Types", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam010";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplechangeyourpassword_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Change Password", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplechangeyourpassword", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Change Password", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam011";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplechangerepository_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Change Working Repository", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplechangerepository", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Change Working Repository", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam012";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplewwusers_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Users", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplewwusers", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            // Users and Roles are attached to the main menu, not to the settings menu used by the
            // options before them.
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Users", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam003";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            AV15AppPermissionBC = new SdtAppPermission(context);
            AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
            AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplewwroles_Execute", "");
            AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Roles", "");
            AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplewwroles", "");
            AV15AppPermissionBC.Save();
            AV18PermissionGUID = AV15AppPermissionBC.gxTpr_Appprmguid;
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Roles", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV18PermissionGUID;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam004";
            AV17AppMenuOptionBC.Save();
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            // The Settings option has no permission and no role grant; it links the main menu to
            // the settings menu through its menu id.
            AV17AppMenuOptionBC = new SdtAppMenuOption(context);
            AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
            AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Settings", "");
            AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "M";
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelmnuid = AV16SettingsMenuId;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
            AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam005";
            // After this save the main menu holds three options (Users, Roles, Settings) and the
            // settings menu holds seven.
            AV17AppMenuOptionBC.Save();
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            // The A-prefixed fields are the parameters of statement 0 and are passed in the order
            // shown in the object array below.
            A1RepId = AV8RepId;
            A131AppId = AV13AppIdAppGAM;
            // The property is stored under the key "MainMenuId" with the token "*" for the
            // application just created.
            A345AppPropId = "MainMenuId";
            A699AppPropToken = "*";
            // The menu id is formatted as a 12-character number with no decimals, so a main menu
            // id of 57 is stored as text, not as a number.
            A347AppPropValue = StringUtil.Str( (decimal)(AV14MainMenuId), 12, 0);
            // The flag passed ahead of the value marks the value as set, not null.
            n347AppPropValue = false;
            pr_default.execute(0, new Object[] {A1RepId, A131AppId, A345AppPropId, A699AppPropToken, n347AppPropValue, A347AppPropValue});
            pr_default.close(0);
            // The "ApplicationProp" table is flagged as updated so that cached reads of it are not
            // served stale after this write.
            dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
            // A status of 1 on statement 0 sets Gx_err to 1 with the no-update message; any other
            // status clears both.
            if ( (pr_default.getStatus(0) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = context.GetMessage( "GXM_noupdate", "");
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            // The property row is committed before cleanup, which commits both stores once more
            // before it ends the procedure.
            pr_gam.commit( "DatosMenuYAppGAM");
            pr_default.commit( "DatosMenuYAppGAM");
            cleanup();
         }
      }

      /// <summary>
      /// Grants role 2 the permission currently in AV15AppPermissionBC with grant type "A", through
      /// the roleappprmbc procedure in "Insert" mode. A failed insert only adds a message to the
      /// message list, and the caller goes on to the next permission.
      /// </summary>
      protected void S111( )
      {
         AV22RoleAppPrmBC = new SdtRoleAppPrm(context);
         AV22RoleAppPrmBC.gxTpr_Repid = AV8RepId;
         AV22RoleAppPrmBC.gxTpr_Roleid = 2;
         AV22RoleAppPrmBC.gxTpr_Appid = AV15AppPermissionBC.gxTpr_Appid;
         AV22RoleAppPrmBC.gxTpr_Appprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
         AV22RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
         GXt_char1 = "Insert";
         // AV23Messages and AV25StatusBC are filled by this call; the messages stay in the field
         // and are not returned to the caller of execute.
         new roleappprmbc(context ).execute( ref  AV22RoleAppPrmBC, ref  GXt_char1, ref  AV23Messages, out  AV25StatusBC) ;
         if ( ! AV25StatusBC )
         {
            GX_msglist.addItem(context.GetMessage( "PERMISO NO CARGO", ""));
         }
      }

      /// <summary>
      /// Commits both stores before it closes anything, so every path that ends through cleanup
      /// keeps the records saved so far, including the failure path.
      /// </summary>
      public override void cleanup( )
      {
         pr_gam.commit( "DatosMenuYAppGAM");
         pr_default.commit( "DatosMenuYAppGAM");
         CloseOpenCursors();
         // Only an instance built by the standalone constructor closes the connections; a cloned
         // caller context keeps its connections open.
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
      /// Builds fresh business component objects, collections and data store providers, so a run
      /// never sees objects left over from an earlier run on the same instance.
      /// </summary>
      public override void initialize( )
      {
         AV9ApplicationBC = new SdtApplication(context);
         AV11Error = new SdtErrorSDT(context);
         // The error collection uses the "ErrorSDT" type in the "jalnora.security" namespace;
         // execute hands this same object to its caller.
         AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV12AppMenuBC = new SdtAppMenu(context);
         AV15AppPermissionBC = new SdtAppPermission(context);
         AV17AppMenuOptionBC = new SdtAppMenuOption(context);
         AV18PermissionGUID = "";
         A345AppPropId = "";
         A699AppPropToken = "";
         A347AppPropValue = "";
         Gx_emsg = "";
         AV22RoleAppPrmBC = new SdtRoleAppPrm(context);
         GXt_char1 = "";
         AV23Messages = new GXBaseCollection<SdtMessages_Message>( context, "Messages.Message", "GeneXus");
         // The GAM provider gets no statement buffers; it is used here only for commits.
         pr_gam = new DataStoreProvider(context, new datosmenuyappgam__gam(),
            new Object[][] {
            }
         );
         // The default provider gets one empty buffer, matching statement 0, the single statement
         // executePrivate runs on it.
         pr_default = new DataStoreProvider(context, new datosmenuyappgam__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         // Clears the error code so a status from an earlier run does not carry over before the
         // property write sets it again.
         context.Gx_err = 0;
      }

      /// <summary>
      /// The repository id written into every record this procedure creates, and the value that
      /// picks the application GUID.
      /// </summary>
      private int AV8RepId ;
      private int GX_INS138 ;
      private int A1RepId ;
      /// <summary>
      /// The application id read back after the application save; every menu, permission and option
      /// refers to it.
      /// </summary>
      private long AV13AppIdAppGAM ;
      /// <summary>
      /// The main menu id, used for three options and stored as the "MainMenuId" property value.
      /// </summary>
      private long AV14MainMenuId ;
      /// <summary>
      /// The settings menu id, the parent of seven options and the target of the Settings link.
      /// </summary>
      private long AV16SettingsMenuId ;
      private long A131AppId ;
      private string AV18PermissionGUID ;
      private string A345AppPropId ;
      private string A699AppPropToken ;
      private string Gx_emsg ;
      /// <summary>
      /// Scratch text shared by the GUID calls and the mode argument of the role grant call in
      /// S111.
      /// </summary>
      private string GXt_char1 ;
      private bool returnInSub ;
      private bool n347AppPropValue ;
      /// <summary>
      /// The result of the last role grant call; false makes S111 add a message to the message
      /// list.
      /// </summary>
      private bool AV25StatusBC ;
      private string A347AppPropValue ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Field read and written only by executeUdp as its repository id.
      /// </summary>
      private int aP0_RepId ;
      private IDataStoreProvider pr_gam ;
      private IDataStoreProvider pr_default ;
      private GXBaseCollection<SdtMessages_Message> AV23Messages ;
      /// <summary>
      /// The errors passed back by execute; only an application save failure adds to it.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV19Errors ;
      private SdtApplication AV9ApplicationBC ;
      private SdtErrorSDT AV11Error ;
      private SdtAppMenu AV12AppMenuBC ;
      /// <summary>
      /// The permission saved most recently; S111 and the next menu option read its application id
      /// and GUID.
      /// </summary>
      private SdtAppPermission AV15AppPermissionBC ;
      private SdtAppMenuOption AV17AppMenuOptionBC ;
      private SdtRoleAppPrm AV22RoleAppPrmBC ;
   }

}
