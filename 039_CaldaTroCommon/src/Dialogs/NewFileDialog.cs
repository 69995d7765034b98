/*
 * Dialog that asks for a file on disk and an internal name for it, enabling OK only while the file
 * exists and the name passes WikiFileKBObject name validation. Text changes in either box copy the
 * text into a field and rerun ValidateNames, and picking a file through the browse button can fill
 * in a generated internal name. When the constructor receives a name, that name is fixed and skips
 * validation; otherwise the internal name box is watched through a TextBoxDelay that is disposed
 * when the form closes.
 */
using System;
using System.Windows.Forms;
using Jalnora.Common.Controls.Basic;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.Exceptions;

namespace CaldaTro.Common.Dialogs
{
	public class NewFileDialog : Form
	{
		private string		m_FileName;
		private string		m_InternalName;
		private readonly bool m_NameReadonly;
		/// <summary>
		/// Cleared by SetInitialName so that picking a file no longer overwrites a name the caller
		/// supplied.
		/// </summary>
		private bool       m_CalculateDefaultName = true;
		private readonly TextBoxDelay m_Delay;

		private System.ComponentModel.IContainer components;
		private Button btnOK;
		private Button btnCancel;
		private TextBox internalNametb;
		private Label label2;
		private Button openFile;
		private TextBox fileNametb;
		private Label label1;
		private OpenFileDialog openFileDialog;

		public NewFileDialog(string internalName)
		{
			InitializeComponent();
			this.fileNametb.TextChanged += new EventHandler(FileNameTextChanged);

			// A null name leaves the internal name editable; its changes reach
			// InternalNameTextChanged through m_Delay, not through the box's own TextChanged.
			if (internalName == null)
			{
				this.m_Delay = new TextBoxDelay(this.internalNametb);
				this.m_Delay.TextChanged += new EventHandler(this.InternalNameTextChanged);
			}
			else
			{
				this.m_NameReadonly  = true;
				// No handler watches the box in this branch, so the field is set directly.
				this.m_InternalName  = internalName;
				this.internalNametb.Text     = internalName;
				this.internalNametb.ReadOnly = true;
			}

			// m_FileName is still null here, so OK starts disabled.
			this.ValidateNames();
		}

		public NewFileDialog() : this(null)
		{
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// m_Delay exists only when the name was editable.
			if (m_Delay != null)
				m_Delay.Dispose();
		}

		public string FileName
		{
			get { return m_FileName.Trim(); }
		}

		public void SetInitialName(string name)
		{
			m_CalculateDefaultName = false;
			m_InternalName = name;
			this.internalNametb.Text = m_InternalName;
		}

		public string InternalName
		{
			get { return m_InternalName.Trim(); }
		}

		#region #region event handlers

		private void InternalNameTextChanged(object sender, EventArgs e)
		{
			this.m_InternalName = this.internalNametb.Text;
			this.ValidateNames();
		}

		private void FileNameTextChanged(object sender, EventArgs e)
		{
			this.m_FileName = this.fileNametb.Text;
			this.ValidateNames();
		}

		private void OpenFileClick(object sender, EventArgs e)
		{
			try
			{
				if (this.openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.fileNametb.Text = this.openFileDialog.FileName;
					if (!this.m_NameReadonly)
					{
						if (m_CalculateDefaultName)
							this.internalNametb.Text = CalculateDefaultName(this.fileNametb.Text);						
					}
				}
			}
			finally
			{
				this.openFileDialog.Dispose();
			}
			this.ValidateNames();
		}

		#endregion #region

		#region private methods

		private void ValidateNames()
		{
			this.btnOK.Enabled = !String.IsNullOrEmpty(this.m_FileName) && System.IO.File.Exists(this.m_FileName) && ValidNewFileName(this.m_InternalName);
		}
		private bool ValidNewFileName(string fileName)
		{
			if (this.m_NameReadonly)
				return true;
			if (String.IsNullOrEmpty(fileName))
				return false;
			WikiFileKBObject file = Jalnora.Architecture.Common.Objects.KBObject.Create<WikiFileKBObject>(UIServices.KB.CurrentModel);
			file.Name = fileName;
			try
			{
				file.ValidateName();
			}
			catch (EntityInvalidNameException)
			{
				return false;
			}
			return true;
		}

		private static string CalculateDefaultName(string name)
		{		
			// For "my report.v1.pdf" the base is "my_report.v1" and the extension ".pdf", so the
			// first candidate is "my_report_v1_pdf"; if that is taken the next is
			// "my_report_v102_pdf", since seq is incremented before use and numbering starts at
			// 02.
			string fileName = System.IO.Path.GetFileNameWithoutExtension(name).Replace(' ', '_');
			string exte = System.IO.Path.GetExtension(name);
			string res = (fileName + exte).Replace(".", "_");
			string strFormat = (fileName + "{0:d2}" + exte).Replace(".", "_");
			int seq = 1;
			while (Exists(res))
			{
				res = String.Format(strFormat, ++seq);
			}
			return res;
		}

		private static bool Exists(string name)
		{
			// Looks the candidate up by qualified name in the current model's default module.
			return UIServices.KB.CurrentModel.GetObjects<WikiFileKBObject>().Exists(new QualifiedName(UIServices.KB.DefaultModule, name));
		}

		#endregion #region

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFileDialog));
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.internalNametb = new TextBox();
			this.label2 = new Label();
			this.openFile = new Button();
			this.fileNametb = new TextBox();
			this.label1 = new Label();
			this.openFileDialog = new OpenFileDialog();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// internalNametb
			// 
			resources.ApplyResources(this.internalNametb, "internalNametb");
			this.internalNametb.Name = "internalNametb";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// openFile
			// 
			resources.ApplyResources(this.openFile, "openFile");
			this.openFile.Name = "openFile";
			this.openFile.UseVisualStyleBackColor = true;
			this.openFile.Click += new EventHandler(this.OpenFileClick);
			// 
			// fileNametb
			// 
			resources.ApplyResources(this.fileNametb, "fileNametb");
			this.fileNametb.Name = "fileNametb";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// NewFileDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.internalNametb);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.openFile);
			this.Controls.Add(this.fileNametb);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewFileDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
