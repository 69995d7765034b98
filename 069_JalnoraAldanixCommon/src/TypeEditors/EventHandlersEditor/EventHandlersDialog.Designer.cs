namespace Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor
{
	/// <summary>
	/// Summary description for EventHandlersDialog.
	/// </summary>
	partial class EventHandlersDialog
	{
		#region Metodos Windows Forms
		/// <summary>
		/// Required by the Forms Designer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsProcs;
		private Jalnora.Common.Controls.Basic.LineControl lineControl1;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsActions;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxActions;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxActions2;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdProcedures;

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Action");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventHandlersDialog));
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(PROC_OBJECT_KEY);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(PROC_NAME_KEY);
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(PROC_OBJECT_KEY);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(PROC_NAME_KEY, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			this.dsActions = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.cbxActions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.dsProcs = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lineControl1 = new Jalnora.Common.Controls.Basic.LineControl();
			this.cbxActions2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.grdProcedures = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.dsActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsProcs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxActions2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdProcedures)).BeginInit();
			this.SuspendLayout();
			// 
			// dsActions
			// 
			this.dsActions.Band.Columns.AddRange(new object[] {
            ultraDataColumn4});
			// 
			// cbxActions
			// 
			this.cbxActions.AccessibleDescription = null;
			this.cbxActions.AccessibleName = null;
			resources.ApplyResources(this.cbxActions, "cbxActions");
			this.cbxActions.BackgroundImage = null;
			this.cbxActions.Font = null;
			valueListItem1.DataValue = "One";
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = "Two";
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			valueListItem3.DataValue = "Three";
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			this.cbxActions.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.cbxActions.Name = "cbxActions";
			// 
			// dsProcs
			// 
			ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn1.DataType = typeof(object);
			this.dsProcs.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn3});
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
			this.btnOk.AccessibleName = null;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackgroundImage = null;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Font = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lineControl1
			// 
			this.lineControl1.AccessibleDescription = null;
			this.lineControl1.AccessibleName = null;
			resources.ApplyResources(this.lineControl1, "lineControl1");
			this.lineControl1.Angle = 90;
			this.lineControl1.BackgroundImage = null;
			this.lineControl1.Font = null;
			this.lineControl1.Name = "lineControl1";
			this.lineControl1.TopLineColor = System.Drawing.SystemColors.GradientInactiveCaption;
			// 
			// cbxActions2
			// 
			this.cbxActions2.AccessibleDescription = null;
			this.cbxActions2.AccessibleName = null;
			resources.ApplyResources(this.cbxActions2, "cbxActions2");
			this.cbxActions2.BackgroundImage = null;
			editorButton1.AccessibleDescription = null;
			editorButton1.AccessibleName = null;
			resources.ApplyResources(editorButton1, "editorButton1");
			this.cbxActions2.ButtonsRight.Add(editorButton1);
			this.cbxActions2.Font = null;
			valueListItem4.DataValue = "One";
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			valueListItem5.DataValue = "Two";
			resources.ApplyResources(valueListItem5, "valueListItem5");
			valueListItem5.ForceApplyResources = "";
			valueListItem6.DataValue = "Three";
			resources.ApplyResources(valueListItem6, "valueListItem6");
			valueListItem6.ForceApplyResources = "";
			this.cbxActions2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
			this.cbxActions2.Name = "cbxActions2";
			// 
			// grdProcedures
			// 
			this.grdProcedures.AccessibleDescription = null;
			this.grdProcedures.AccessibleName = null;
			resources.ApplyResources(this.grdProcedures, "grdProcedures");
			this.grdProcedures.BackgroundImage = null;
			this.grdProcedures.DataSource = this.dsProcs;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(appearance13, "appearance13");
			resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
			appearance13.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Appearance = appearance13;
			this.grdProcedures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
			ultraGridColumn4.Header.VisiblePosition = 1;
			ultraGridColumn4.Width = 306;
			ultraGridColumn4.ForceApplyResources = "Header";
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn4});
			this.grdProcedures.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdProcedures.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdProcedures.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance14.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance14, "appearance14");
			resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
			appearance14.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.GroupByBox.Appearance = appearance14;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance15, "appearance15");
			resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
			appearance15.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
			this.grdProcedures.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance16.BackColor2 = System.Drawing.SystemColors.Control;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance16, "appearance16");
			resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
			appearance16.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
			this.grdProcedures.DisplayLayout.MaxColScrollRegions = 1;
			this.grdProcedures.DisplayLayout.MaxRowScrollRegions = 1;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance17, "appearance17");
			resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
			appearance17.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.ActiveCellAppearance = appearance17;
			appearance18.BackColor = System.Drawing.SystemColors.Highlight;
			appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources(appearance18, "appearance18");
			resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
			appearance18.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.ActiveRowAppearance = appearance18;
			this.grdProcedures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			this.grdProcedures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdProcedures.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.grdProcedures.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdProcedures.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance7, "appearance7");
			resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
			appearance7.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance19.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance19, "appearance19");
			appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
			appearance19.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.CellAppearance = appearance19;
			this.grdProcedures.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdProcedures.DisplayLayout.Override.CellPadding = 0;
			appearance20.BackColor = System.Drawing.SystemColors.Control;
			appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance20.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance20, "appearance20");
			resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
			appearance20.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.GroupByRowAppearance = appearance20;
			this.grdProcedures.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdProcedures.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance22, "appearance22");
			resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
			appearance22.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.RowAppearance = appearance22;
			this.grdProcedures.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance23, "appearance23");
			resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
			appearance23.ForceApplyResources = "FontData|";
			this.grdProcedures.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
			this.grdProcedures.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdProcedures.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdProcedures.Name = "grdProcedures";
			// 
			// EventHandlersDialog
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.grdProcedures);
			this.Controls.Add(this.cbxActions2);
			this.Controls.Add(this.cbxActions);
			this.Controls.Add(this.lineControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventHandlersDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EventHandlersDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsProcs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxActions2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdProcedures)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
#endregion
