/*
 * A wizard page that collects a database connection and optional metadata-file and knowledge-base
 * paths. The constructor fills the connection control from the shared ConnectionInfo and the
 * recent-files lists, then applies any paths passed in. The two check boxes switch their path
 * editors on and off. FinishStep copies the control values back into ConnectionInfo and raises
 * stepFinished with a four-item list. On the first Load after the application has loaded, the page
 * asks ConnectionInfo to reload and refresh its servers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Wizard;


namespace Jalnora.ReverseEngineering
{
	public class FirstPage : WizardPage
	{
        #region Private members
        private System.Windows.Forms.CheckBox checkKB;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.GroupBox pathControls;
        private ConnectionInfo connInfo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor server;
		private DBConnectionControl2 dbConnectionControl1;
		private Jalnora.ReverseEngineering.Controls.BrowseableEdit metadataPath;
        private Jalnora.ReverseEngineering.Controls.BrowseableEdit kbPath;
        private System.Windows.Forms.CheckBox checkMData;
        #endregion Private members
        #region Constructors

        /// <summary>
        /// An empty mdataPath or gxKBPath means no path was passed. The constructor uses the
        /// dialogs and controls that InitializeComponent creates, so that method must already have
        /// run.
        /// </summary>
        public FirstPage(ConnectionInfo connInf, string mdataPath, string gxKBPath)
        {
            if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Debug("Start First Page create.");
            this.bannerTitle = Jalnora.Packages.ReverseEngineering.Resources.Messages.uifstpgtit;
            this.bannerSubTitle = Jalnora.Packages.ReverseEngineering.Resources.Messages.uifstpgstit;

            this.folderBrowserDlg.Description = "Select the " + Core.Util.ProductData.Project + " path";

            this.connInfo = connInf;
            // The same ConnectionInfo instance is later read back in FinishStep, so edits made in
            // the control reach the caller's object.
            this.dbConnectionControl1.ConnectionInformation = connInfo;

            this.pathControls.Visible = DVGWizard.fullLayout;
            if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Debug("LoadRecentFiles.");
            // Recent items are added to the path editors first, so a path passed in becomes the
            // shown text on top of that history.
            LoadRecentFiles();
            if (!mdataPath.Equals(""))
                this.metadataPath.Text = mdataPath;
            if (!gxKBPath.Equals(""))
            {
                this.kbPath.Text = gxKBPath;
                // A passed knowledge-base path locks the option on, so the user cannot send the
                // event without it.
                checkKB.Checked = true;
                checkKB.Enabled = false;
            }
            if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Debug("EnableDisableControls.");
            // Checking checkKB above already raises CheckedChanged, but this call is still needed
            // when neither box changed, so the editors start out matching the boxes.
            EnableDisableControls();
            this.dbConnectionControl1.LoadButton.Visible = DVGWizard.fullLayout;

            if (Config.Logger.Log.IsDebugEnabled) Config.Logger.Log.Debug("End First Page create.");

            this.ParentChanged+=new EventHandler(FirstPage_ParentChanged);
            this.Load += new EventHandler(FirstPage_Load);
        }
        public override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstPage));
            this.server = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pathControls = new System.Windows.Forms.GroupBox();
            this.kbPath = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.metadataPath = new Jalnora.ReverseEngineering.Controls.BrowseableEdit();
            this.checkMData = new System.Windows.Forms.CheckBox();
            this.checkKB = new System.Windows.Forms.CheckBox();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.dbConnectionControl1 = new Jalnora.ReverseEngineering.Controls.DBConnectionControl2();
            ((System.ComponentModel.ISupportInitialize)(this.server)).BeginInit();
            this.pathControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // server
            // 
            resources.ApplyResources(this.server, "server");
            this.server.Name = "server";
            // 
            // pathControls
            // 
            this.pathControls.Controls.Add(this.kbPath);
            this.pathControls.Controls.Add(this.metadataPath);
            this.pathControls.Controls.Add(this.checkMData);
            this.pathControls.Controls.Add(this.checkKB);
            resources.ApplyResources(this.pathControls, "pathControls");
            this.pathControls.Name = "pathControls";
            this.pathControls.TabStop = false;
            // 
            // kbPath
            // 
            this.kbPath.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseKB;
            this.kbPath.ButtonVisible = true;
            this.kbPath.Checked = false;
            this.kbPath.ConcatenatePaths = false;
            this.kbPath.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.BigControl;
            this.kbPath.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.PathControl;
            this.kbPath.DialogTitle = "Select a knowledge base folder";
            this.kbPath.Editable = true;
            this.kbPath.Filter = "";
            this.kbPath.LabelText = "";
            this.kbPath.LabelTextResourceId = "";
            resources.ApplyResources(this.kbPath, "kbPath");
            this.kbPath.Name = "kbPath";
            this.kbPath.NumericInput = false;
            this.kbPath.PasswordChar = '\0';
            // 
            // metadataPath
            // 
            this.metadataPath.BrowseType = Jalnora.ReverseEngineering.Config.BrowseTypes.BrowseFile;
            this.metadataPath.ButtonVisible = true;
            this.metadataPath.Checked = false;
            this.metadataPath.ConcatenatePaths = false;
            this.metadataPath.ControlSize = Jalnora.ReverseEngineering.Config.ControlSizes.BigControl;
            this.metadataPath.ControlType = Jalnora.ReverseEngineering.Config.ControlTypes.PathControl;
            this.metadataPath.DialogTitle = "Select a metadata file";
            this.metadataPath.Editable = true;
            this.metadataPath.Filter = "xml file (*.xml)|*.xml";
            this.metadataPath.LabelText = "";
            this.metadataPath.LabelTextResourceId = "";
            resources.ApplyResources(this.metadataPath, "metadataPath");
            this.metadataPath.Name = "metadataPath";
            this.metadataPath.NumericInput = false;
            this.metadataPath.PasswordChar = '\0';
            // 
            // checkMData
            // 
            resources.ApplyResources(this.checkMData, "checkMData");
            this.checkMData.Name = "checkMData";
            this.checkMData.CheckedChanged += new System.EventHandler(this.checkMData_CheckedChanged);
            // 
            // checkKB
            // 
            resources.ApplyResources(this.checkKB, "checkKB");
            this.checkKB.Name = "checkKB";
            this.checkKB.CheckedChanged += new System.EventHandler(this.checkKB_CheckedChanged);
            // 
            // folderBrowserDlg
            // 
            this.folderBrowserDlg.ShowNewFolderButton = false;
            // 
            // openFileDlg
            // 
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            // 
            // dbConnectionControl1
            // 
            this.dbConnectionControl1.ConnectionInformation = null;
            resources.ApplyResources(this.dbConnectionControl1, "dbConnectionControl1");
            this.dbConnectionControl1.Name = "dbConnectionControl1";
            // 
            // FirstPage
            // 
            this.Controls.Add(this.dbConnectionControl1);
            this.Controls.Add(this.pathControls);
            this.Name = "FirstPage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.server)).EndInit();
            this.pathControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Constructors
        #region Methods
        public override void FinishStep()
        {
            // Controls go to properties and then properties go to the object, so stepFinished
            // receivers see the current connection settings.
            this.connInfo.ControlsToProperties();
            this.connInfo.PropertiesToObject();
            DoStepFinished();
        }
        public override void DoStepFinished()
        {
            if (this.stepFinished != null)
            {
                stepFinished(this, new StepFinishedEventArgs(GetEventData()));
            }
        }
        /// <summary>
        /// Items are ordered as metadata checked, KB checked, metadata path, KB path. A path is
        /// trimmed, or is "" when its box is unchecked; for example, only KB checked with " C:\kb "
        /// gives false, true, "", "C:\kb".
        /// </summary>
        private ArrayList GetEventData()
        {
            ArrayList eventData = new ArrayList();
            eventData.Add(this.checkMData.Checked);
            eventData.Add(this.checkKB.Checked);
            eventData.Add(this.checkMData.Checked? this.metadataPath.Text.Trim() : "");
            eventData.Add(this.checkKB.Checked ? this.kbPath.Text.Trim() : "");
            return eventData;
        }


        private void LoadRecentFiles()
        {
            // Only the first entry of the recent connections is loaded into the connection
            // control; the metadata and KB lists only fill the editors' item lists.
            if(DVGSystemClass.Instance.FilesManager.RecentConnections.Count > 0)
              this.dbConnectionControl1.LoadFromFile(DVGSystemClass.Instance.FilesManager.RecentConnections[0].ToString());
            foreach(string metadataItem in DVGSystemClass.Instance.FilesManager.RecentMetadatas)
            {
                this.metadataPath.AddItem(metadataItem);
            }
            foreach(string kbItem in DVGSystemClass.Instance.FilesManager.RecentKBases)
            {
                this.kbPath.AddItem(kbItem);
            }
        }
        private void checkMData_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }
        private void checkKB_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// Each path editor is enabled exactly when its check box is checked.
        /// </summary>
        private void EnableDisableControls()
        {
            this.metadataPath.Enabled = this.checkMData.Checked;
            this.kbPath.Enabled = this.checkKB.Checked;
        }

        private void FirstPage_ParentChanged(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                // Subscribes to the parent form's Shown event whenever the page gets a parent
                // form.
                this.ParentForm.Shown += new EventHandler(FirstPage_OnShown);
            }
        }
        private void FirstPage_OnShown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Makes the server refresh run at most once for this page instance, even if Load fires
        /// again.
        /// </summary>
        private bool connInfoRefreshed = false;
        private void FirstPage_Load(object sender, System.EventArgs e)
        {
            // Before the application has loaded, nothing runs and the flag stays false, so a later
            // Load can still do the refresh.
            if(Config.Config.AppLoaded)
            {
                if (!connInfoRefreshed)
                {
                    this.connInfo.TriggerServersLoadAndRefresh();
                    connInfoRefreshed = true;
                }
            }
        }
        #endregion Methods
    }
}
