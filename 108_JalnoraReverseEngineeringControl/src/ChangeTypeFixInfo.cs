/*
 * A modal dialog for picking a new data type for a warning fix. SetFixInformation fills the combo
 * box with the names in DataTypeConverter.Converter.GXTypes, selects the first and shows the form.
 * On OK it stores the combo text in the fix's NewType and returns true; otherwise it returns
 * false.
 */
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.Util.Types;
using Jalnora.ReverseEngineering.Core.Warnings;
using System.Resources;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for ChangeTypeFixInfo.
	/// </summary>
	public class ChangeTypeFixInfo : System.Windows.Forms.Form, 
		IWrnFixInfoProvider
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.Misc.UltraButton OKBtn;
		private Infragistics.Win.Misc.UltraButton CancelBtn;
		private System.Windows.Forms.ComboBox comboTypes;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ChangeTypeFixInfo()
		{
			// Required for Windows Form Designer support
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTypeFixInfo));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboTypes = new System.Windows.Forms.ComboBox();
			this.OKBtn = new Infragistics.Win.Misc.UltraButton();
			this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboTypes);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// comboTypes
			// 
			resources.ApplyResources(this.comboTypes, "comboTypes");
			this.comboTypes.Name = "comboTypes";
			// 
			// OKBtn
			// 
			resources.ApplyResources(this.OKBtn, "OKBtn");
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// ChangeTypeFixInfo
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "ChangeTypeFixInfo";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IWrnFixInfoProvider Members

		public bool SetFixInformation(WarningFix warningFix)
		{
			// ToArray(typeof(string)) needs every entry to be a string, and types[0] needs at
			// least one entry. The warningFix passed in must be a ChangeTypeFix for the cast after
			// OK.
			string[] types = (string[])DataTypeConverter.Converter.GXTypes.ToArray(typeof(string));
			for (int i = 0; i < types.Length; i++)
			{
				this.comboTypes.Items.Add(types[i]);
			}
			this.comboTypes.Text = types[0];
			if (DialogResult.OK == ShowDialog())
			{
				((ChangeTypeFix)warningFix).NewType = comboTypes.Text;
				return true;
			}
			return false;
		}

		#endregion

		/// <summary>
		/// Both buttons set DialogResult before closing, and that value is what ShowDialog returns
		/// to SetFixInformation.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
