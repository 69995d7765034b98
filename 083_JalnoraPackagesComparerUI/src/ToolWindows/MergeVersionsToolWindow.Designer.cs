namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	partial class MergeVersionsToolWindow
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeVersionsToolWindow));
			this.flowDetails = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMergePrefix = new System.Windows.Forms.Label();
			this.cmbTarget = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblMergeInfix = new System.Windows.Forms.Label();
			this.cmbSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblMergeInfix2 = new System.Windows.Forms.Label();
			this.dateSince = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblMergeSuffix = new System.Windows.Forms.Label();
			this.chkCreateBackup = new System.Windows.Forms.CheckBox();
			this.cursorImage = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lineTitle = new Jalnora.Common.Controls.Basic.LineControl();
			this.btnMerge = new System.Windows.Forms.Button();
			this.btnAnalyze = new System.Windows.Forms.Button();
			this.gridSrcChangeSet = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblSelected = new System.Windows.Forms.Label();
			this.flowDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSince)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cursorImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSrcChangeSet)).BeginInit();
			this.SuspendLayout();
			// 
			// flowDetails
			// 
			resources.ApplyResources(this.flowDetails, "flowDetails");
			this.flowDetails.Controls.Add(this.lblMergePrefix);
			this.flowDetails.Controls.Add(this.cmbTarget);
			this.flowDetails.Controls.Add(this.lblMergeInfix);
			this.flowDetails.Controls.Add(this.cmbSource);
			this.flowDetails.Controls.Add(this.lblMergeInfix2);
			this.flowDetails.Controls.Add(this.dateSince);
			this.flowDetails.Controls.Add(this.lblMergeSuffix);
			this.flowDetails.Name = "flowDetails";
			// 
			// lblMergePrefix
			// 
			resources.ApplyResources(this.lblMergePrefix, "lblMergePrefix");
			this.lblMergePrefix.Name = "lblMergePrefix";
			// 
			// cmbTarget
			// 
			this.cmbTarget.DisplayMember = "Name";
			this.cmbTarget.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.cmbTarget.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.cmbTarget.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this.cmbTarget, "cmbTarget");
			this.cmbTarget.Name = "cmbTarget";
			this.cmbTarget.SelectionChanged += new System.EventHandler(this.CmbTargetSelectionChanged);
			// 
			// lblMergeInfix
			// 
			resources.ApplyResources(this.lblMergeInfix, "lblMergeInfix");
			this.lblMergeInfix.Name = "lblMergeInfix";
			// 
			// cmbSource
			// 
			this.cmbSource.DisplayMember = "Name";
			this.cmbSource.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.cmbSource.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.cmbSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this.cmbSource, "cmbSource");
			this.cmbSource.Name = "cmbSource";
			this.cmbSource.SelectionChanged += new System.EventHandler(this.CmbSourceSelectionChanged);
			// 
			// lblMergeInfix2
			// 
			resources.ApplyResources(this.lblMergeInfix2, "lblMergeInfix2");
			this.lblMergeInfix2.Name = "lblMergeInfix2";
			// 
			// dateSince
			// 
			this.dateSince.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.dateSince.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			resources.ApplyResources(this.dateSince, "dateSince");
			this.dateSince.MaskInput = "{date} {time}";
			this.dateSince.Name = "dateSince";
			// 
			// lblMergeSuffix
			// 
			resources.ApplyResources(this.lblMergeSuffix, "lblMergeSuffix");
			this.lblMergeSuffix.Name = "lblMergeSuffix";
			// 
			// chkCreateBackup
			// 
			resources.ApplyResources(this.chkCreateBackup, "chkCreateBackup");
			this.chkCreateBackup.Checked = true;
			this.chkCreateBackup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCreateBackup.Name = "chkCreateBackup";
			this.chkCreateBackup.UseVisualStyleBackColor = true;
			// 
			// cursorImage
			// 
			resources.ApplyResources(this.cursorImage, "cursorImage");
			this.cursorImage.Name = "cursorImage";
			this.cursorImage.TabStop = false;
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// lineTitle
			// 
			resources.ApplyResources(this.lineTitle, "lineTitle");
			this.lineTitle.Angle = 90;
			this.lineTitle.BottomLineColor = System.Drawing.SystemColors.ActiveCaption;
			this.lineTitle.Name = "lineTitle";
			this.lineTitle.TopLineColor = System.Drawing.SystemColors.ActiveCaption;
			// 
			// btnMerge
			// 
			resources.ApplyResources(this.btnMerge, "btnMerge");
			this.btnMerge.Name = "btnMerge";
			this.btnMerge.UseVisualStyleBackColor = true;
			this.btnMerge.Click += new System.EventHandler(this.BtnMergeClick);
			// 
			// btnAnalyze
			// 
			resources.ApplyResources(this.btnAnalyze, "btnAnalyze");
			this.btnAnalyze.Name = "btnAnalyze";
			this.btnAnalyze.UseVisualStyleBackColor = true;
			this.btnAnalyze.Click += new System.EventHandler(this.BtnAnalyzeClick);
			// 
			// gridSrcChangeSet
			// 
			resources.ApplyResources(this.gridSrcChangeSet, "gridSrcChangeSet");
			this.gridSrcChangeSet.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.gridSrcChangeSet.Name = "gridSrcChangeSet";
			this.gridSrcChangeSet.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridSrcChangeSetInitializeLayout);
			this.gridSrcChangeSet.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridSrcChangeSetClickCell);
			this.gridSrcChangeSet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridSrcChangeSetKeyUp);
			// 
			// lblSelected
			// 
			resources.ApplyResources(this.lblSelected, "lblSelected");
			this.lblSelected.Name = "lblSelected";
			// 
			// MergeVersionsToolWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblSelected);
			this.Controls.Add(this.gridSrcChangeSet);
			this.Controls.Add(this.chkCreateBackup);
			this.Controls.Add(this.flowDetails);
			this.Controls.Add(this.cursorImage);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lineTitle);
			this.Controls.Add(this.btnAnalyze);
			this.Controls.Add(this.btnMerge);
			this.Name = "MergeVersionsToolWindow";
			this.flowDetails.ResumeLayout(false);
			this.flowDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateSince)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cursorImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSrcChangeSet)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel flowDetails;
		private System.Windows.Forms.Label lblMergePrefix;
		private System.Windows.Forms.Label lblMergeInfix;
		private System.Windows.Forms.PictureBox cursorImage;
		private System.Windows.Forms.Label lblTitle;
		private Jalnora.Common.Controls.Basic.LineControl lineTitle;
		private System.Windows.Forms.Button btnMerge;
		private System.Windows.Forms.Label lblMergeSuffix;
		private System.Windows.Forms.CheckBox chkCreateBackup;
		private System.Windows.Forms.Button btnAnalyze;
		private System.Windows.Forms.Label lblMergeInfix2;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateSince;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTarget;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSource;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridSrcChangeSet;
		private System.Windows.Forms.Label lblSelected;
	}
}
