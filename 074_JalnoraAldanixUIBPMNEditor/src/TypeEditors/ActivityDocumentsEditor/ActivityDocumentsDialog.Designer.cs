namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityDocumentsEditor
{
  partial class ActivityDocumentsDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityDocumentsDialog));
      Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn DocumentDataColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn(DOCUMENT_DATA_KEY);
      Infragistics.Win.UltraWinGrid.UltraGridColumn DocumentColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn(DOCUMENT_NAME_KEY, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinDataSource.UltraDataColumn documentDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(DOCUMENT_DATA_KEY);
      Infragistics.Win.UltraWinDataSource.UltraDataColumn documentColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(DOCUMENT_NAME_KEY);
      this.grdDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.documentsDS = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
      this.grpOperations = new Infragistics.Win.Misc.UltraGroupBox();
      this.chkDeleteRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkDeleteEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkUpdateRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkNewRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkUpdateEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkReadRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkNewEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkReadEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.lblRequired = new System.Windows.Forms.Label();
      this.lblDelete = new System.Windows.Forms.Label();
      this.lblUpdate = new System.Windows.Forms.Label();
      this.lblNew = new System.Windows.Forms.Label();
      this.lblEnabled = new System.Windows.Forms.Label();
      this.lblRead = new System.Windows.Forms.Label();
      this.lineControl1 = new Jalnora.Common.Controls.Basic.LineControl();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.grdDocuments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.documentsDS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpOperations)).BeginInit();
      this.grpOperations.SuspendLayout();
      this.SuspendLayout();
      // 
      // grdDocuments
      // 
      resources.ApplyResources(this.grdDocuments, "grdDocuments");
      this.grdDocuments.DataSource = this.documentsDS;
      appearance.BackColor = System.Drawing.SystemColors.Window;
      appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.grdDocuments.DisplayLayout.Appearance = appearance;
      this.grdDocuments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      DocumentDataColumn.Header.VisiblePosition = 0;
      DocumentDataColumn.Hidden = true;
      DocumentDataColumn.Width = 512;
      DocumentColumn.Header.Caption = resources.GetString("resource.Caption");
      DocumentColumn.Header.VisiblePosition = 1;
      DocumentColumn.Width = 109;
      ultraGridBand1.Columns.AddRange(new object[] {
            DocumentDataColumn,
            DocumentColumn});
      this.grdDocuments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.grdDocuments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.grdDocuments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance1.BorderColor = System.Drawing.SystemColors.Window;
      this.grdDocuments.DisplayLayout.GroupByBox.Appearance = appearance1;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.grdDocuments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
      this.grdDocuments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance6.BackColor2 = System.Drawing.SystemColors.Control;
      appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
      this.grdDocuments.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
      this.grdDocuments.DisplayLayout.MaxColScrollRegions = 1;
      this.grdDocuments.DisplayLayout.MaxRowScrollRegions = 1;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
      this.grdDocuments.DisplayLayout.Override.ActiveCellAppearance = appearance11;
      appearance3.BackColor = System.Drawing.SystemColors.Highlight;
      appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.grdDocuments.DisplayLayout.Override.ActiveRowAppearance = appearance3;
      this.grdDocuments.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
      this.grdDocuments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
      this.grdDocuments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this.grdDocuments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.grdDocuments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance2.BackColor = System.Drawing.SystemColors.Window;
      this.grdDocuments.DisplayLayout.Override.CardAreaAppearance = appearance2;
      appearance5.BorderColor = System.Drawing.Color.Silver;
      appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.grdDocuments.DisplayLayout.Override.CellAppearance = appearance5;
      this.grdDocuments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.grdDocuments.DisplayLayout.Override.CellPadding = 0;
      appearance7.BackColor = System.Drawing.SystemColors.Control;
      appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance7.BorderColor = System.Drawing.SystemColors.Window;
      this.grdDocuments.DisplayLayout.Override.GroupByRowAppearance = appearance7;
      resources.ApplyResources(appearance8, "appearance10");
      this.grdDocuments.DisplayLayout.Override.HeaderAppearance = appearance8;
      this.grdDocuments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.grdDocuments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance9.BackColor = System.Drawing.SystemColors.Window;
      appearance9.BorderColor = System.Drawing.Color.Silver;
      this.grdDocuments.DisplayLayout.Override.RowAppearance = appearance9;
      this.grdDocuments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
      this.grdDocuments.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
      this.grdDocuments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.grdDocuments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.grdDocuments.Name = "grdDocuments";
      // 
      // documentsDS
      // 
      documentDataColumn.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
      documentDataColumn.DataType = typeof(object);
      this.documentsDS.Band.Columns.AddRange(new object[] {
            documentDataColumn,
            documentColumn});
      // 
      // grpOperations
      // 
      resources.ApplyResources(this.grpOperations, "grpOperations");
      this.grpOperations.Controls.Add(this.chkDeleteRequired);
      this.grpOperations.Controls.Add(this.chkDeleteEnabled);
      this.grpOperations.Controls.Add(this.chkUpdateRequired);
      this.grpOperations.Controls.Add(this.chkNewRequired);
      this.grpOperations.Controls.Add(this.chkUpdateEnabled);
      this.grpOperations.Controls.Add(this.chkReadRequired);
      this.grpOperations.Controls.Add(this.chkNewEnabled);
      this.grpOperations.Controls.Add(this.chkReadEnabled);
      this.grpOperations.Controls.Add(this.lblRequired);
      this.grpOperations.Controls.Add(this.lblDelete);
      this.grpOperations.Controls.Add(this.lblUpdate);
      this.grpOperations.Controls.Add(this.lblNew);
      this.grpOperations.Controls.Add(this.lblEnabled);
      this.grpOperations.Controls.Add(this.lblRead);
      this.grpOperations.Name = "grpOperations";
      // 
      // chkDeleteRequired
      // 
      resources.ApplyResources(this.chkDeleteRequired, "chkDeleteRequired");
      this.chkDeleteRequired.Name = "chkDeleteRequired";
      // 
      // chkDeleteEnabled
      // 
      resources.ApplyResources(this.chkDeleteEnabled, "chkDeleteEnabled");
      this.chkDeleteEnabled.Name = "chkDeleteEnabled";
      // 
      // chkUpdateRequired
      // 
      resources.ApplyResources(this.chkUpdateRequired, "chkUpdateRequired");
      this.chkUpdateRequired.Name = "chkUpdateRequired";
      // 
      // chkNewRequired
      // 
      resources.ApplyResources(this.chkNewRequired, "chkNewRequired");
      this.chkNewRequired.Name = "chkNewRequired";
      // 
      // chkUpdateEnabled
      // 
      resources.ApplyResources(this.chkUpdateEnabled, "chkUpdateEnabled");
      this.chkUpdateEnabled.Name = "chkUpdateEnabled";
      // 
      // chkReadRequired
      // 
      resources.ApplyResources(this.chkReadRequired, "chkReadRequired");
      this.chkReadRequired.Name = "chkReadRequired";
      // 
      // chkNewEnabled
      // 
      resources.ApplyResources(this.chkNewEnabled, "chkNewEnabled");
      this.chkNewEnabled.Name = "chkNewEnabled";
      // 
      // chkReadEnabled
      // 
      resources.ApplyResources(this.chkReadEnabled, "chkReadEnabled");
      this.chkReadEnabled.Name = "chkReadEnabled";
      // 
      // lblRequired
      // 
      resources.ApplyResources(this.lblRequired, "lblRequired");
      this.lblRequired.Name = "lblRequired";
      // 
      // lblDelete
      // 
      resources.ApplyResources(this.lblDelete, "lblDelete");
      this.lblDelete.Name = "lblDelete";
      // 
      // lblUpdate
      // 
      resources.ApplyResources(this.lblUpdate, "lblUpdate");
      this.lblUpdate.Name = "lblUpdate";
      // 
      // lblNew
      // 
      resources.ApplyResources(this.lblNew, "lblNew");
      this.lblNew.Name = "lblNew";
      // 
      // lblEnabled
      // 
      resources.ApplyResources(this.lblEnabled, "lblEnabled");
      this.lblEnabled.Name = "lblEnabled";
      // 
      // lblRead
      // 
      resources.ApplyResources(this.lblRead, "lblRead");
      this.lblRead.Name = "lblRead";
      // 
      // lineControl1
      // 
      resources.ApplyResources(this.lineControl1, "lineControl1");
      this.lineControl1.Angle = 90;
      this.lineControl1.Name = "lineControl1";
      this.lineControl1.TopLineColor = System.Drawing.SystemColors.GradientInactiveCaption;
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Name = "btnOk";
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // ActivityDocumentsDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.lineControl1);
      this.Controls.Add(this.grpOperations);
      this.Controls.Add(this.grdDocuments);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ActivityDocumentsDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.ActivityDocumentsDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.grdDocuments)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.documentsDS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpOperations)).EndInit();
      this.grpOperations.ResumeLayout(false);
      this.grpOperations.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
