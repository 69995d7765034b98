/*
 * Hosts the integrated security (GAM) UI package: it asks the user to confirm security table
 * creation, checks on KB open and before a deploy whether GAM can run on the target platform, and
 * prompts when installed API versions differ. The opened knowledge base is cached in a field and
 * handed to KBServices, and both are cleared again when the KB closes. During a deploy check, two
 * flags let the shared installation check cancel the build when the user declines. The
 * BeforeDBCreation handler is attached in PostInitialize and detached in Close.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using Jalnora.Packages.GAM.Dialogs;
using Microsoft.Practices.CompositeUI.EventBroker;
using CaldaTro.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Controls.Basic;
using CaldaTro.Common.Entities;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Common.Framework.Menu;
using Jalnora.Packages.GAM.Resources;
using Jalnora.Gam.Packager.BL.Services;
using static Jalnora.Gam.Packager.UI.ManagerUI;


namespace Jalnora.Packages.GAM.UI
{
	[Guid("178699E5-6124-420c-BAE5-E4BDE9472F8C")]
	public class Package : AbstractPackageUI
	{
		/// <summary>
		/// Overwritten by each constructor call, so My returns the most recently created package,
		/// or null before any is created.
		/// </summary>
		private static Package _MyPackage;
		/// <summary>
		/// Set in OnAfterOpenKB and cleared in AfterCloseKB; the deploy check rereads it because
		/// its event carries no KB.
		/// </summary>
		private KnowledgeBase _KnowledgeBase;

		/// <summary>
		/// Set to true by the deploy handler and never reset here, so once a deploy has run,
		/// declines during later checks may also set _CancelBuild.
		/// </summary>
		private bool _OnBeforeBuild;
		private bool _CancelBuild;

		public Package()
		{
			_MyPackage = this;

			_OnBeforeBuild = false;
			_CancelBuild = false;
		}
        internal static Package My 
		{
			get { return _MyPackage; }
		}
		public override string Name
		{
			get { return "GAM.UI"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			Commands.Initialize();
		}

		public override void PostInitialize()
		{
			base.PostInitialize();

			IIntegratedSecurityService service = BLServices.IntegratedSecurity;
            service.BeforeDBCreation += new EventHandler<VersionEventArgs>(IntegratedSecurity_BeforeDBCreation);
		}

		public override void Close()
		{
			IIntegratedSecurityService service = BLServices.IntegratedSecurity;
            // A new delegate to the same method on the same instance compares equal, so this
            // removes the handler added in PostInitialize.
            service.BeforeDBCreation -= new EventHandler<VersionEventArgs>(IntegratedSecurity_BeforeDBCreation);

            base.Close();
		}

		public override void OnAfterOpenKB(object sender, KBEventArgs e)
		{
			base.OnAfterOpenKB(sender, e);
            _KnowledgeBase = e.KnowledgeBase;
            CheckGamInstalled(_KnowledgeBase);
		}

        internal void AddCommand(CommandKey commandKey, ExecHandler executionHandler, QueryHandler queryHandler)
        {
            base.AddCommand(commandKey, executionHandler, queryHandler);
        }
        
        #region Event handlers
		
        [EventSubscription("event://KnowledgeBase/AfterCloseKB")]
        public void AfterCloseKB(object sender, EventArgs e)
        {
        	KBServices kbService = KBServices.Instance;
        	// The GAM services release their KB data before the cached KB is cleared, so a deploy
        	// before the next open checks a null KB.
        	kbService.ReleaseKbInfo();
        	kbService.SetKB(null);
        	_KnowledgeBase = null;
        }

        [EventSubscription("event://Package/GAM/BeforeDeploy")]
        public void OnBeforeGAMDeploy(object sender, CancelEventArgs args)
        {
            // Cleared first so a cancel from an earlier deploy does not carry over; the check sets
            // it to true when the user declines.
            _CancelBuild = false;
            _OnBeforeBuild = true;

            // Passing true means an accepted installation here also reloads the GAM platforms when
            // the library is available.
            CheckGamInstalled(_KnowledgeBase, true);

            if (_CancelBuild)
            {
                args.Cancel = true;
            }
        }

        [EventSubscription("event://Package/GAM/BeforeInstallApi")]
        public void OnInstallApi(object sender, InstallApiEventArgs args)
        {
            // We ask only if the versions don't match.
            if ((args.KBVersion == args.LibraryVersion) && !string.IsNullOrEmpty(args.KBVersion))
                return;
            
            // The dialog is shown on the UI thread: calls from another thread are passed to
            // Environment.Invoke, other calls run directly.
            if (UIServices.Environment.InvokeRequired)
                UIServices.Environment.Invoke(new Action(() => { AskUserToUpdateSamples(args); }));
            else
                AskUserToUpdateSamples(args);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// An empty DBVersion is taken as a first creation; otherwise the message asks to
        /// reorganize from DBVersion to Version. Only a No answer sets e.Cancel.
        /// </summary>
        private void IntegratedSecurity_BeforeDBCreation(object sender, VersionEventArgs e)
        {
            string message;
            MessageBoxIcon icon=MessageBoxIcon.Question;
            
            if (string.IsNullOrEmpty(e.DBVersion))
            {
                message = Messages.AskConfirmTablesCreation;
            
                GxDataStore existingIsDataStore = null;
                // Null when no KB or current model is open; the datastore scan is then skipped and
                // the plain confirmation is kept.
                GxModel targetModel = (UIServices.IsKBAvailable && UIServices.KB.CurrentKB != null && UIServices.KB.CurrentModel != null ? UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>() : null);
                if (targetModel != null)
                {
                    // Stops at the first datastore whose category is an integrated security one;
                    // later matches are ignored.
                    foreach (GxDataStore ds in targetModel.DataStores)
                    {
                        if (BLServices.IntegratedSecurity.IsIntegratedSecurityDatastore(ds.DataStoreCategory.Name))
                        {
                            existingIsDataStore = ds;
                            break;
                        }
                    }
                }

                if (existingIsDataStore != null)
                {//exists another datastore for gam
                    string[] vars = new string[] { "CS_SERVER", 
												"CS_DBNAME", 
												"CS_SCHEMA" };
                    // A differing DBMS makes sameSettings false at once, so the loop does not run
                    // and the plain confirmation stays.
                    GxDataStore selDS = targetModel.DataStore;
                    bool sameSettings = selDS.Dbms == existingIsDataStore.Dbms;
                    for (int i = 0; sameSettings && i < vars.Length; i++)
                    {
                        Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor pd = selDS.Properties.GetPropertyDescriptor(vars[i]);
                        // A setting with no descriptor, or one that does not apply, counts as
                        // equal. The comparison is case-sensitive, so server values "db1" and
                        // "DB1" differ and end the loop.
                        sameSettings = (((pd == null) || !pd.IsApplicable) || (string.Compare(selDS.Properties.GetPropertyValue<string>(vars[i]), existingIsDataStore.Properties.GetPropertyValue<string>(vars[i]), StringComparison.InvariantCulture) == 0));
                    }
                    if (sameSettings)
                    {
                        Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor pd = selDS.Properties.GetPropertyDescriptor("TRUSTED_CONNECTION");

                        bool notApplicable = ((pd == null) || !pd.IsApplicable);
                        bool equalUserId = object.Equals(selDS.Properties.GetPropertyValue("USER_ID"), existingIsDataStore.Properties.GetPropertyValue("USER_ID"));
                        bool equalTrustedConnection = object.Equals(selDS.Properties.GetPropertyValue("TRUSTED_CONNECTION"), existingIsDataStore.Properties.GetPropertyValue("TRUSTED_CONNECTION"));

                        // Same connection when trusted connection does not apply or both values
                        // are "No", and USER_ID matches; or when both are "Yes", where USER_ID is
                        // not compared. Example: both "Yes" with different user IDs still warns.
                        if (((notApplicable || (equalTrustedConnection && existingIsDataStore.Properties.GetPropertyValue<string>("TRUSTED_CONNECTION") == "No")) &&
                            equalUserId) ||
                            (equalTrustedConnection && existingIsDataStore.Properties.GetPropertyValue<string>("TRUSTED_CONNECTION") == "Yes"))
                        {//same connection setting
                            // The warning icon also selects the warning caption in the message box
                            // below.
                            icon = MessageBoxIcon.Warning;
                            message = Messages.FormatAskConfirmTablesCreationSameDSSettings(existingIsDataStore.DataStoreCategory.Name);
                        }
                    }
                }
            }
            else
            {
            	message = Messages.FormatAskConfirmTablesReorganization(e.DBVersion, e.Version);
            }

            e.Cancel = (StandardMessageBox.Show(message, (icon == MessageBoxIcon.Warning ? StandardMessageBox.DefaultCaptionWarning : StandardMessageBox.DefaultCaptionConfirm), MessageBoxButtons.YesNo, icon) == DialogResult.No);
        }

        private void AskUserToUpdateSamples(InstallApiEventArgs args)
        {
            // Only the Prompt option opens the dialog; with any other option args are left
            // unchanged.
            SecurityInfoEntity securityInfo = SecurityInfoEntity.GetInstance(UIServices.KB.CurrentModel);
            if (securityInfo.UpdateSamples == SecurityInfoEntity.UpdateSampleOptions.Prompt)
            {
                using (var dlg = new ActivationDialog(ActivationDialog.Mode.Prompt) { KBVersion = args.KBVersion, LibraryVersion = args.LibraryVersion, SecurityInfo = securityInfo })
                {
                    if (dlg.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
                    {
                        // ReloadSettings changes only on OK; any other result keeps the value
                        // already in args.
                        args.ReloadSettings = dlg.MustReloadSettings;
                    }
                }
            }
        }
        #endregion

        #region Check GAM is installed nd available for target
        private void CheckGamInstalled(KnowledgeBase knowledgebase)
        {
        	// On KB open no platform reload is requested after an installation.
        	CheckGamInstalled(knowledgebase, false);
        }
        private void CheckGamInstalled(KnowledgeBase knowledgebase, bool reloadPlatforms)
        {
            //Load the KB in the gam services
            KBServices kbServices = KBServices.Instance;
        	// The KB is handed to the services before the support test, so it is set even when the
        	// check returns early.
        	kbServices.SetKB(knowledgebase);
        	
            bool isSetupAvailable;
            bool gamInstallationAbort;
            bool iscompatible;

            // Win and text generators end the check with no prompt.
            if (!IsGamSupportedForCurrentEnvironment(knowledgebase))
                return;

            // The check ends quietly if GAM is not enabled, or if the platform is available, the
            // setup is available, or the platform is compatible; it goes on only when GAM is
            // enabled and all three are false.
            if (kbServices.IsGamEnabled(out isSetupAvailable))
            {
                if (kbServices.IsGamAvailableForCurrentPlatform(out iscompatible))
                    return;//This platform is supported

                if (isSetupAvailable)
                    return;//The setup is available to install.

                if (iscompatible)
                    return;
            }
            else
            {
                return;//current model is not gam enabled
            }
            
            //Gam functionality is requested but it is not available and cant be installed, maybe
            //because the installer is not available.
            
            DialogResult answer;
            // The popup offers an installation only when the setup can be found; otherwise it only
            // reports the platform as unavailable.
            if (kbServices.IsGamSetupAvailable())
            {
            	answer = Manager.ShowPopup(PopupMessages.UnavailableGamPlatformWantInstall);
            }
            else
            {
            	answer = Manager.ShowPopup(PopupMessages.UnavailableGamPlatform);
            }
            
            // Yes starts the installation, OK does nothing, and any other answer cancels the build
            // once a deploy has set _OnBeforeBuild.
            if (answer == DialogResult.Yes)
            {
                try
                {
					kbServices.StartGamInstallation(true, reloadPlatforms);
						
						// GAM installation cannot be done yet within the current application (GeneXus UI or Build.exe) because it requires a reload of the Platforms
						// or indirectly loads the framework which is the supported artifact to run it as an external tool.
						if (reloadPlatforms && CalroRaServices.IsLibraryAvailable) 
						{
							CalroRaServices.Library.LoadPlatforms("GAM", true);
						}
						
                }
                catch (Exception ex)
                {
                	// Installation or reload failures are shown in an error box and do not cancel
                	// the build.
                	StandardMessageBox.Error(ex);
                }
            }
            else if (answer != DialogResult.OK)
            {
                if (_OnBeforeBuild)
                    _CancelBuild = true;
            }
            
        }
        
        /* Returns false when the target generator is a Win or text generator, because GAM is for web/server only. */
        private bool IsGamSupportedForCurrentEnvironment(KnowledgeBase knowledgebase)
        {
        	try
        	{
	        	// A null KB or target model, or any exception while reading the generator, falls
	        	// through to true, so the caller goes on with the GAM checks.
	        	if (knowledgebase != null && knowledgebase.DesignModel.Environment.TargetModel != null)
	        	{
	        		int generatorId = GeneratorHelper.GetGeneratorId(knowledgebase.DesignModel.Environment.TargetModel);
	        		return !GeneratorHelper.IsWinGenerator(generatorId) && !GeneratorHelper.IsTextGenerator(generatorId);
	        	}
			 }
        	 catch {}
                
            return true;
        }
        #endregion
    }
}
