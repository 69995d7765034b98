// Stand-in for Infragistics: the members 069's event handlers dialog calls beside the others of this stand-in: editor
// buttons of the text and combo editors, the grid's active cell and edit-mode exit, a row's deletion, and the grid
// layout's display settings (kept; the DataGridView behind the grid draws its own way). Only the members the project
// calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised, Rounded1, Rounded4, WindowsVista }
	public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed, WindowsVista }
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum GradientAlignment { Default, Element, Client, Container, Form }

	public partial class Appearance
	{
		public GradientAlignment BackGradientAlignment { get; set; }
		public TextTrimming TextTrimming { get; set; }
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>A button shown at the right of a text editor; a click raises the editor's EditorButtonClick.</summary>
	public class EditorButton
	{
		public EditorButton() { }
		public EditorButton(string key) { Key = key; }
		public string Key { get; set; }
		public string Text { get; set; }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
	}

	public class EditorButtonEventArgs : EventArgs
	{
		public EditorButtonEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; private set; }
	}

	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	/// <summary>An editor's buttons; each one added to a text editor is shown as a button at its right.</summary>
	public class EditorButtonsCollection : List<EditorButton>
	{
		private readonly Action<EditorButton> m_Added;

		internal EditorButtonsCollection(Action<EditorButton> added) { m_Added = added; }

		public new void Add(EditorButton button)
		{
			base.Add(button);
			if (m_Added != null)
				m_Added(button);
		}
	}

	public partial class UltraTextEditor
	{
		private EditorButtonsCollection m_ButtonsRight;

		public event EditorButtonEventHandler EditorButtonClick;

		public EditorButtonsCollection ButtonsRight
		{
			get
			{
				return m_ButtonsRight ?? (m_ButtonsRight = new EditorButtonsCollection(button =>
				{
					Button control = new Button { Text = button.Text ?? "...", Dock = DockStyle.Right, Width = 24, AccessibleName = button.AccessibleName };
					control.Click += (sender, e) =>
					{
						if (EditorButtonClick != null)
							EditorButtonClick(this, new EditorButtonEventArgs(button));
					};
					Controls.Add(control);
				}));
			}
		}
	}

	public partial class UltraComboEditor
	{
		private EditorButtonsCollection m_ButtonsRight;

		/// <summary>Kept: a combo box shows no buttons of its own.</summary>
		public EditorButtonsCollection ButtonsRight
		{
			get { return m_ButtonsRight ?? (m_ButtonsRight = new EditorButtonsCollection(null)); }
		}
	}
}

namespace Infragistics.Win.UltraWinDataSource
{
	public partial class UltraDataColumn
	{
		public DefaultableBoolean AllowDBNull { get; set; }
		public Type DataType { get; set; } = typeof(string);
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, FixedAddRowOnTop, FixedAddRowOnBottom }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
	public enum ScrollBounds { Default, ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Immediate, Deferred }

	/// <summary>Raised before a cell leaves edit mode; Cancel keeps it in edit mode.</summary>
	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		public BeforeExitEditModeEventArgs(bool cancellingEditOperation) { CancellingEditOperation = cancellingEditOperation; }
		public bool CancellingEditOperation { get; private set; }
	}

	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

	/// <summary>The group-by box's display settings (kept).</summary>
	public class GroupByBox
	{
		public Appearance Appearance { get; set; }
		public Appearance BandLabelAppearance { get; set; }
		public Appearance PromptAppearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool Hidden { get; set; }
	}

	/// <summary>The grid's default settings of its bands (kept).</summary>
	public class UltraGridOverride
	{
		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance GroupByRowAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowSelectorAppearance { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
	}

	public partial class UltraGridLayout
	{
		private readonly GroupByBox m_GroupByBox = new GroupByBox();
		private readonly UltraGridOverride m_Override = new UltraGridOverride();

		public Appearance Appearance { get; set; }
		public AutoFitStyle AutoFitStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean CaptionVisible { get; set; }
		public GroupByBox GroupByBox { get { return m_GroupByBox; } }
		public UltraGridOverride Override { get { return m_Override; } }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
	}

	public partial class UltraGridColumn
	{
		/// <summary>A column of a band the form's designer code makes, with its sort order (kept).</summary>
		public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden)
			: this(key)
		{
			Hidden = hidden;
		}

		/// <summary>The editor the column's cells edit with (kept).</summary>
		public EmbeddableEditorBase Editor { get; set; }

		public bool Hidden
		{
			get { return !GridColumn.Visible; }
			set { GridColumn.Visible = !value; }
		}
	}

	public partial class UltraGridRow
	{
		/// <summary>Removes the row (from the grid's data source rows when it lists an UltraDataSource); no prompt is shown.</summary>
		public void Delete(bool displayPrompt)
		{
			UltraWinDataSource.UltraDataSource source = m_Grid.DataSource as UltraWinDataSource.UltraDataSource;
			if (source != null && GridRow.Index >= 0 && GridRow.Index < source.Rows.Count)
				source.Rows.RemoveAt(GridRow.Index);
			else if (!GridRow.IsNewRow)
				m_Grid.View.Rows.Remove(GridRow);
		}
	}

	public partial class UltraGrid
	{
		private bool m_EditModeHooked;
		private BeforeExitEditModeEventHandler m_BeforeExitEditMode;

		/// <summary>Raised when the cell being edited is left; Cancel keeps the cell in edit mode.</summary>
		public event BeforeExitEditModeEventHandler BeforeExitEditMode
		{
			add
			{
				m_BeforeExitEditMode += value;
				if (!m_EditModeHooked)
				{
					m_EditModeHooked = true;
					View.CellValidating += (sender, e) =>
					{
						if (!View.IsCurrentCellInEditMode || m_BeforeExitEditMode == null)
							return;
						BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false);
						m_BeforeExitEditMode(this, args);
						e.Cancel = args.Cancel;
					};
				}
			}
			remove { m_BeforeExitEditMode -= value; }
		}

		public UltraGridCell ActiveCell
		{
			get { return View.CurrentCell == null ? null : new UltraGridCell(this, View.CurrentCell); }
		}

		public void BeginUpdate() { View.SuspendLayout(); }
		public void EndUpdate() { View.ResumeLayout(); }
	}
}
