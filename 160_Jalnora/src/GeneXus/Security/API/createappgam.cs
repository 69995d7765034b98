/*
 * Seeds a repository with the GAM Backend application: it saves the application record, attaches
 * an environment, and builds two menus. The main menu holds Users, Roles and a link to a settings
 * menu, and the settings menu holds eight options. Each of the ten option screens gets a
 * permission, and each permission is granted to role 2. The public execute entry points copy the
 * inputs into fields, initialize builds the data-store providers, and executePrivate runs the
 * steps in order, committing after each group. The subroutines S111 and S121 read and write the
 * same fields as executePrivate, and every exit path ends in cleanup. Problems are reported
 * through GX_msglist rather than by throwing.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API{
	/// <summary>
	/// Procedure object whose inputs and working records all live in instance fields, so one
	/// instance serves one run at a time; executeSubmit creates a separate instance for each
	/// background run.
	/// </summary>
	public class createappgam : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds and owns its own context, and IsMain makes cleanup
		/// close that context's connections when the run ends.
		/// </summary>
		public createappgam( )
		{
			context = (IGxContext)new GxContext();
			DataStoreUtil.LoadDataStores( context );
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for use inside a caller's context: IsMain is false, so cleanup commits but
		/// leaves the shared connections open for the caller.
		/// </summary>
		public createappgam( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Nothing to release, since cleanup already commits and closes everything at the end of
		/// executePrivate.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point: inputs go to fields, initialize creates the providers and
		/// working records, and executePrivate does the work. initialize must come first because
		/// pr_default is only built there.
		/// </summary>
		public void execute( SdtApplicationSDT aP0_Application ,
							 int aP1_RepId ,
							 string aP2_UserGUIDLoged ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV33Application = aP0_Application;
			this.AV8RepId = aP1_RepId;
			this.AV34UserGUIDLoged = aP2_UserGUIDLoged;
			// initialize assigns AV19Errors again, so the collection handed back in aP3_Errors is
			// the empty one created there.
			this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP3_Errors=this.AV19Errors;
		}

		/// <summary>
		/// Returns the errors collection directly; the aP3_Errors field only exists to receive the
		/// out argument of execute.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtApplicationSDT aP0_Application ,
														 int aP1_RepId ,
														 string aP2_UserGUIDLoged )
		{
			execute(aP0_Application, aP1_RepId, aP2_UserGUIDLoged, out aP3_Errors);
			return AV19Errors ;
		}

		/// <summary>
		/// Background variant: a fresh instance with its own context gets the inputs and this
		/// context's submit settings, then runs on the thread pool while this call returns at once.
		/// </summary>
		public void executeSubmit( SdtApplicationSDT aP0_Application ,
								   int aP1_RepId ,
								   string aP2_UserGUIDLoged ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			createappgam objcreateappgam;
			objcreateappgam = new createappgam();
			objcreateappgam.AV33Application = aP0_Application;
			objcreateappgam.AV8RepId = aP1_RepId;
			objcreateappgam.AV34UserGUIDLoged = aP2_UserGUIDLoged;
			objcreateappgam.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// The worker copies this context's submit configuration before initialize, so its data
			// stores use the caller's settings.
			objcreateappgam.context.SetSubmitInitialConfig(context);
			objcreateappgam.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),(object)(objcreateappgam));
			// The out value is this instance's own collection, taken without waiting for the
			// queued work item.
			aP3_Errors=this.AV19Errors;
		}

		/// <summary>
		/// Thread-pool callback; stateInfo is always the createappgam instance queued by
		/// executeSubmit.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((createappgam)stateInfo).executePrivate();
			}
			catch( Exception e )
			{
				// The exception is logged and not rethrown, so a failed thread-pool work item does not
				// end the process.
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		/// <summary>
		/// Creates all records in a fixed order. The application must be saved first because its
		/// generated AppId is the key every later menu, permission, option and property points to.
		/// Each permission must be saved before its menu option, since the option copies the
		/// permission GUID.
		/// </summary>
		void executePrivate( )
		{
			// Environment id 1 serves two roles: S121 copies that environment from the source
			// application, and it is also written as the new application's current environment.
			AV29DefaultEnvironmentId = 1;
			// Captured once, so the creation and update dates written in S121 share the same
			// timestamp.
			AV35Now = DateTimeUtil.Now( context);
			context.StatusMessage( "Creating GAM Application ...");
			AV9ApplicationBC = new SdtApplication(context);
			AV9ApplicationBC.gxTpr_Repid = AV8RepId;
			AV9ApplicationBC.gxTpr_Appname = "GAM Backend";
			AV9ApplicationBC.gxTpr_Appver = "4.0.5";
			AV9ApplicationBC.gxTpr_Appcurenvid = 1;
			AV9ApplicationBC.gxTpr_Appcomname = "GeneXus";
			AV9ApplicationBC.gxTpr_Apptype = 1;
			AV9ApplicationBC.gxTpr_Appdsc = "GeneXus Access Manager";
			// The repository id chooses the application GUID and the access setting. For example,
			// RepId 1 takes the first GUID with Appaccessreqprm false, and RepId 5 takes the
			// second GUID with Appaccessreqprm true. S121 later compares the GUID to branch the
			// same way.
			if ( AV8RepId == 1 )
			{
				AV28AppGUID = "8d9934db-05db-4d64-adba-5e0466c3a56f";
				AV9ApplicationBC.gxTpr_Appaccessreqprm = false;
			}
			else
			{
				AV28AppGUID = "8d9934db-05db-4d64-adba-5e0466c3appU";
				AV9ApplicationBC.gxTpr_Appaccessreqprm = true;
			}
			AV9ApplicationBC.gxTpr_Appguid = AV28AppGUID;
			// Two properties, HomeObject and AccountActivationObject, both with token "*". A new
			// property object is created for each so the second Add does not reuse the first
			// instance.
			AV26AppPropterty = new SdtApplication_Property(context);
			AV26AppPropterty.gxTpr_Apppropid = "HomeObject";
			AV26AppPropterty.gxTpr_Appproptoken = "*";
			AV26AppPropterty.gxTpr_Apppropvalue = "gamhome";
			AV9ApplicationBC.gxTpr_Prop.Add(AV26AppPropterty, 0);
			AV26AppPropterty = new SdtApplication_Property(context);
			AV26AppPropterty.gxTpr_Apppropid = "AccountActivationObject";
			AV26AppPropterty.gxTpr_Appproptoken = "*";
			AV26AppPropterty.gxTpr_Apppropvalue = "GAMExampleActivateUserAccount";
			AV9ApplicationBC.gxTpr_Prop.Add(AV26AppPropterty, 0);
			AV9ApplicationBC.Save();
			// AppId is read before the Fail check; it is only meaningful when the save succeeded.
			AV13AppIdAppGAM = AV9ApplicationBC.gxTpr_Appid;
			// On failure the business component's messages are serialized to JSON, added to
			// GX_msglist, and the run stops before anything else is created.
			if ( AV9ApplicationBC.Fail() )
			{
				Gx_msg = AV9ApplicationBC.GetMessages().ToJSonString(false);
				GX_msglist.addItem(context.GetMessage( "Error when CreateAppGAM creating GAM Backend application - Error:", "")+Gx_msg);
				cleanup();
				return  ;
			}
			else
			{
				// Committing here makes the application row durable before S121 attaches an
				// environment and updates that row through a cursor.
				context.CommitDataStores( "createappgam",pr_default);
				S121 ();
				// S121 only ever clears returnInSub, so in practice execution continues past this
				// check.
				if (returnInSub) { cleanup(); return; }
				context.StatusMessage( "Creating GAM backend Menu ...");
				// The main menu is saved first so its generated id can be stored in
				// AV14MainMenuId; the Users, Roles and Settings options and the MainMenuId
				// property all refer to it.
				AV12AppMenuBC = new SdtAppMenu(context);
				AV12AppMenuBC.gxTpr_Repid = AV8RepId;
				AV12AppMenuBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV12AppMenuBC.gxTpr_Appmnuguid = "8d9934db-05db-4d64-adba-5e0466gam001";
				AV12AppMenuBC.gxTpr_Appmnuname = "GAMBackendMainMenu";
				AV12AppMenuBC.Save();
				AV14MainMenuId = AV12AppMenuBC.gxTpr_Appmnuid;
				context.CommitDataStores( "createappgam",pr_default);
				// A new AppMenu instance is needed for the second menu, because saving the old one
				// again would change the first menu rather than add a second.
				AV12AppMenuBC = new SdtAppMenu(context);
				AV12AppMenuBC.gxTpr_Repid = AV8RepId;
				AV12AppMenuBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV12AppMenuBC.gxTpr_Appmnuguid = "8d9934db-05db-4d64-adba-5e0466gam002";
				AV12AppMenuBC.gxTpr_Appmnuname = "GAMBackendSettingsMenu";
				AV12AppMenuBC.Save();
				AV16SettingsMenuId = AV12AppMenuBC.gxTpr_Appmnuid;
				context.CommitDataStores( "createappgam",pr_default);
				// Permission and option pair pattern, repeated for each screen. A permission with
				// a freshly generated GUID is saved, then a type "S" option in the settings menu
				// points to it through Appmnuoptrelprmguid and names the program in
				// Appmnuoptresource.
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV13AppIdAppGAM;
				GXt_char1 = "";
				// gamgenerateguid fills GXt_char1; it is reset to "" just before so a stale value
				// is never carried over.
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
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam006";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwsecuritypolicies";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				// Same value as AV13AppIdAppGAM, which was read from this record right after its
				// save.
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
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwapplications";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamrepositoryconfiguration_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Repository configuration", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamrepositoryconfiguration";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Repository Configuration", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam008";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamrepositoryconfiguration";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplewwconnections_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Connections", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplewwconnections";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Repository Connections", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam009";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwconnections";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplewwauthtypes_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Authentication Types", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplewwauthtypes";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Authentication Types", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam010";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwauthtypes";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplechangeyourpassword_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Change Password", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplechangeyourpassword";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Change Password", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam011";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplechangeyourpassword";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplechangerepository_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Change Working Repository", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplechangerepository";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Change Working Repository", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam012";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplechangerepository";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				AV15AppPermissionBC.gxTpr_Appprmname = "gamexamplegamconfiguration_Execute";
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "GAM Configuration", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = "gamexamplegamconfiguration";
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "GAM Configuration", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam013";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplegamconfiguration";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				AV15AppPermissionBC = new SdtAppPermission(context);
				AV15AppPermissionBC.gxTpr_Repid = AV8RepId;
				AV15AppPermissionBC.gxTpr_Appid = AV9ApplicationBC.gxTpr_Appid;
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV15AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
				// Unlike the settings entries, the Users and Roles permission names pass through
				// GetMessage.
				AV15AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplewwusers_Execute", "");
				AV15AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "Users", "");
				AV15AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplewwusers", "");
				AV15AppPermissionBC.Save();
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				// Users and Roles go on the main menu rather than the settings menu.
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Users", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam003";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwusers";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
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
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Roles", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam004";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplewwroles";
				AV17AppMenuOptionBC.Save();
				/* Execute user subroutine: 'ADDPERMISSIONTOADMINROLE' */
				S111 ();
				if (returnInSub) { cleanup(); return; }
				context.CommitDataStores( "createappgam",pr_default);
				// Type "M" option that nests the settings menu inside the main menu through
				// Appmnuoptrelmnuid instead of pointing to a permission. It is created after both
				// menus exist and needs no permission or role grant.
				AV17AppMenuOptionBC = new SdtAppMenuOption(context);
				AV17AppMenuOptionBC.gxTpr_Repid = AV8RepId;
				AV17AppMenuOptionBC.gxTpr_Appid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuid = AV14MainMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "Settings", "");
				AV17AppMenuOptionBC.gxTpr_Appmnuopttype = "M";
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelmnuid = AV16SettingsMenuId;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV13AppIdAppGAM;
				AV17AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam005";
				AV17AppMenuOptionBC.Save();
				context.CommitDataStores( "createappgam",pr_default);
				// Key and value for the MainMenuId application property, inserted through cursor
				// 0. n347AppPropValue false marks the value as present rather than null.
				A1RepId = AV8RepId;
				A131AppId = AV13AppIdAppGAM;
				A345AppPropId = "MainMenuId";
				A699AppPropToken = "*";
				// Formats the numeric menu id as text with a width of 12 and no decimal places
				// before storing it as the property value.
				A347AppPropValue = StringUtil.Str( (decimal)(AV14MainMenuId), 12, 0);
				n347AppPropValue = false;
				/* Using cursor P00GI2 */
				pr_default.execute(0, new Object[] {A1RepId, A131AppId, A345AppPropId, A699AppPropToken, n347AppPropValue, A347AppPropValue});
				pr_default.close(0);
				// Tells the smart cache that ApplicationProp data changed, so cached reads of that
				// table are refreshed after the direct cursor write.
				dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp");
				// A status of 1 after the insert sets Gx_err to 1 with the GXM_noupdate message;
				// any other status clears both.
				if ( (pr_default.getStatus(0) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				context.CommitDataStores( "createappgam",pr_default);
				// Normal end of the run. The early returns above also go through cleanup, so
				// commit and connection handling happen on every path.
				cleanup();
			}
		}

		/// <summary>
		/// Grants the current permission to role 2 with type "A" through roleappprmbc in "Insert"
		/// mode. The role id and type are fixed here, so every permission gets the same grant.
		/// </summary>
		protected void S111( )
		{
			/* 'ADDPERMISSIONTOADMINROLE' Routine */
			returnInSub = false;
			AV22RoleAppPrmBC = new SdtRoleAppPrm(context);
			AV22RoleAppPrmBC.gxTpr_Repid = AV8RepId;
			AV22RoleAppPrmBC.gxTpr_Roleid = 2;
			AV22RoleAppPrmBC.gxTpr_Appid = AV15AppPermissionBC.gxTpr_Appid;
			AV22RoleAppPrmBC.gxTpr_Appprmguid = AV15AppPermissionBC.gxTpr_Appprmguid;
			AV22RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
			// GXt_char1 is passed by ref as the mode, so it is reset to "Insert" on every call in
			// case an earlier call changed it.
			GXt_char1 = "Insert";
			new roleappprmbc(context ).execute(  ref AV22RoleAppPrmBC,  ref GXt_char1,  ref AV23Messages, out  AV25StatusBC) ;
			// When the insert reports failure, AV23Messages is serialized to JSON and added to
			// GX_msglist, and the caller goes on to the next permission.
			if ( ! AV25StatusBC )
			{
				Gx_msg = AV23Messages.ToJSonString(false);
				GX_msglist.addItem(context.GetMessage( "Error when CreateAppGAM adding Permission into administrator role - Error:", "")+Gx_msg);
			}
		}

		/// <summary>
		/// Gives the new application an environment, then records its audit fields and current
		/// environment. In repository 1, detected by the GUID chosen in executePrivate, the
		/// environment is created from AV33Application. In any other repository, environment 1 is
		/// loaded from a matching application, reassigned to the new application and saved. The
		/// application row is updated only when one of these paths ran.
		/// </summary>
		protected void S121( )
		{
			/* 'ADDENVTOGAMBACKEND' Routine */
			returnInSub = false;
			AV30isEnvironmentOK = false;
			if ( StringUtil.StrCmp(AV28AppGUID, "8d9934db-05db-4d64-adba-5e0466c3a56f") == 0 )
			{
				// The caller's AV33Application is changed in place to carry the new AppId, so the
				// caller sees this id after the run.
				AV33Application.gxTpr_Id = AV13AppIdAppGAM;
				new gamapplicationcreatedefaultenvironment(context ).execute(  AV32CacheRepository,  AV8RepId,  AV33Application,  AV34UserGUIDLoged) ;
				AV30isEnvironmentOK = true;
			}
			else
			{
				/* Using cursor P00GI3 */
				pr_default.execute(1, new Object[] {AV29DefaultEnvironmentId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A576AppEnvId = P00GI3_A576AppEnvId[0];
					A311AppGUID = P00GI3_A311AppGUID[0];
					A1RepId = P00GI3_A1RepId[0];
					A131AppId = P00GI3_A131AppId[0];
					A311AppGUID = P00GI3_A311AppGUID[0];
					AV30isEnvironmentOK = true;
					// Reassigning RepId and AppId after Load places the loaded environment under
					// the new application before it is saved.
					AV27AppEnvironment.Load(A1RepId, A131AppId, A576AppEnvId);
					AV27AppEnvironment.gxTpr_Repid = AV8RepId;
					AV27AppEnvironment.gxTpr_Appid = AV13AppIdAppGAM;
					// The JSON is taken before Save, so a failure message shows the environment's
					// contents rather than the save's error messages.
					Gx_msg = AV27AppEnvironment.ToJSonString(true, true);
					AV27AppEnvironment.Save();
					if ( AV27AppEnvironment.Fail() )
					{
						GX_msglist.addItem(context.GetMessage( "Error when CreateAppGAM adding Environment into GAM Backend application - Error:", "")+Gx_msg);
					}
					break;
				}
				pr_default.close(1);
			}
			// If no source row was found in the non-repository-1 path, the flag stays false and
			// the application row is not updated.
			if ( AV30isEnvironmentOK )
			{
				context.CommitDataStores( "createappgam",pr_default);
				/* Using cursor P00GI4 */
				n402AppUpdDate = false;
				n403AppUpdUser = false;
				n400AppCreDate = false;
				n401AppCreUser = false;
				n641AppCurEnvId = false;
				pr_default.execute(2, new Object[] {n402AppUpdDate, AV35Now, n403AppUpdUser, AV34UserGUIDLoged, n400AppCreDate, AV35Now, n401AppCreUser, AV34UserGUIDLoged, (int)(AV13AppIdAppGAM), n641AppCurEnvId, AV29DefaultEnvironmentId, AV8RepId, AV13AppIdAppGAM});
				pr_default.close(2);
				// Marks Application as updated in the smart cache, since this write goes through a
				// cursor rather than the business component.
				dsDefault.SmartCacheProvider.SetUpdated("Application");
				context.CommitDataStores( "createappgam",pr_default);
			}
		}

		/// <summary>
		/// Commits pending work, then closes the context's connections only when this instance
		/// created its own context, so a caller's shared context stays open.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores( "createappgam",pr_default);
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every working field and builds both providers. In pr_default, the second entry of
		/// the array list holds the output buffers for cursor 1 (the environment read). The first
		/// and third entries are empty, for the property insert and the application update.
		/// </summary>
		public override void initialize( )
		{
			AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV35Now = (DateTime)(DateTime.MinValue);
			AV9ApplicationBC = new SdtApplication(context);
			AV28AppGUID = "";
			AV26AppPropterty = new SdtApplication_Property(context);
			Gx_msg = "";
			AV12AppMenuBC = new SdtAppMenu(context);
			AV15AppPermissionBC = new SdtAppPermission(context);
			AV17AppMenuOptionBC = new SdtAppMenuOption(context);
			A345AppPropId = "";
			A699AppPropToken = "";
			A347AppPropValue = "";
			Gx_emsg = "";
			AV22RoleAppPrmBC = new SdtRoleAppPrm(context);
			GXt_char1 = "";
			AV23Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV32CacheRepository = new SdtCacheRepository(context);
			scmdbuf = "";
			// One-element arrays: the cursor writes each fetched column into index 0, which S121
			// reads right after each fetch.
			P00GI3_A576AppEnvId = new long[1] ;
			P00GI3_A311AppGUID = new string[] {""} ;
			P00GI3_A1RepId = new int[1] ;
			P00GI3_A131AppId = new long[1] ;
			A311AppGUID = "";
			AV27AppEnvironment = new SdtAppEnvironment(context);
			A402AppUpdDate = (DateTime)(DateTime.MinValue);
			A403AppUpdUser = "";
			A400AppCreDate = (DateTime)(DateTime.MinValue);
			A401AppCreUser = "";
			pr_gam = new DataStoreProvider(context, new createappgam__gam(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new createappgam__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					P00GI3_A576AppEnvId, P00GI3_A311AppGUID, P00GI3_A1RepId, P00GI3_A131AppId
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Ids produced during the run: AV13AppIdAppGAM comes from the saved application, and the
		/// two menu ids come from the saved menus. They link later records to earlier ones.
		/// </summary>
		private long AV29DefaultEnvironmentId ;
		private long AV13AppIdAppGAM ;
		private long AV14MainMenuId ;
		private long AV16SettingsMenuId ;
		private long A131AppId ;
		private long A576AppEnvId ;
		private long A641AppCurEnvId ;
		private int AV8RepId ;
		private int GX_INS138 ;
		private int A1RepId ;
		private int A573AppOrder ;
		private string AV34UserGUIDLoged ;
		private string AV28AppGUID ;
		private string Gx_msg ;
		private string A345AppPropId ;
		private string A699AppPropToken ;
		private string Gx_emsg ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A311AppGUID ;
		private DateTime AV35Now ;
		private DateTime A402AppUpdDate ;
		private DateTime A400AppCreDate ;
		/// <summary>
		/// Shared by the subroutines and executePrivate; each subroutine clears it on entry, and
		/// executePrivate checks it after each call.
		/// </summary>
		private bool returnInSub ;
		private bool n347AppPropValue ;
		private bool AV25StatusBC ;
		/// <summary>
		/// Set by S121 when either environment path ran; it decides whether the application row
		/// gets its audit fields and current environment.
		/// </summary>
		private bool AV30isEnvironmentOK ;
		private bool n402AppUpdDate ;
		private bool n403AppUpdUser ;
		private bool n400AppCreDate ;
		private bool n401AppCreUser ;
		private bool n641AppCurEnvId ;
		private string A347AppPropValue ;
		private string A403AppUpdUser ;
		private string A401AppCreUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider for the Default data store, with cursors 0 (property insert), 1 (environment
		/// read) and 2 (application update).
		/// </summary>
		private IDataStoreProvider pr_default ;
		private long[] P00GI3_A576AppEnvId ;
		private string[] P00GI3_A311AppGUID ;
		private int[] P00GI3_A1RepId ;
		private long[] P00GI3_A131AppId ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private IDataStoreProvider pr_gam ;
		private GXBaseCollection<SdtMessages_Message> AV23Messages ;
		private GXBaseCollection<SdtErrorSDT> AV19Errors ;
		private SdtAppEnvironment AV27AppEnvironment ;
		/// <summary>
		/// Caller-supplied application data passed on to the default-environment procedure; its Id
		/// is overwritten in S121.
		/// </summary>
		private SdtApplicationSDT AV33Application ;
		private SdtApplication AV9ApplicationBC ;
		private SdtApplication_Property AV26AppPropterty ;
		private SdtAppMenu AV12AppMenuBC ;
		private SdtAppMenuOption AV17AppMenuOptionBC ;
		private SdtAppPermission AV15AppPermissionBC ;
		private SdtCacheRepository AV32CacheRepository ;
		private SdtRoleAppPrm AV22RoleAppPrmBC ;
	}
}
