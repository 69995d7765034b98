/*
 * Shows a grid that maps each mapped object (DataMappingRow) to a relevant data entry of
 * RelevantDataCollectionPart. Each row's RelevantDataName cell offers "None" plus the names whose
 * type matches and whose length is at least the mapped object's length. The editor button either
 * picks the same-named entry or creates one based on the mapped object. BeforeCellUpdate rejects
 * names that do not exist. Set MappedObjectHeader before assigning Rows, because the caption is
 * applied only in the Rows setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
	internal class DataMappingsControl : UserControl
	{
		private readonly RelevantDataCollectionPart m_RelDataPart;
		/// <summary>
		/// Caption for the mapped object column, copied into the grid header only when Rows is
		/// assigned.
		/// </summary>
		private string m_MappedObjectHeader = Common.Resources.Messages.Parameter;

		public DataMappingsControl(RelevantDataCollectionPart relDataPart)
		{
			InitializeComponent();

			m_RelDataPart = relDataPart;
		}

		public string MappedObjectHeader
		{
			get { return m_MappedObjectHeader; }
			set { m_MappedObjectHeader = value; }
		}

		public IEnumerable<DataMappingRow> Rows
		{
			get
			{
				// Rows still mapped to the "None" entry are left out, so callers see only rows
				// with a chosen relevant data name.
				foreach (DataMappingRow dkRow in (List<DataMappingRow>)ultraGrid1.DataSource)
					if (dkRow.RelevantDataName != Common.Resources.Messages.None)
						yield return dkRow;
			}
			set
			{
				ultraGrid1.BeginUpdate();
				try
				{
					if (value != null)
					{
						// The grid binds to a new list, so later changes to the caller's sequence
						// do not reach the grid.
						ultraGrid1.DataSource = new List<DataMappingRow>(value);
						ultraGrid1.DisplayLayout.Bands[0].Columns["MappedObjectDescription"].Header.Caption = MappedObjectHeader;
						ultraGrid1.DisplayLayout.Bands[0].Columns["RelevantDataName"].Header.Caption = Common.Resources.Messages.RelevantData;
						ultraGrid1.DisplayLayout.Bands[0].Columns["RelevantDataName"].EditorControl = ultraComboEditor1;
						// The value lists depend on each row's mapped object, so they are rebuilt
						// once the new data source is bound.
						UpdateCellValueLists();
					}
					else
						ultraGrid1.DataSource = null;
				}
				finally
				{
					ultraGrid1.EndUpdate();
				}
			}
		}

		private void ultraComboEditor1_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			DataMappingRow rowTag = (DataMappingRow)ultraGrid1.ActiveRow.ListObject;
			RelevantDataCollection.RelevantData relData = m_RelDataPart.GetRelevantDataByName(rowTag.MappedObject.Name);
			// The same-named entry is reused only if it is compatible. For example, a mapped
			// object of length 10 reuses an entry of the same type with length 12, but gets a new
			// entry if the existing one has length 8 or a different type.
			if (relData == null || relData.Type != rowTag.MappedObject.Type || relData.Length < rowTag.MappedObject.Length)
			{
				relData = m_RelDataPart.AddRelevantDataBasedOn(rowTag.MappedObject);
				// Value lists are refreshed so that the new entry's name appears in the rows it is
				// compatible with.
				UpdateCellValueLists();
			}
			ultraGrid1.ActiveCell.Value = relData.Name;
		}

		private void ultraGrid1_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			// Cancels an edit to RelevantDataName whose new text is neither "None" nor the name of
			// an existing relevant data entry. Edits to other columns always pass.
			e.Cancel = (e.Cell.Column.Key == "RelevantDataName" &&
						e.NewValue.ToString() != Common.Resources.Messages.None &&
						m_RelDataPart.GetRelevantDataByName(e.NewValue.ToString()) == null);
		}

		private void UpdateCellValueLists()
		{
			foreach (UltraGridRow row in ultraGrid1.Rows)
			{
				DataMappingRow rowTag = (DataMappingRow)row.ListObject;
				ValueList cellValueList = new ValueList();

				cellValueList.ValueListItems.Add(Common.Resources.Messages.None);
				foreach (string relDataName in GetCompatibleRelevantDataNames(rowTag.MappedObject))
					cellValueList.ValueListItems.Add(relDataName, relDataName);

				row.Cells["RelevantDataName"].ValueList = cellValueList;
			}
		}

		private IEnumerable<string> GetCompatibleRelevantDataNames(ITypedObject typed)
		{
			List<string> compatibleNames = new List<string>();
			// An entry is compatible when its Type equals the object's Type and its Length is
			// greater than or equal to the object's Length.
			foreach (RelevantDataCollection.RelevantData relData in m_RelDataPart.RelevantDataCollection)
				if (relData.Type == typed.Type && relData.Length >= typed.Length)
					compatibleNames.Add(relData.Name);
			return compatibleNames;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("AutoSelect");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MappedObjectDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RelevantData");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(ultraComboEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ultraGrid1)).BeginInit();
			SuspendLayout();
			ultraComboEditor1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			editorButton1.Key = "AutoSelect";
			ultraComboEditor1.ButtonsRight.Add(editorButton1);
			ultraComboEditor1.LimitToList = true;
			ultraComboEditor1.Location = new System.Drawing.Point(199, 126);
			ultraComboEditor1.Name = "ultraComboEditor1";
			ultraComboEditor1.Size = new System.Drawing.Size(144, 21);
			ultraComboEditor1.TabIndex = 1;
			ultraComboEditor1.Visible = false;
			ultraComboEditor1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(ultraComboEditor1_EditorButtonClick);
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ultraGrid1.DisplayLayout.Appearance = appearance1;
			ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.InvalidValueBehavior = Infragistics.Win.UltraWinGrid.InvalidValueBehavior.RevertValueAndRetainSelection;
			ultraGridColumn1.Width = 163;
			ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
			ultraGridColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			ultraGridColumn2.EditorControl = ultraComboEditor1;
			ultraGridColumn2.Header.VisiblePosition = 0;
			ultraGridColumn2.InvalidValueBehavior = Infragistics.Win.UltraWinGrid.InvalidValueBehavior.RevertValueAndRetainSelection;
			ultraGridColumn2.Width = 181;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
			ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.Silver;
			appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ultraGrid1.DisplayLayout.Override.CellAppearance = appearance6;
			ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGrid1.DisplayLayout.Override.CellPadding = 0;
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.BorderColor = System.Drawing.SystemColors.Window;
			ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance7;
			appearance8.TextHAlignAsString = "Left";
			ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance8;
			ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			ultraGrid1.DisplayLayout.Override.RowAppearance = appearance9;
			ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
			ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
			ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ultraGrid1.Location = new System.Drawing.Point(0, 0);
			ultraGrid1.Name = "ultraGrid1";
			ultraGrid1.Size = new System.Drawing.Size(346, 150);
			ultraGrid1.TabIndex = 0;
			ultraGrid1.Text = "ultraGrid1";
			ultraGrid1.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(ultraGrid1_BeforeCellUpdate);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(ultraComboEditor1);
			Controls.Add(ultraGrid1);
			Name = "DataMappingsControl";
			Size = new System.Drawing.Size(346, 150);
			((System.ComponentModel.ISupportInitialize)(ultraComboEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ultraGrid1)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private IContainer components;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
	}
}
