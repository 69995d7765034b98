// Stand-in for the Infragistics WinForms grid (UltraGrid): a thin WinForms control over a
// DataGridView that lists the rows of a bound list, with one band of columns (captions, widths,
// sorting, a check box in a column's header), cell clicks and edits, and row selection; or, bound to an
// UltraDataSource, the source's rows in the columns of the band the form's designer code adds (drop-down cells
// from a column's value list; an add-new box lets the user add and delete rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	public enum LoadStyle { PreloadRows, LoadOnDemand }
	public enum HeaderCheckBoxAlignment { Default, Left, Right, Center }
	public enum HeaderCheckBoxSynchronization { Default, Band, RowsCollection, None }
	public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }
	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
	public enum ViewStyle { SingleBand, MultiBand }

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public class BeforeRowInsertEventArgs : CancelEventArgs
	{
	}

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; private set; }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; private set; }
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}

	public class ClickCellEventArgs : CellEventArgs
	{
		public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
	}

	public class ColumnHeader
	{
		readonly UltraGridColumn m_Column;
		internal ColumnHeader(UltraGridColumn column) { m_Column = column; }

		public string Caption
		{
			get { return m_Column.GridColumn.HeaderText; }
			set { m_Column.GridColumn.HeaderText = value; }
		}

		/// <summary>
		/// These three settings are only stored: no check box is ever drawn in the header here,
		/// unlike Infragistics, where CheckBoxVisibility Always shows one.
		/// </summary>
		public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
		public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
		public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }

		public bool Fixed
		{
			get { return m_Column.GridColumn.Frozen; }
			set { m_Column.GridColumn.Frozen = value; }
		}

		public int VisiblePosition
		{
			get { return m_Column.GridColumn.DisplayIndex; }
			set
			{
				// A column not yet in a band keeps the position of its place in the band's columns.
				if (m_Column.GridColumn.DataGridView != null)
					m_Column.GridColumn.DisplayIndex = Math.Min(value, m_Column.GridColumn.DataGridView.Columns.Count - 1);
			}
		}
	}

	public partial class UltraGridColumn
	{
		readonly ColumnHeader m_Header;
		SortIndicator m_SortIndicator;
		Activation m_CellActivation;

		internal UltraGridColumn(DataGridViewColumn column)
		{
			GridColumn = column;
			m_Header = new ColumnHeader(this);
		}

		/// <summary>A column of a band the form's designer code makes: its cells drop down the column's value list.</summary>
		public UltraGridColumn(string key)
			: this(new DataGridViewComboBoxColumn { Name = key, DataPropertyName = key, HeaderText = key })
		{
		}

		internal DataGridViewColumn GridColumn { get; private set; }
		public string Key { get { return GridColumn.DataPropertyName; } }

		public Infragistics.Win.ValueList ValueList
		{
			get { return GridColumn.Tag as Infragistics.Win.ValueList; }
			set
			{
				GridColumn.Tag = value;
				DataGridViewComboBoxColumn combo = GridColumn as DataGridViewComboBoxColumn;
				if (combo == null)
					return;
				// The cells list only each item's DisplayText, so a chosen cell holds that text
				// rather than the item's DataValue, unlike Infragistics, which stores the data
				// value and shows the text.
				combo.Items.Clear();
				foreach (Infragistics.Win.ValueListItem item in value.ValueListItems)
					combo.Items.Add(item.DisplayText);
			}
		}
		public ColumnHeader Header { get { return m_Header; } }
		public DefaultableBoolean AllowGroupBy { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public string ForceApplyResources { get; set; }

		public SortIndicator SortIndicator
		{
			get { return m_SortIndicator; }
			set
			{
				m_SortIndicator = value;
				GridColumn.SortMode = value == SortIndicator.None || value == SortIndicator.Disabled ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
			}
		}

		public Activation CellActivation
		{
			get { return m_CellActivation; }
			set
			{
				m_CellActivation = value;
				GridColumn.ReadOnly = value != Activation.AllowEdit;
			}
		}

		public int Width { get { return GridColumn.Width; } set { GridColumn.Width = Math.Max(value, GridColumn.MinimumWidth); } }
		public int MinWidth { get { return GridColumn.MinimumWidth; } set { GridColumn.MinimumWidth = Math.Max(2, value); } }
		/// <summary>
		/// MaxWidth is only stored here and never limits the column, unlike Infragistics.
		/// </summary>
		public int MaxWidth { get; set; }

		public bool LockedWidth
		{
			get { return GridColumn.Resizable == DataGridViewTriState.False; }
			set { GridColumn.Resizable = value ? DataGridViewTriState.False : DataGridViewTriState.True; }
		}

		/// <summary>Sets the column's value in every row (what the header's check box does).</summary>
		public void SetHeaderCheckedState(RowsCollection rows, bool isChecked)
		{
			foreach (UltraGridRow row in rows)
				row.Cells[Key].Value = isChecked;
		}
	}

	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		readonly DataGridView m_View;
		internal ColumnsCollection(DataGridView view) { m_View = view; }

		/// <summary>
		/// Each lookup wraps the DataGridViewColumn in a new UltraGridColumn, so SortIndicator,
		/// CellActivation, AllowGroupBy and the other values kept only in the wrapper read back as
		/// defaults on the next lookup, while what was passed on to the DataGridViewColumn stays;
		/// Infragistics hands back the same column object each time.
		/// </summary>
		public UltraGridColumn this[int index] { get { return new UltraGridColumn(m_View.Columns[index]); } }

		public void AddRange(object[] columns)
		{
			foreach (UltraGridColumn column in columns)
				m_View.Columns.Add(column.GridColumn);
		}

		internal void MoveTo(DataGridView view)
		{
			List<DataGridViewColumn> columns = m_View.Columns.Cast<DataGridViewColumn>().ToList();
			m_View.Columns.Clear();
			view.Columns.AddRange(columns.ToArray());
		}

		public UltraGridColumn this[string key]
		{
			get
			{
				foreach (DataGridViewColumn column in m_View.Columns)
					if (column.DataPropertyName == key || column.Name == key)
						return new UltraGridColumn(column);
				throw new ArgumentException(string.Format("No column '{0}' in the band.", key));
			}
		}

		public int Count { get { return m_View.Columns.Count; } }

		public IEnumerator<UltraGridColumn> GetEnumerator()
		{
			foreach (DataGridViewColumn column in m_View.Columns)
				yield return new UltraGridColumn(column);
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SortedColumnsCollection
	{
		readonly UltraGrid m_Grid;
		internal SortedColumnsCollection(UltraGrid grid) { m_Grid = grid; }

		public void Clear()
		{
			m_Grid.SortKey = null;
		}

		/// <summary>Sorts the rows by the column's values.</summary>
		public void Add(string key, bool descending)
		{
			m_Grid.SortKey = key;
			m_Grid.SortDescending = descending;
			m_Grid.DataBind();
		}
	}

	public class UltraGridBand
	{
		internal UltraGridBand(UltraGrid grid)
		{
			Columns = new ColumnsCollection(grid.View);
			SortedColumns = new SortedColumnsCollection(grid);
		}

		/// <summary>A band the form's designer code fills with columns and adds to a grid's BandsSerializer.</summary>
		public UltraGridBand(string key, int parentIndex)
		{
			// The key and parentIndex are ignored and SortedColumns stays null for such a band;
			// the new DataGridView only holds the columns until BandsSerializer.Add moves them
			// into the grid.
			Columns = new ColumnsCollection(new DataGridView());
		}

		public ColumnsCollection Columns { get; private set; }
		public SortedColumnsCollection SortedColumns { get; private set; }
	}

	public class BandsCollection
	{
		readonly UltraGridBand m_Band;
		internal BandsCollection(UltraGrid grid) { m_Band = new UltraGridBand(grid); }

		/// <summary>A bound flat list has one band.</summary>
		public UltraGridBand this[int index]
		{
			get
			{
				// Only band 0 exists and Count is always 1 here, unlike Infragistics, where a
				// hierarchical source gets one band per level.
				if (index != 0)
					throw new ArgumentOutOfRangeException("index");
				return m_Band;
			}
		}

		public int Count { get { return 1; } }
	}

	/// <summary>The add-new box: shown, the user may add rows (and delete them).</summary>
	public class AddNewBox
	{
		readonly UltraGrid m_Grid;
		internal AddNewBox(UltraGrid grid) { m_Grid = grid; }
		public string Prompt { get; set; }

		public bool Hidden
		{
			get { return !m_Grid.View.AllowUserToAddRows; }
			set { m_Grid.View.AllowUserToAddRows = m_Grid.View.AllowUserToDeleteRows = !value; }
		}
	}

	/// <summary>Takes the bands of the form's designer code: their columns become the grid's.</summary>
	public class BandsSerializer
	{
		readonly UltraGrid m_Grid;
		internal BandsSerializer(UltraGrid grid) { m_Grid = grid; }

		public void Add(UltraGridBand band)
		{
			band.Columns.MoveTo(m_Grid.View);
			m_Grid.DataBind();
		}
	}

	public partial class UltraGridLayout
	{
		internal UltraGridLayout(UltraGrid grid)
		{
			Bands = new BandsCollection(grid);
			AddNewBox = new AddNewBox(grid);
			BandsSerializer = new BandsSerializer(grid);
		}

		public BandsCollection Bands { get; private set; }
		public LoadStyle LoadStyle { get; set; }
		public AddNewBox AddNewBox { get; private set; }
		public BandsSerializer BandsSerializer { get; private set; }
		public System.Drawing.Color RowConnectorColor { get; set; }
		public ViewStyle ViewStyle { get; set; }
	}

	public class UltraGridCell
	{
		readonly DataGridViewCell m_Cell;
		readonly UltraGrid m_Grid;

		internal UltraGridCell(UltraGrid grid, DataGridViewCell cell)
		{
			m_Grid = grid;
			m_Cell = cell;
		}

		public UltraGridColumn Column { get { return new UltraGridColumn(m_Cell.OwningColumn); } }
		public UltraGridRow Row { get { return m_Grid.RowOf(m_Cell.OwningRow); } }
		public string Text { get { return m_Cell.FormattedValue as string ?? string.Empty; } }

		/// <summary>Setting the value writes it to the bound item and raises AfterCellUpdate.</summary>
		public object Value
		{
			get { return m_Cell.Value; }
			set
			{
				m_Cell.Value = value;
				m_Grid.View.InvalidateCell(m_Cell);
				m_Grid.RaiseAfterCellUpdate(this);
			}
		}
	}

	public class CellsCollection
	{
		readonly UltraGrid m_Grid;
		readonly DataGridViewRow m_Row;

		internal CellsCollection(UltraGrid grid, DataGridViewRow row)
		{
			m_Grid = grid;
			m_Row = row;
		}

		public UltraGridCell this[int index] { get { return new UltraGridCell(m_Grid, m_Row.Cells[index]); } }

		public UltraGridCell this[string key]
		{
			get { return new UltraGridCell(m_Grid, m_Row.Cells[m_Grid.Layout.Bands[0].Columns[key].GridColumn.Index]); }
		}
	}

	public partial class UltraGridRow
	{
		readonly UltraGrid m_Grid;

		internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
		{
			m_Grid = grid;
			GridRow = row;
		}

		internal DataGridViewRow GridRow { get; private set; }
		public CellsCollection Cells { get { return new CellsCollection(m_Grid, GridRow); } }
		public object ListObject { get { return GridRow.DataBoundItem; } }

		public bool Selected
		{
			get { return GridRow.Selected; }
			set { GridRow.Selected = value; }
		}

		public override bool Equals(object obj)
		{
			UltraGridRow other = obj as UltraGridRow;
			return other != null && other.GridRow == GridRow;
		}

		public override int GetHashCode() { return GridRow.GetHashCode(); }
	}

	/// <summary>A row that groups other rows (the stand-in lists flat rows, so none is made).</summary>
	public class UltraGridGroupByRow : UltraGridRow
	{
		internal UltraGridGroupByRow(UltraGrid grid, DataGridViewRow row) : base(grid, row) { }
	}

	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		readonly UltraGrid m_Grid;
		internal RowsCollection(UltraGrid grid) { m_Grid = grid; }

		/// <summary>The rows, without the add-new row.</summary>
		public int Count { get { return m_Grid.View.Rows.Count - (m_Grid.View.AllowUserToAddRows ? 1 : 0); } }
		public UltraGridRow this[int index] { get { return m_Grid.RowOf(m_Grid.View.Rows[index]); } }

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			foreach (DataGridViewRow row in m_Grid.View.Rows)
				if (!row.IsNewRow)
					yield return m_Grid.RowOf(row);
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		readonly UltraGrid m_Grid;
		internal SelectedRowsCollection(UltraGrid grid) { m_Grid = grid; }

		public int Count { get { return m_Grid.View.SelectedRows.Count; } }
		public void Add(UltraGridRow row) { row.Selected = true; }
		public void Clear() { m_Grid.View.ClearSelection(); }

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			// A copy, so a loop may change the rows it visits.
			return m_Grid.View.SelectedRows.Cast<DataGridViewRow>().Select(r => m_Grid.RowOf(r)).ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
		public SelectedRowsCollection Rows { get; private set; }
	}

	/// <summary>
	/// The grid: DataSource is a list of objects, each public property a column; InitializeLayout
	/// is raised once the columns are made, so the layout can be set then.
	/// </summary>
	public partial class UltraGrid : UserControl, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		readonly DataGridView m_View = new DataGridView();
		readonly UltraGridLayout m_Layout;
		readonly Selected m_Selected;
		object m_DataSource;

		public UltraGrid()
		{
			m_Layout = new UltraGridLayout(this);
			m_Selected = new Selected(this);
			m_View.Dock = DockStyle.Fill;
			m_View.AllowUserToAddRows = false;
			m_View.AllowUserToDeleteRows = false;
			m_View.RowHeadersVisible = false;
			m_View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_View.AutoGenerateColumns = true;
			m_View.CellClick += (sender, e) =>
			{
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && ClickCell != null)
					ClickCell(this, new ClickCellEventArgs(new UltraGridCell(this, m_View.Rows[e.RowIndex].Cells[e.ColumnIndex])));
			};
			m_View.KeyUp += (sender, e) => OnKeyUp(e);
			m_View.CellBeginEdit += (sender, e) =>
			{
				if (m_View.Rows[e.RowIndex].IsNewRow && BeforeRowInsert != null)
				{
					BeforeRowInsertEventArgs args = new BeforeRowInsertEventArgs();
					BeforeRowInsert(this, args);
					e.Cancel = args.Cancel;
				}
			};
			m_View.UserAddedRow += (sender, e) =>
			{
				if (AfterRowInsert != null)
					AfterRowInsert(this, new RowEventArgs(RowOf(m_View.Rows[e.Row.Index - 1])));
			};
			// DataGridView raises UserDeletedRow once per deleted row, so deleting several rows
			// raises AfterRowsDeleted several times here, where Infragistics raises it once after
			// the rows are gone.
			m_View.UserDeletedRow += (sender, e) =>
			{
				if (AfterRowsDeleted != null)
					AfterRowsDeleted(this, EventArgs.Empty);
			};
			Controls.Add(m_View);
		}

		internal DataGridView View { get { return m_View; } }
		internal UltraGridLayout Layout { get { return m_Layout; } }
		internal string SortKey { get; set; }
		internal bool SortDescending { get; set; }

		public event InitializeLayoutEventHandler InitializeLayout;
		public event ClickCellEventHandler ClickCell;
		public event CellEventHandler AfterCellUpdate;
		public event BeforeRowInsertEventHandler BeforeRowInsert;
		public event RowEventHandler AfterRowInsert;
		public event EventHandler AfterRowsDeleted;

		public UltraGridLayout DisplayLayout { get { return m_Layout; } }
		public RowsCollection Rows { get { return new RowsCollection(this); } }
		public Selected Selected { get { return m_Selected; } }

		public UltraGridRow ActiveRow
		{
			get { return m_View.CurrentRow == null ? null : RowOf(m_View.CurrentRow); }
		}

		public object DataSource
		{
			get { return m_DataSource; }
			set
			{
				m_DataSource = value;
				if (value is UltraDataSource)
					((UltraDataSource)value).Rows.Changed += delegate { DataBind(); };
				DataBind();
			}
		}

		/// <summary>Lists the source's items again (sorted by the band's sorted column).</summary>
		public void DataBind()
		{
			UltraDataSource dataSource = m_DataSource as UltraDataSource;
			if (dataSource != null)
			{
				// With an UltraDataSource the values are copied into unbound grid rows, only as
				// many columns as both sides have, and SortKey is not used; edits and added or
				// deleted rows stay in the grid and never reach the source's Rows, unlike
				// Infragistics, which binds to the source.
				m_View.Rows.Clear();
				foreach (UltraDataRow row in dataSource.Rows)
					m_View.Rows.Add(Enumerable.Range(0, Math.Min(m_View.Columns.Count, dataSource.Band.Columns.Count)).Select(i => row[i]).ToArray());
				return;
			}
			IEnumerable items = m_DataSource as IEnumerable;
			bool firstBinding = m_View.Columns.Count == 0;
			if (items == null)
			{
				m_View.DataSource = null;
				return;
			}
			List<object> list = items.Cast<object>().ToList();
			if (SortKey != null && list.Count > 0)
			{
				var property = TypeDescriptor.GetProperties(list[0])[SortKey];
				if (property != null)
					list = (SortDescending ? list.OrderByDescending(i => property.GetValue(i)) : list.OrderBy(i => property.GetValue(i))).ToList();
			}
			Type itemType = m_DataSource.GetType().IsGenericType ? m_DataSource.GetType().GetGenericArguments()[0] : (list.Count > 0 ? list[0].GetType() : typeof(object));
			IBindingList binding = (IBindingList)Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(itemType));
			foreach (object item in list)
				binding.Add(item);
			m_View.DataSource = binding;
			// InitializeLayout fires here only when this call is the first to generate columns,
			// never for an UltraDataSource and not again when DataSource is later set to another
			// list; Infragistics raises it each time the grid is bound to a data source.
			if (firstBinding && m_View.Columns.Count > 0 && InitializeLayout != null)
				InitializeLayout(this, new InitializeLayoutEventArgs(m_Layout));
		}

		internal UltraGridRow RowOf(DataGridViewRow row)
		{
			return new UltraGridRow(this, row);
		}

		internal void RaiseAfterCellUpdate(UltraGridCell cell)
		{
			if (AfterCellUpdate != null)
				AfterCellUpdate(this, new CellEventArgs(cell));
		}
	}
}
