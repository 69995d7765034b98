/*
 * Dialog that asks for an image file on disk and a name for a new Image object, showing a preview
 * of the chosen file. Both text boxes copy their text into the FileName and ImageName properties
 * and rerun ValidateNames, which enables OK only when the file exists and the name is non-empty,
 * unused and valid. Browsing for a file fills in a generated unique name unless the constructor
 * fixed the name, in which case Exists always reports false so the fixed name is not rejected as
 * taken.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Common.Exceptions;

namespace CaldaTro.Common.Dialogs
{
	public class NewImageDialog : Form
	{
		private readonly bool m_NameReadonly;

		private System.ComponentModel.IContainer components;
		private Label label1;
		private TextBox fileNametb;
		private Button openFile;
		private Label label2;
		private TextBox imageNametb;
		private Button btnCancel;
		private Button btnOK;
		private OpenFileDialog openFileDialog;
		private PictureBox previewPB;
		private CheckBox checkBox1;

		/// <summary>
		/// Chains to the parameterless constructor first so the TextChanged handlers are attached;
		/// setting the box text then sets ImageName through ImageNametbTextChanged.
		/// </summary>
		public NewImageDialog(string imageName):this()
		{
			this.m_NameReadonly  = true;
			this.imageNametb.Text     = imageName;
			this.imageNametb.ReadOnly = true;
			this.ValidateNames();
		}

		public NewImageDialog()
		{
			InitializeComponent();
			this.fileNametb.TextChanged += new EventHandler(FileNametbTextChanged);
			this.imageNametb.TextChanged += new EventHandler(ImageNametbTextChanged);
			// Checking the box raises CheckedChanged, so the preview starts stretched.
			this.checkBox1.Checked = true;
			this.ValidateNames();
		}

		private void ImageNametbTextChanged(object sender, EventArgs e)
		{
			ImageName = this.imageNametb.Text;
			ValidateNames();
		}

		private void FileNametbTextChanged(object sender, EventArgs e)
		{
			FileName = this.fileNametb.Text;
			ValidateNames();
		}


		public string FileName { get; private set; }

		public string ImageName { get; private set; }

		#region private methods

		private void ValidateNames()
		{
			this.btnOK.Enabled = this.fileNametb.Text != string.Empty && 
								 System.IO.File.Exists(this.fileNametb.Text) && 
								 ValidNewImageName(this.imageNametb.Text);
		}
		private bool ValidNewImageName(string imageName)
		{
			if (String.IsNullOrEmpty(imageName) || Exists(imageName))
				return false;
			Image img = Image.Create(UIServices.KB.CurrentModel);
			img.Name = imageName;
			try
			{
				img.ValidateName();
			}
			catch (EntityInvalidNameException)
			{
				return false;
			}
			return true;
		}

		private void OpenFileClick(object sender, EventArgs e)
		{
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.fileNametb.Text  = this.openFileDialog.FileName;
				if (!m_NameReadonly)
					this.imageNametb.Text = this.CalculateDefaultName(this.fileNametb.Text);
				this.ShowPreview();
			}
			ValidateNames();
		}

		private void ShowPreview()
		{
			try
			{
				// FileName was already updated by the fileNametb text change; a load failure is
				// only logged so the dialog stays usable.
				this.previewPB.Load(this.FileName);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
		}

		private string CalculateDefaultName(string name)
		{
			// For "my photo.png" the candidate is "my_photo", then "my_photo02", "my_photo03" and
			// so on while the name is taken.
			string fileName = System.IO.Path.GetFileNameWithoutExtension(name).Replace(' ', '_').Replace(".", "_");
			string res = fileName;
			int seq = 1;
			while (Exists(res))
			{
				res = String.Format("{0}{1:d2}", fileName, ++seq);
			}
			return res;
		}

		private bool Exists(string name)
		{
			if (m_NameReadonly)
				return false;
			return Image.Get(UIServices.KB.CurrentModel, name) != null;
		}

		private void CheckBox1CheckedChanged(object sender, EventArgs e)
		{
			this.previewPB.SizeMode = this.checkBox1.Checked ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewImageDialog));
			this.label1 = new Label();
			this.fileNametb = new TextBox();
			this.openFile = new Button();
			this.label2 = new Label();
			this.imageNametb = new TextBox();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.previewPB = new PictureBox();
			this.checkBox1 = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.previewPB)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// fileNametb
			// 
			resources.ApplyResources(this.fileNametb, "fileNametb");
			this.fileNametb.Name = "fileNametb";
			// 
			// openFile
			// 
			resources.ApplyResources(this.openFile, "openFile");
			this.openFile.Name = "openFile";
			this.openFile.UseVisualStyleBackColor = true;
			this.openFile.Click += new EventHandler(this.OpenFileClick);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// imageNametb
			// 
			resources.ApplyResources(this.imageNametb, "imageNametb");
			this.imageNametb.Name = "imageNametb";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// previewPB
			// 
			this.previewPB.BackColor = System.Drawing.Color.Transparent;
			this.previewPB.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.previewPB, "previewPB");
			this.previewPB.Name = "previewPB";
			this.previewPB.TabStop = false;
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new EventHandler(this.CheckBox1CheckedChanged);
			// 
			// NewImageDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.previewPB);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.imageNametb);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.openFile);
			this.Controls.Add(this.fileNametb);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewImageDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.previewPB)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
