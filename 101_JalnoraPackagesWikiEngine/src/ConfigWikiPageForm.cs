/*
 * Runs a five-page wizard that links a documentation part to a page on a wiki server: pick a
 * server, choose import, create or export, pick or name a page, then confirm. The WizardPage
 * property must be set first, because it builds the default page name and loads the servers. The
 * Back and Next handlers rewrite SelectedIndex to skip pages, and entering a page refreshes the
 * buttons. Finish inserts the page and records its id, server and version on the part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Wiki.Services;
using Crownwood.Magic.Controls;
using TabPage = Crownwood.Magic.Controls.TabPage;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.WikiEngine.Resources;
using Jalnora.Common.Controls.Basic;

namespace Jalnora.Packages.WikiEngine
{
	public class ConfigWikiPageForm : Form
	{
		private DocumentationPart m_part;

		string m_kbName;
		string m_pageName;

		/// <summary>
		/// Server picked on page 0; it stays null until SelectedServerChanged fires.
		/// </summary>
		WikiPropsControl.ServerItem m_item;

		public ConfigWikiPageForm()
		{
			InitializeComponent();

			servers.SelectedServerChanged += new WikiPropsControl.OnSelectedServerChanged(servers_SelectedServerChanged);
			wizardControl1.WizardPageEnter += new WizardControl.WizardPageHandler(wizardControl1_WizardPageEnter);
			wizardControl1.CancelClick += new System.EventHandler(this.wizardControl1_CancelClick);
			wizardControl1.NextClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_NextClick);
			wizardControl1.BackClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_BackClick);
			wizardControl1.FinishClick += new System.EventHandler(this.wizardControl1_FinishClick);
			


			// Finish stays off until page entry reaches the summary at index 4.
			wizardControl1.FinishButton.Enabled = false;
		}

		#region Events

		private void wizardControl1_FinishClick(object sender, EventArgs e)
		{
			// Anything other than import or create counts as export, which inserts with Override
			// set.
			if (radioButton1.Checked)
				DoImport();
			else if (radioButton2.Checked)
				DoCreate();
			else
				DoExport();

		}

		private void DoCreate()
		{
			InsertPage(false);
		}

		/// <summary>
		/// Inserts a page named PageName with the part's editable content. A page id other than -1
		/// puts the id and server name on the part and fetches the current version. Only a version
		/// id other than -1 is stored, and only then are the servers flushed and the dialog closed
		/// with OK. If the version lookup fails, the id and server name stay set and the dialog
		/// stays open.
		/// </summary>
		private void InsertPage(bool @override)
		{
			GxWikiPage newPage = new GxWikiPage();
			newPage.PageName = PageName;
			newPage.Override = @override;
			newPage.PageContent = m_part.Page.EditableContent;

			IStatus[] wss;
			int pageId = GxWikiServices.Instance.InsertPage(m_item.Server, newPage, out wss);

			if (pageId != -1)
			{
				m_part.SetPropertyValue("ExternalPageId", pageId);
				m_part.SetPropertyValue("ExternalWikiServerName", m_item.Server.Name);

				DateTime d;
				string user;
				int versionId = GxWikiServices.Instance.GetCurrentVersion(m_item.Server, pageId, out d, out user, out wss);

				if (versionId != -1)
				{
					m_part.SetPropertyValue("ExternalLastVersionId", versionId);
					this.servers.Flush();

					DialogResult = DialogResult.OK;
				}
			}
		}

		private void DoExport()
		{
			InsertPage(true);
		}

		private void DoImport()
		{

		}

		/// <summary>
		/// From the name page (3) this goes back to the list (2), and from the summary (4) back to
		/// 3 unless create is chosen. The first rewrite moves off 3 before the second test runs.
		/// </summary>
		private void wizardControl1_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (wizardControl1.SelectedIndex == 3)
				wizardControl1.SelectedIndex = 2;
			if (wizardControl1.SelectedIndex == 4 && !radioButton2.Checked)
				wizardControl1.SelectedIndex = 3;
		}

		/// <summary>
		/// On the name page (3) the name is checked on the server, and on the list (2) the index
		/// jumps to the summary (4). The last test still runs afterwards and sets 2 from the action
		/// page (1) when create is chosen.
		/// </summary>
		private void wizardControl1_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (wizardControl1.SelectedIndex == 3)
			{
				CheckIfExist();
			}

			else if (wizardControl1.SelectedIndex == 2)
				wizardControl1.SelectedIndex = 4;
			if (wizardControl1.SelectedIndex == 1 && radioButton2.Checked)
				wizardControl1.SelectedIndex = 2;

		}

		private void wizardControl1_CancelClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// Next on the action page (1) needs a server with no error; entering the list (2) reloads
		/// the names, and entering the summary (4) fills its labels.
		/// </summary>
		private void wizardControl1_WizardPageEnter(WizardPage wp, WizardControl wc)
		{
			wizardControl1.FinishButton.Enabled = wizardControl1.SelectedIndex == 4;
			if (wizardControl1.SelectedIndex == 1)
			{
				if (m_item != null && m_item.Error == ErrorCode.NONE)
					wizardControl1.NextButton.Enabled = true;
				else
					wizardControl1.NextButton.Enabled = false;
			}

			if (wizardControl1.SelectedIndex == 2)
			{
				LoadPages();
			}

			if (wizardControl1.SelectedIndex == 3)
			{
				wizardControl1.NextButton.Enabled = true;
			}

			if (wizardControl1.SelectedIndex == 4)
			{
				SetFinishLabels();
			}

		}

		/// <summary>
		/// Shows the loading state, with the filter and Next off and the list cleared, then fetches
		/// on a worker thread so the form stays responsive; EnableFilter ends that state.
		/// </summary>
		private void LoadPages()
		{
			tbFilterPageName.Enabled = false;
			pictureBox1.Visible = true;
			wizardControl1.NextButton.Enabled = false;
			listBox1.Items.Clear();
			
			ThreadStart t = new ThreadStart(LoadPagesInBG);
			
			new Thread(t) { Name = "ConfigWikiPageForm" }.Start();
		}

		/// <summary>
		/// Runs on the worker thread. The names are added once if any status has ErrCode NONE,
		/// otherwise the list stays empty; the filter comes back either way.
		/// </summary>
		private void LoadPagesInBG()
		{
			IStatus[] wss;
			var pageNames = GxWikiServices.Instance.GetByPartialName(m_item.Server, tbFilterPageName.Text, 0, 50, out wss);
			foreach (var ws in wss)
				if (ws.ErrCode == (int)ErrorCode.NONE)
				{
					LoadPagesToList(pageNames);
					break;
				}
			EnableFilter();
			
		}

		/// <summary>
		/// Does nothing when PageName is empty. A status with ErrCode -1 reports a server access
		/// error; otherwise, a first status with any code but 4 reports the name as already taken.
		/// Either error sends the wizard back to the list (2).
		/// </summary>
		private void CheckIfExist()
		{
			if (!string.IsNullOrEmpty(PageName))
			{
				IStatus[] wss;
				GxWikiServices.Instance.GetPageId(m_item.Server, PageName, out wss);
				bool go_back = false;
				foreach (var ws in wss)
				{
					if (ws.ErrCode == -1)
					{
						StandardMessageBox.Error(Strings.FormatErrorAccessingServer_0(m_item.Server.Name));
						wizardControl1.SelectedIndex = 2;
						go_back = true;
						break;

					}
				}
				if (!go_back && wss[0].ErrCode != 4)
				{
					StandardMessageBox.Error(Strings.FormatPage_0_AlreadyExistInServer_1(PageName, m_item.Server.Name));
					wizardControl1.SelectedIndex = 2;
				}

			}
		}

		public delegate void LoadPagesDelegate(Jalnora.Wiki.Services.GxWiki.GetByPartialName.PageNamesPageNamesItem[] items);
		/// <summary>
		/// Called from the worker thread; it re-invokes itself through UIServices.Environment and
		/// returns, so the list is only changed on the UI thread.
		/// </summary>
		public void LoadPagesToList(Jalnora.Wiki.Services.GxWiki.GetByPartialName.PageNamesPageNamesItem[] items)
		{
			if (Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.InvokeRequired)
			{
				Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.Invoke(new LoadPagesDelegate(LoadPagesToList), new object[] { items });
				return;
			}
			foreach (var item in items)
			{
				listBox1.Items.Add(item.PageName);
			}
		}

		/// <summary>
		/// Moves the caret to the end so typing can continue after each reload, since every filter
		/// change starts a new load.
		/// </summary>
		public void EnableFilter()
		{
			if (Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.InvokeRequired)
			{
				Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.Invoke(new MethodInvoker(EnableFilter));
				return;
			}
			tbFilterPageName.Enabled = true;
			pictureBox1.Visible = false;
			tbFilterPageName.Focus();
			tbFilterPageName.SelectionStart = tbFilterPageName.Text.Length;
			tbFilterPageName.SelectionLength = 0;
		}

		void servers_SelectedServerChanged(WikiPropsControl.ServerItem item)
		{
			m_item = item;
			if (item.Error == ErrorCode.NONE)
				wizardControl1.NextButton.Enabled = true;
			else
				wizardControl1.NextButton.Enabled = false;
		}


		/// <summary>
		/// Set while WikiPage writes the default name, so tbCreatePageName_TextChanged does not
		/// copy it back into m_pageName.
		/// </summary>
		private bool m_ignorePageLoadEvent = false;
		public string PageName
		{
			get { return m_pageName; }
			set { m_pageName = value; }
		}

		public string KBName
		{
			get { return m_kbName; }
			set { m_kbName = value; }
		}

		public DocumentationPart WikiPage
		{
			get
			{
				return m_part;
			}
			set
			{
				m_part = value;

				// KBName must be set before SetPageName, which puts it at the front of the name.
				KBName = m_part.KBObject.KB.Name;

				SetPageName();

				m_ignorePageLoadEvent = true;
				tbCreatePageName.Text = PageName;
				m_ignorePageLoadEvent = false;

				UpdateControls();
			}
		}

		/// <summary>
		/// KB Sales, prefix Trn and object Invoice give Trn_Invoice, then Sales_Trn_Invoice.
		/// </summary>
		private void SetPageName()
		{
			PageName = string.Format("{0}_{1}", m_part.KBObject.TypeDescriptor.Prefix, m_part.KBObject.Name);
			PageName = string.Format("{0}_{1}", KBName, PageName);

		}

		/// <summary>
		/// Shows the one action message that matches the Finish choice, and enables the login
		/// fields only when the server needs authentication; m_item must be set.
		/// </summary>
		private void SetFinishLabels()
		{
			lblImportMsg.Visible = false;
			lblExportMsg.Visible = false;
			lblCreateMsg.Visible = false;

			if (radioButton1.Checked)
			{
				lblAction.Text = radioButton1.Text;
				lblImportMsg.Visible = true;
			}
			else if (radioButton2.Checked)
			{
				lblAction.Text = radioButton2.Text;
				lblCreateMsg.Visible = true;
			}
			else
			{
				lblAction.Text = radioButton3.Text;
				lblExportMsg.Visible = true;
			}
			lblServer.Text = m_item.Server.Name;
			lblPageName.Text = PageName;
			gbAuthentication.Enabled = m_item.Server.AuthenticationRequired;
		}

		private void UpdateControls()
		{
			if (m_part == null)
			{
				return;
			}

			servers.LoadData();
		}
		#endregion
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			UIServices.ToolsOptions.ShowOptions("Wiki");
			UpdateControls();
		}
		private void servers_Load(object sender, EventArgs e)
		{

		}
		private void tbFilterPageName_TextChanged(object sender, EventArgs e)
		{
			LoadPages();
		}

		/// <summary>
		/// Only a single selection names the page and allows Next.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{

			if (listBox1.SelectedItems.Count == 1)
			{
				wizardControl1.NextButton.Enabled = true;
				this.PageName = listBox1.SelectedItem.ToString();
			}
			else
			{
				wizardControl1.NextButton.Enabled = false;
				this.PageName = string.Empty;
			}
		}

		private void tbCreatePageName_TextChanged(object sender, EventArgs e)
		{
			if (!m_ignorePageLoadEvent)
				m_pageName = tbCreatePageName.Text;
		}

		/// <summary>
		/// Fires on both check and uncheck, resetting PageName to the default and dropping any name
		/// picked from the list; tbCreatePageName is not updated.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			SetPageName();
		}

		private void wizardControl1_Load(object sender, EventArgs e)
		{

		}

		private void wizardPage5_PropertyChanged(TabPage page, TabPage.Property prop, object oldValue)
		{

		}

		#region Windows Form Designer generated code - ConfigWikiPage
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigWikiPageForm));
			this.wizardControl1 = new Crownwood.Magic.Controls.WizardControl();
			this.wizardPage1 = new Crownwood.Magic.Controls.WizardPage();
			this.wizardPage2 = new Crownwood.Magic.Controls.WizardPage();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.wizardPage3 = new Crownwood.Magic.Controls.WizardPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tbFilterPageName = new System.Windows.Forms.TextBox();
			this.wizardPage4 = new Crownwood.Magic.Controls.WizardPage();
			this.tbCreatePageName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.wizardPage5 = new Crownwood.Magic.Controls.WizardPage();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblPageName = new System.Windows.Forms.Label();
			this.lblCreateMsg = new System.Windows.Forms.Label();
			this.lblImportMsg = new System.Windows.Forms.Label();
			this.lblExportMsg = new System.Windows.Forms.Label();
			this.servers = new Jalnora.Packages.WikiEngine.WikiPropsControl();
			this.gbAuthentication = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbLogin = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.wizardPage1.SuspendLayout();
			this.wizardPage2.SuspendLayout();
			this.wizardPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.wizardPage4.SuspendLayout();
			this.wizardPage5.SuspendLayout();
			this.gbAuthentication.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			resources.ApplyResources(this.wizardControl1, "wizardControl1");
			this.wizardControl1.Name = "wizardControl1";
			this.wizardControl1.SelectedIndex = 4;
			this.wizardControl1.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5});
			this.wizardControl1.Load += new System.EventHandler(this.wizardControl1_Load);
			// 
			// wizardPage1
			// 
			resources.ApplyResources(this.wizardPage1, "wizardPage1");
			this.wizardPage1.ColorTab = System.Drawing.Color.White;
			this.wizardPage1.Controls.Add(this.servers);
			this.wizardPage1.FullPage = false;
			this.wizardPage1.Name = "wizardPage1";
			this.wizardPage1.Selected = false;
			// 
			// wizardPage2
			// 
			resources.ApplyResources(this.wizardPage2, "wizardPage2");
			this.wizardPage2.ColorTab = System.Drawing.Color.White;
			this.wizardPage2.Controls.Add(this.label1);
			this.wizardPage2.Controls.Add(this.radioButton3);
			this.wizardPage2.Controls.Add(this.label4);
			this.wizardPage2.Controls.Add(this.label2);
			this.wizardPage2.Controls.Add(this.radioButton2);
			this.wizardPage2.Controls.Add(this.radioButton1);
			this.wizardPage2.FullPage = false;
			this.wizardPage2.Name = "wizardPage2";
			this.wizardPage2.Selected = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioButton3
			// 
			resources.ApplyResources(this.radioButton3, "radioButton3");
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.Checked = true;
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabStop = true;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// wizardPage3
			// 
			resources.ApplyResources(this.wizardPage3, "wizardPage3");
			this.wizardPage3.ColorTab = System.Drawing.Color.White;
			this.wizardPage3.Controls.Add(this.label6);
			this.wizardPage3.Controls.Add(this.pictureBox1);
			this.wizardPage3.Controls.Add(this.label3);
			this.wizardPage3.Controls.Add(this.listBox1);
			this.wizardPage3.Controls.Add(this.tbFilterPageName);
			this.wizardPage3.FullPage = false;
			this.wizardPage3.Name = "wizardPage3";
			this.wizardPage3.Selected = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.Image = global::Jalnora.Packages.WikiEngine.Properties.Resources.loader2;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			resources.ApplyResources(this.listBox1, "listBox1");
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// tbFilterPageName
			// 
			resources.ApplyResources(this.tbFilterPageName, "tbFilterPageName");
			this.tbFilterPageName.Name = "tbFilterPageName";
			this.tbFilterPageName.TextChanged += new System.EventHandler(this.tbFilterPageName_TextChanged);
			// 
			// wizardPage4
			// 
			resources.ApplyResources(this.wizardPage4, "wizardPage4");
			this.wizardPage4.ColorTab = System.Drawing.Color.White;
			this.wizardPage4.Controls.Add(this.tbCreatePageName);
			this.wizardPage4.Controls.Add(this.label5);
			this.wizardPage4.FullPage = false;
			this.wizardPage4.Name = "wizardPage4";
			this.wizardPage4.Selected = false;
			// 
			// tbCreatePageName
			// 
			resources.ApplyResources(this.tbCreatePageName, "tbCreatePageName");
			this.tbCreatePageName.Name = "tbCreatePageName";
			this.tbCreatePageName.TextChanged += new System.EventHandler(this.tbCreatePageName_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// wizardPage5
			// 
			resources.ApplyResources(this.wizardPage5, "wizardPage5");
			this.wizardPage5.ColorTab = System.Drawing.Color.White;
			this.wizardPage5.Controls.Add(this.gbAuthentication);
			this.wizardPage5.Controls.Add(this.lblExportMsg);
			this.wizardPage5.Controls.Add(this.lblImportMsg);
			this.wizardPage5.Controls.Add(this.lblCreateMsg);
			this.wizardPage5.Controls.Add(this.lblPageName);
			this.wizardPage5.Controls.Add(this.lblServer);
			this.wizardPage5.Controls.Add(this.lblAction);
			this.wizardPage5.Controls.Add(this.label9);
			this.wizardPage5.Controls.Add(this.label8);
			this.wizardPage5.Controls.Add(this.label7);
			this.wizardPage5.FullPage = false;
			this.wizardPage5.Name = "wizardPage5";
			this.wizardPage5.PropertyChanged += new Crownwood.Magic.Controls.TabPage.PropChangeHandler(this.wizardPage5_PropertyChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// lblAction
			// 
			resources.ApplyResources(this.lblAction, "lblAction");
			this.lblAction.Name = "lblAction";
			// 
			// lblServer
			// 
			resources.ApplyResources(this.lblServer, "lblServer");
			this.lblServer.Name = "lblServer";
			// 
			// lblPageName
			// 
			resources.ApplyResources(this.lblPageName, "lblPageName");
			this.lblPageName.Name = "lblPageName";
			// 
			// lblCreateMsg
			// 
			resources.ApplyResources(this.lblCreateMsg, "lblCreateMsg");
			this.lblCreateMsg.Name = "lblCreateMsg";
			// 
			// lblImportMsg
			// 
			resources.ApplyResources(this.lblImportMsg, "lblImportMsg");
			this.lblImportMsg.Name = "lblImportMsg";
			// 
			// lblExportMsg
			// 
			resources.ApplyResources(this.lblExportMsg, "lblExportMsg");
			this.lblExportMsg.Name = "lblExportMsg";
			// 
			// servers
			// 
			resources.ApplyResources(this.servers, "servers");
			this.servers.Name = "servers";
			this.servers.Load += new System.EventHandler(this.servers_Load);
			// 
			// gbAuthentication
			// 
			this.gbAuthentication.Controls.Add(this.tbPassword);
			this.gbAuthentication.Controls.Add(this.tbLogin);
			this.gbAuthentication.Controls.Add(this.label11);
			this.gbAuthentication.Controls.Add(this.label10);
			resources.ApplyResources(this.gbAuthentication, "gbAuthentication");
			this.gbAuthentication.Name = "gbAuthentication";
			this.gbAuthentication.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// tbLogin
			// 
			resources.ApplyResources(this.tbLogin, "tbLogin");
			this.tbLogin.Name = "tbLogin";
			// 
			// tbPassword
			// 
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.UseSystemPasswordChar = true;
			// 
			// ConfigWikiPageForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigWikiPageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.wizardPage1.ResumeLayout(false);
			this.wizardPage2.ResumeLayout(false);
			this.wizardPage2.PerformLayout();
			this.wizardPage3.ResumeLayout(false);
			this.wizardPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.wizardPage4.ResumeLayout(false);
			this.wizardPage4.PerformLayout();
			this.wizardPage5.ResumeLayout(false);
			this.wizardPage5.PerformLayout();
			this.gbAuthentication.ResumeLayout(false);
			this.gbAuthentication.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Pages by index 0 to 4: server, action, page list, new name, summary.
		/// </summary>
		private WizardControl wizardControl1;
		private WizardPage wizardPage1;
		private WizardPage wizardPage2;
		private WizardPage wizardPage3;
		private WikiPropsControl servers;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private TextBox tbFilterPageName;
		private ListBox listBox1;
		private Label label3;
		private PictureBox pictureBox1;
		private WizardPage wizardPage4;
		private Label label1;
		private RadioButton radioButton3;
		private Label label4;
		private Label label2;
		private TextBox tbCreatePageName;
		private Label label5;
		private WizardPage wizardPage5;
		private Label label6;
		private Label label8;
		private Label label7;
		private Label label9;
		private Label lblPageName;
		private Label lblServer;
		private Label lblAction;
		private Label lblExportMsg;
		private Label lblImportMsg;
		private Label lblCreateMsg;
		private GroupBox gbAuthentication;
		private TextBox tbPassword;
		private TextBox tbLogin;
		private Label label11;
		private Label label10;
	}
}
