/*
 * A modal dialog for choosing primary key attributes to fix a warning. SetFixInformation finds the
 * database object named by the fix through DVGSystemClass, lists its attributes by analysis key
 * name and external name, and shows the form. On OK the external names of the selected rows are
 * added to the fix's PKAttributes and it returns true. A missing object or Cancel returns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.Warnings;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for ChoosePKFixInfo.
	/// </summary>
	public class ChoosePKFixInfo : System.Windows.Forms.Form, 
		IWrnFixInfoProvider
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader AttributeName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader AttributeExternalName;

		public ChoosePKFixInfo()
		{
			//
			// Required for Windows Form Designer support
			//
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoosePKFixInfo));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView = new System.Windows.Forms.ListView();
			this.AttributeName = new System.Windows.Forms.ColumnHeader();
			this.AttributeExternalName = new System.Windows.Forms.ColumnHeader();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.AttributeName,
																					   this.AttributeExternalName});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			resources.ApplyResources(this.listView, "listView");
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// AttributeName
			// 
			resources.ApplyResources(this.AttributeName, "AttributeName");
			// 
			// AttributeExternalName
			// 
			resources.ApplyResources(this.AttributeExternalName, "AttributeExternalName");
			// 
			// OKBtn
			// 
			resources.ApplyResources(this.OKBtn, "OKBtn");
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// ChoosePKFixInfo
			// 
			this.AcceptButton = this.OKBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.CancelBtn;
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChoosePKFixInfo";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IWrnFixInfoProvider Members

		/// <summary>
		/// The cast needs warningFix to be a ChoosePrimaryKeyFix. Pressing OK with no row selected
		/// still returns true but adds nothing.
		/// </summary>
		public bool SetFixInformation(WarningFix warningFix)
		{
			DBObject dbObj = DVGSystemClass.Instance.GetSelectedObject(warningFix.ObjectName);
			if (dbObj != null)
			{
				LoadAttributes(dbObj);
				if (DialogResult.OK == ShowDialog())
				{
					// SubItems[1] is the second column, the external name, as LoadAttributes
					// builds each row.
					foreach(ListViewItem item in this.listView.SelectedItems)
					{
						((ChoosePrimaryKeyFix)warningFix).PKAttributes.Add(item.SubItems[1].Text);
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears earlier rows first, so loading again on the same dialog does not repeat
		/// attributes.
		/// </summary>
		private void LoadAttributes(DBObject dbObj)
		{
			this.listView.Items.Clear();
			foreach (DBAttribute att in dbObj.Attributes)
			{
				this.listView.Items.Add(new ListViewItem(new string[] {att.AnalysisKeyName, att.ExternalName}));
			}
		}

		#endregion

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();		
		}

		/// <summary>
		/// CancelBtn is also the form's CancelButton with a Cancel DialogResult, so Escape closes
		/// the dialog the same way.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();		
		}
	}
}
