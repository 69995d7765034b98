/*
 * A wizard page that fills itself with a MetadataCreator control and reports the path of the
 * metadata that control creates. FinishStep asks the control to create metadata. When its
 * MetadataCreated event fires, the path is stored and DoStepFinished passes it on as the only item
 * of the step's result list. Connection settings can be loaded from or saved to a file chosen in a
 * dialog, or reloaded from ConnectionFilePath.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.Packages.ReverseEngineering.Resources;

namespace Jalnora.ReverseEngineering
{
    public class WizardSecondPage : WizardPage
    {
        private OpenFileDialog openFileDlg;
        private string metadataPath;
        private string connectionFilePath;
        private SaveFileDialog saveFileDlg;
        private MetadataCreator mdataCreator;

        public WizardSecondPage()
            : base()
        {
            // Both paths start empty rather than null, so Reload's Trim check and the step result
            // have a value before anything sets them.
            metadataPath = "";
            connectionFilePath = "";
            this.InitializeMetadataCreator();
            this.bannerTitle = Messages.uisecpgtit;
            this.bannerSubTitle = Messages.uisecpgstit;
        }

        public override void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WizardSecondPage));
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // openFileDlg
            // 
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            // 
            // saveFileDlg
            // 
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            this.saveFileDlg.RestoreDirectory = true;            
            this.Name = "WizardSecondPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        public string ConnectionFilePath
        {
            get { return connectionFilePath; }
            set { connectionFilePath = value; }
        }

        private void InitializeMetadataCreator()
        {
            mdataCreator = new MetadataCreator();
            mdataCreator.Location = new System.Drawing.Point(0, 0);
            mdataCreator.Dock = DockStyle.Fill;
            mdataCreator.Name = "mdataCreator";
            mdataCreator.TabIndex = 0;
            mdataCreator.DockPadding.All = 2;
            mdataCreator.MetadataCreated += new MetadataCreator.MetadataCreatedEventHandler(mdataCreator_MetadataCreated);
            this.Controls.Add(mdataCreator);
        }

        /// <summary>
        /// Raised by the control after CreateMetadata; the path is stored before DoStepFinished
        /// reads it.
        /// </summary>
        private void mdataCreator_MetadataCreated(object sender, MetadataCreator.MetadataCreatedEventArgs e)
        {
            metadataPath = e.MetadataPath;
            DoStepFinished();
        }

        public override void FinishStep()
        {
            mdataCreator.CreateMetadata();
        }

        public override void Reload()
        {
            // A blank or whitespace path skips the reload, so after ResetPage the control keeps
            // its current contents.
            if (!connectionFilePath.Trim().Equals(""))
            {
                mdataCreator.LoadFromFile(connectionFilePath);
                mdataCreator.Refresh();
            }
        }

        public override void ResetPage()
        {
            connectionFilePath = "";
        }
        
        public override void DoStepFinished()
        {
            if (stepFinished != null)
            {
                // The list has exactly one item, the metadata path, which stays empty if the
                // control has not reported one yet.
                ArrayList actionForFinish = new ArrayList();
                actionForFinish.Add(metadataPath);
                stepFinished(this, new WizardPage.StepFinishedEventArgs(actionForFinish));
            }
        }        
        
        public void LoadConnectionInfo()
        {
            try
            {
                // Only an InvalidOperationException raised while loading becomes a warning; other
                // exceptions propagate, and the dialog is disposed in every case.
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    mdataCreator.LoadFromFile(openFileDlg.FileName);
                    mdataCreator.Refresh();
                }
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(this, Messages.uiConFilNotValid, Messages.uiWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                openFileDlg.Dispose();
            }
        }

        public void SaveConnectionInfo()
        {
            try
            {
                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    mdataCreator.SaveToFile(saveFileDlg.FileName);
                }
            }
            finally
            {
                saveFileDlg.Dispose();
            }
        }
    }
}
