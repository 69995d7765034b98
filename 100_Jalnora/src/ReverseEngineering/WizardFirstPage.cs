/*
 * A wizard page on which the user picks one data source: a new connection, a saved connection
 * file, or a metadata file, plus an optional knowledge-base folder. The constructor prefills the
 * path boxes from passed parameters or from the last entry of each recent-files list.
 * EnableDisableControls keeps each radio pair exclusive, sets which controls are enabled and
 * records the choice in selectedOption (1 new, 2 saved, 3 metadata). FinishStep validates the
 * chosen path, stores it and calls DoStepFinished, which sends a five-item list to stepFinished.
 * When a metadata path was passed in, Load raises that event at once so the page is skipped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Jalnora.ReverseEngineering;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Wizard;

namespace Jalnora.ReverseEngineering
{
	public class WizardFirstPage : WizardPage
	{
		#region Private members
		/// <summary>
		/// metadataPath, connPath and kbPath hold the constructor values until FinishStep clears
		/// them and refills only the chosen ones.
		/// </summary>
		private string metadataPath;
		/// <summary>
		/// Set when the metadata path came from the constructor; Load then finishes the step
		/// without user input.
		/// </summary>
		private bool mdataPathByParm;
		private string connPath;
		private string kbPath;
		/// <summary>
		/// Set when the KB path came from the constructor; EnableDisableControls then locks the KB
		/// controls.
		/// </summary>
		private bool kbPathByParm;
		/// <summary>
		/// 1 = new connection, 2 = saved connection file, 3 = metadata file, as set by
		/// UpdateSelectedOption.
		/// </summary>
		private int selectedOption;
		private System.Windows.Forms.TextBox MdataPathTxt;
		private System.Windows.Forms.TextBox KBPathTxt;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkKB;
		private System.Windows.Forms.RadioButton radioMetadata;
		private System.Windows.Forms.RadioButton radioConnection;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.Misc.UltraButton MdataBrowseBtn;
		private Infragistics.Win.Misc.UltraButton KBBrowseBtn;
		private Infragistics.Win.Misc.UltraButton ConnBrowseBtn;
		private System.Windows.Forms.TextBox ConnPathTxt;
		private System.Windows.Forms.RadioButton radioSavedConn;
		private System.Windows.Forms.RadioButton radioNewConn;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		#endregion Private members
		#region Constructors
		public WizardFirstPage(string mdataPath, string gxKBPath)
		{
			this.metadataPath = mdataPath;
			this.connPath = "";
			this.kbPath = gxKBPath;
			// Starts at 1 to match radioNewConn and radioConnection, which the designer code
			// checks.
			this.selectedOption = 1;
			this.Load += new System.EventHandler(WizardFirstPage_Load);

            this.folderBrowserDlg.Description = "Select the " + Core.Util.ProductData.Project + " path";
            checkKB.Text = "Connect to " + Core.Util.ProductData.Project;

			this.bannerTitle = Jalnora.Packages.ReverseEngineering.Resources.Messages.uifstpgtit;
			this.bannerSubTitle = Jalnora.Packages.ReverseEngineering.Resources.Messages.uifstpgstit2;

			//retrieve the last pathgx loaded
			this.kbPathByParm = false;
			// The last list entry is used; for example, with three recent KBs the entry at index 2
			// is shown.
			int cantrec = DVGSystemClass.Instance.FilesManager.RecentKBases.Count;
			if (!kbPath.Equals(""))
			{
				this.kbPathByParm = true;
                this.KBPathTxt.Text = kbPath;
			}
			else if (cantrec > 0)
                this.KBPathTxt.Text = DVGSystemClass.Instance.FilesManager.RecentKBases[cantrec - 1].ToString();

			//retrieve the last metadata path if there is any
			this.mdataPathByParm = false;
            int cant = DVGSystemClass.Instance.FilesManager.RecentMetadatas.Count;
			if (!metadataPath.Equals(""))
			{
				this.mdataPathByParm = true;
				// Checking this raises CheckedChanged, which runs EnableDisableControls and sets
				// selectedOption to 3 before Load fires.
				this.radioMetadata.Checked = true;
				this.MdataPathTxt.Text = metadataPath;
			}
			else if (cant > 0)
                this.MdataPathTxt.Text = DVGSystemClass.Instance.FilesManager.RecentMetadatas[cant - 1].ToString();

			//retrieve the last connection path if there is any
            int cantc = DVGSystemClass.Instance.FilesManager.RecentConnections.Count;
			if (cantc > 0)
                this.ConnPathTxt.Text = DVGSystemClass.Instance.FilesManager.RecentConnections[cantc - 1].ToString();

			// Without passed paths this call is skipped, and the control states come from the
			// designer code until a check box or radio button changes.
			if (kbPathByParm || mdataPathByParm)
				EnableDisableControls();
		}
		public override void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardFirstPage));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.KBBrowseBtn = new Infragistics.Win.Misc.UltraButton();
			this.KBPathTxt = new System.Windows.Forms.TextBox();
			this.checkKB = new System.Windows.Forms.CheckBox();
			this.radioConnection = new System.Windows.Forms.RadioButton();
			this.MdataPathTxt = new System.Windows.Forms.TextBox();
			this.radioMetadata = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ConnPathTxt = new System.Windows.Forms.TextBox();
			this.radioSavedConn = new System.Windows.Forms.RadioButton();
			this.radioNewConn = new System.Windows.Forms.RadioButton();
			this.ConnBrowseBtn = new Infragistics.Win.Misc.UltraButton();
			this.MdataBrowseBtn = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.KBBrowseBtn);
			this.groupBox1.Controls.Add(this.KBPathTxt);
			this.groupBox1.Controls.Add(this.checkKB);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// KBBrowseBtn
			// 
			resources.ApplyResources(this.KBBrowseBtn, "KBBrowseBtn");
			this.KBBrowseBtn.Name = "KBBrowseBtn";
			this.KBBrowseBtn.Click += new System.EventHandler(this.KBBrowseBtn_Click);
			// 
			// KBPathTxt
			// 
			resources.ApplyResources(this.KBPathTxt, "KBPathTxt");
			this.KBPathTxt.Name = "KBPathTxt";
			// 
			// checkKB
			// 
			resources.ApplyResources(this.checkKB, "checkKB");
			this.checkKB.Name = "checkKB";
			this.checkKB.CheckedChanged += new System.EventHandler(this.Control_Click);
			// 
			// radioConnection
			// 
			this.radioConnection.Checked = true;
			resources.ApplyResources(this.radioConnection, "radioConnection");
			this.radioConnection.Name = "radioConnection";
			this.radioConnection.TabStop = true;
			this.radioConnection.CheckedChanged += new System.EventHandler(this.Control_Click);
			// 
			// MdataPathTxt
			// 
			resources.ApplyResources(this.MdataPathTxt, "MdataPathTxt");
			this.MdataPathTxt.Name = "MdataPathTxt";
			// 
			// radioMetadata
			// 
			resources.ApplyResources(this.radioMetadata, "radioMetadata");
			this.radioMetadata.Name = "radioMetadata";
			this.radioMetadata.CheckedChanged += new System.EventHandler(this.Control_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// openFileDlg
			// 
			resources.ApplyResources(this.openFileDlg, "openFileDlg");
			this.openFileDlg.RestoreDirectory = true;
			// 
			// folderBrowserDlg
			// 
			this.folderBrowserDlg.ShowNewFolderButton = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.MdataBrowseBtn);
			this.groupBox2.Controls.Add(this.MdataPathTxt);
			this.groupBox2.Controls.Add(this.radioConnection);
			this.groupBox2.Controls.Add(this.radioMetadata);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ConnPathTxt);
			this.groupBox3.Controls.Add(this.radioSavedConn);
			this.groupBox3.Controls.Add(this.radioNewConn);
			this.groupBox3.Controls.Add(this.ConnBrowseBtn);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// ConnPathTxt
			// 
			resources.ApplyResources(this.ConnPathTxt, "ConnPathTxt");
			this.ConnPathTxt.Name = "ConnPathTxt";
			// 
			// radioSavedConn
			// 
			resources.ApplyResources(this.radioSavedConn, "radioSavedConn");
			this.radioSavedConn.Name = "radioSavedConn";
			this.radioSavedConn.CheckedChanged += new System.EventHandler(this.Control_Click);
			// 
			// radioNewConn
			// 
			this.radioNewConn.Checked = true;
			resources.ApplyResources(this.radioNewConn, "radioNewConn");
			this.radioNewConn.Name = "radioNewConn";
			this.radioNewConn.TabStop = true;
			this.radioNewConn.CheckedChanged += new System.EventHandler(this.Control_Click);
			// 
			// ConnBrowseBtn
			// 
			resources.ApplyResources(this.ConnBrowseBtn, "ConnBrowseBtn");
			this.ConnBrowseBtn.Name = "ConnBrowseBtn";
			this.ConnBrowseBtn.Click += new System.EventHandler(this.ConnBrowseBtn_Click);
			// 
			// MdataBrowseBtn
			// 
			resources.ApplyResources(this.MdataBrowseBtn, "MdataBrowseBtn");
			this.MdataBrowseBtn.Name = "MdataBrowseBtn";
			this.MdataBrowseBtn.Click += new System.EventHandler(this.MdataBrowseBtn_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// WizardFirstPage
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "WizardFirstPage";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Constructors
		#region Methods
		/// <summary>
		/// Any failed check shows a message and returns without raising stepFinished, so the wizard
		/// stays on this page. The stored KB path is the untrimmed text, even though the emptiness
		/// test trims it.
		/// </summary>
		public override void FinishStep()
		{
			this.metadataPath = "";
			this.connPath = "";
			this.kbPath = "";

			if (checkKB.Checked)
			{
				if (KBPathTxt.Text.Trim().Equals(""))
				{
					string msg = Core.Util.ProductData.Project + " " + "Path is empty"; 
                    MessageBox.Show(this, msg,
						 Jalnora.Packages.ReverseEngineering.Resources.Messages.uiWarning,
						 MessageBoxButtons.OK,
						 MessageBoxIcon.Warning);
					return;
				}
				else
					this.kbPath = KBPathTxt.Text;
			}

			// The Enabled tests matter because the new and saved radios stay checked but disabled
			// while the metadata option is chosen. Branch order gives new connection first, then
			// saved connection, then metadata.
			if (this.radioNewConn.Checked && this.radioNewConn.Enabled)
			{
				DoStepFinished();
				return;
			}
			else if (this.radioSavedConn.Checked && this.radioSavedConn.Enabled)
			{
				// File.Exists returns false for an empty path, so an empty box also shows the
				// error.
				if (!System.IO.File.Exists(this.ConnPathTxt.Text))
				{
					MessageBox.Show(this, 
						 Jalnora.Packages.ReverseEngineering.Resources.Messages.uiConFilNotExist,
						 Jalnora.Packages.ReverseEngineering.Resources.Messages.uiError,
						 MessageBoxButtons.OK,
						 MessageBoxIcon.Error);
					return;
				}
				this.connPath = this.ConnPathTxt.Text;
				DoStepFinished();
				return;
			}
			else if (this.radioMetadata.Checked)
			{
				if (!System.IO.File.Exists(this.MdataPathTxt.Text))
				{
					MessageBox.Show(this, 
						 Jalnora.Packages.ReverseEngineering.Resources.Messages.uiMetFilNotExist,
						 Jalnora.Packages.ReverseEngineering.Resources.Messages.uiError,
						 MessageBoxButtons.OK,
						 MessageBoxIcon.Error);
					return;
				}
				this.metadataPath = this.MdataPathTxt.Text;
				DoStepFinished();
			}
		}
		/// <summary>
		/// Items are ordered as selectedOption, KB checked, metadata path, connection path, KB
		/// path. For example, a saved file "C:\a.conn" with KB unchecked gives 2, false, "",
		/// "C:\a.conn", "".
		/// </summary>
		public override void DoStepFinished()
		{
			if (this.stepFinished != null)
			{
				ArrayList eventData = new ArrayList();
				eventData.Add(this.selectedOption);
				eventData.Add(this.checkKB.Checked);
				eventData.Add(this.metadataPath);
				eventData.Add(this.connPath);
				eventData.Add(this.kbPath);
				stepFinished(this, new StepFinishedEventArgs(eventData));
			}
		}
		#endregion Methods
		#region Control events
		private void Control_Click(object sender, System.EventArgs e)
		{
			EnableDisableControls();
		}
		private void EnableDisableControls()
		{
			//if the knowledge base path was set by parameters, its controls are locked
			if (this.kbPathByParm)
			{
				checkKB.Checked = true;
				checkKB.Enabled = false;
				KBPathTxt.Enabled = false;
				KBBrowseBtn.Enabled = false;
			}

			//we have to make sure only one radiobutton of each group is checked
			this.radioConnection.Checked = !this.radioMetadata.Checked;
			this.radioMetadata.Checked = !this.radioConnection.Checked;
			this.radioNewConn.Checked = !this.radioSavedConn.Checked;
			this.radioSavedConn.Checked = !this.radioNewConn.Checked;
			
			//enable/disable new/saved connection controls
			this.radioNewConn.Enabled = this.radioConnection.Checked;
			this.radioSavedConn.Enabled = this.radioConnection.Checked;

			//enable/disable metadata controls
			this.MdataPathTxt.Enabled = this.radioMetadata.Checked;
			this.MdataBrowseBtn.Enabled = this.radioMetadata.Checked;

			//enable/disable KB controls
			if (!this.kbPathByParm)
			{
				this.KBPathTxt.Enabled = this.checkKB.Checked;
				this.KBBrowseBtn.Enabled = this.checkKB.Checked;
			}

			//enable/disable saved connection controls
			this.ConnPathTxt.Enabled = this.radioSavedConn.Checked && this.radioSavedConn.Enabled;
			this.ConnBrowseBtn.Enabled = this.radioSavedConn.Checked && this.radioSavedConn.Enabled;
			UpdateSelectedOption();
		}
		/// <summary>
		/// Later tests override earlier ones, so a checked metadata radio always yields 3. If no
		/// test matches, the previous value stays.
		/// </summary>
		private void UpdateSelectedOption()
		{
			if (this.radioNewConn.Checked && this.radioNewConn.Enabled)
				this.selectedOption = 1;

			if (this.radioSavedConn.Checked && this.radioSavedConn.Enabled)
				this.selectedOption = 2;

			if (this.radioMetadata.Checked)
				this.selectedOption = 3;
		}
		#region Browse buttons events
		//opens a dialog that allows user to select a metadata path 
		private void MdataBrowseBtn_Click(object sender, System.EventArgs e)
		{
			this.openFileDlg.Title = "Open metadata file";
			string actualDir = this.MdataPathTxt.Text;
			// An empty box keeps the dialog's previous InitialDirectory. Otherwise the text up to
			// the last backslash is used, for example "C:\data\m.xml" gives "C:\data", and text
			// without a backslash falls back to DVGPath.
			if (!actualDir.Equals(""))
			{
				int index = actualDir.LastIndexOf("\\");
				if (index != -1)
					openFileDlg.InitialDirectory = actualDir.Substring(0, index);
				else
                    openFileDlg.InitialDirectory = DVGSystemClass.Instance.FilesManager.DVGPath;
			}
			if (openFileDlg.ShowDialog() == DialogResult.OK)
			{
				MdataPathTxt.Text = openFileDlg.FileName;
			}
		}
		//opens a dialog that allows user to select a directory
		private void KBBrowseBtn_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves the current text unchanged.
			if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
			{
				KBPathTxt.Text = folderBrowserDlg.SelectedPath;
			}
		}
		//opens a dialog that allows user to select a saved connection path
		private void ConnBrowseBtn_Click(object sender, System.EventArgs e)
		{
			// The same OpenFileDialog also serves the metadata button, so the title is set again
			// on each click.
			this.openFileDlg.Title = "Open connection file";
			string actualDir = this.ConnPathTxt.Text;
			if (!actualDir.Equals(""))
			{
				int index = actualDir.LastIndexOf("\\");
				if (index != -1)
					this.openFileDlg.InitialDirectory = actualDir.Substring(0, index);
				else
                    this.openFileDlg.InitialDirectory = DVGSystemClass.Instance.FilesManager.DVGPath;
			}
			if (openFileDlg.ShowDialog() == DialogResult.OK)
				ConnPathTxt.Text = openFileDlg.FileName;
		}
		#endregion Browse buttons events
		#endregion Control events
		#region Private methods
		private void WizardFirstPage_Load(object sender, System.EventArgs e)
		{
			//if metadata path is by parameters, we continue with next page
			if (mdataPathByParm)
				DoStepFinished();
		}
		#endregion Private methods
	}
}
