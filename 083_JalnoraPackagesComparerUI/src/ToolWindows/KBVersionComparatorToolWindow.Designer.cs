namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	partial class KBVersionComparatorToolWindow
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KBVersionComparatorToolWindow));
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblLeftDescription = new System.Windows.Forms.Label();
			this.lblRightDescription = new System.Windows.Forms.Label();
			this.lineTitle = new Jalnora.Common.Controls.Basic.LineControl();
			this.btnSwap = new DevExpress.XtraEditors.SimpleButton();
			this.tstripStatus = new System.Windows.Forms.ToolStrip();
			this.tsbtnEquals = new System.Windows.Forms.ToolStripButton();
			this.tsbtnLeftOrphans = new System.Windows.Forms.ToolStripButton();
			this.tsbtnRightOrphans = new System.Windows.Forms.ToolStripButton();
			this.tsbtnModified = new System.Windows.Forms.ToolStripButton();
			this.tsbtnApply = new System.Windows.Forms.ToolStripButton();
			this.tstripStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLeft
			// 
			resources.ApplyResources(this.lblLeft, "lblLeft");
			this.lblLeft.Name = "lblLeft";
			// 
			// lblRight
			// 
			resources.ApplyResources(this.lblRight, "lblRight");
			this.lblRight.Name = "lblRight";
			// 
			// lblLeftDescription
			// 
			resources.ApplyResources(this.lblLeftDescription, "lblLeftDescription");
			this.lblLeftDescription.Name = "lblLeftDescription";
			// 
			// lblRightDescription
			// 
			resources.ApplyResources(this.lblRightDescription, "lblRightDescription");
			this.lblRightDescription.Name = "lblRightDescription";
			// 
			// lineTitle
			// 
			resources.ApplyResources(this.lineTitle, "lineTitle");
			this.lineTitle.Angle = 90;
			this.lineTitle.BottomLineColor = System.Drawing.SystemColors.ActiveCaption;
			this.lineTitle.Name = "lineTitle";
			this.lineTitle.TopLineColor = System.Drawing.SystemColors.ActiveCaption;
			// 
			// btnSwap
			// 
			resources.ApplyResources(this.btnSwap, "btnSwap");
			this.btnSwap.Name = "btnSwap";
			this.btnSwap.Click += new System.EventHandler(this.BtnSwapClick);
			// 
			// tstripStatus
			// 
			resources.ApplyResources(this.tstripStatus, "tstripStatus");
			this.tstripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnEquals,
			this.tsbtnLeftOrphans,
			this.tsbtnRightOrphans,
			this.tsbtnModified,
			this.tsbtnApply});
			this.tstripStatus.Name = "tstripStatus";
			// 
			// tsbtnEquals
			// 
			this.tsbtnEquals.CheckOnClick = true;
			resources.ApplyResources(this.tsbtnEquals, "tsbtnEquals");
			this.tsbtnEquals.Name = "tsbtnEquals";
			// 
			// tsbtnLeftOrphans
			// 
			this.tsbtnLeftOrphans.Checked = true;
			this.tsbtnLeftOrphans.CheckOnClick = true;
			this.tsbtnLeftOrphans.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.tsbtnLeftOrphans, "tsbtnLeftOrphans");
			this.tsbtnLeftOrphans.Name = "tsbtnLeftOrphans";
			// 
			// tsbtnRightOrphans
			// 
			this.tsbtnRightOrphans.Checked = true;
			this.tsbtnRightOrphans.CheckOnClick = true;
			this.tsbtnRightOrphans.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.tsbtnRightOrphans, "tsbtnRightOrphans");
			this.tsbtnRightOrphans.Name = "tsbtnRightOrphans";
			// 
			// tsbtnModified
			// 
			this.tsbtnModified.Checked = true;
			this.tsbtnModified.CheckOnClick = true;
			this.tsbtnModified.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.tsbtnModified, "tsbtnModified");
			this.tsbtnModified.Name = "tsbtnModified";
			// 
			// tsbtnApply
			// 
			resources.ApplyResources(this.tsbtnApply, "tsbtnApply");
			this.tsbtnApply.Name = "tsbtnApply";
			this.tsbtnApply.Click += new System.EventHandler(this.BtnApplyFilterClick);
			// 
			// KBVersionComparatorToolWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.tstripStatus);
			this.Controls.Add(this.btnSwap);
			this.Controls.Add(this.lineTitle);
			this.Controls.Add(this.lblRightDescription);
			this.Controls.Add(this.lblLeftDescription);
			this.Controls.Add(this.lblRight);
			this.Controls.Add(this.lblLeft);
			this.Name = "KBVersionComparatorToolWindow";
			this.tstripStatus.ResumeLayout(false);
			this.tstripStatus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Jalnora.Common.Controls.Basic.LineControl lineTitle;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblLeftDescription;
		private System.Windows.Forms.Label lblRightDescription;
		private DevExpress.XtraEditors.SimpleButton btnSwap;
		private System.Windows.Forms.ToolStrip tstripStatus;
		private System.Windows.Forms.ToolStripButton tsbtnLeftOrphans;
		private System.Windows.Forms.ToolStripButton tsbtnRightOrphans;
		private System.Windows.Forms.ToolStripButton tsbtnModified;
		private System.Windows.Forms.ToolStripButton tsbtnEquals;
		private System.Windows.Forms.ToolStripButton tsbtnApply;
	}
}
