/*
 * Computes the position and size of every cell in a pattern table element so that they can be laid
 * out. TableLayoutHelper walks the element tree and builds a TableLayout, which wraps a
 * LayoutMatrix. The LayoutMatrix does all its work in its constructor. LoadMatrix places each cell
 * element into a TableStruct grid, growing rows and columns as spans need. ComputeBounds then
 * derives offsets and sizes from the table's rowsStyle and columnsStyle collections, and
 * ComputeFixedBounds sums the fixed pixel heights and widths. For canvas tables, cell bounds come
 * from absolute-position attributes, and the fixed sums stay zero.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.CustomType;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using System.Xml.Serialization;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	internal class TableLayoutHelper
	{
		/// <summary>
		/// Walks up the parents until it reaches a Layout or LayoutGrid element. It returns empty
		/// if there is none, or if the one found has no parent. A LayoutGrid returns its own type,
		/// while a Layout returns the type of its parent.
		/// </summary>
		internal static string GetLayoutType(PatternInstanceElement element)
		{
			while(element != null && element.Type != "Layout" && element.Type != "LayoutGrid")
				element = element.Parent;

			if (element == null || element.Parent == null)
				return string.Empty;

			if (element.Type == "LayoutGrid")
				return element.Type;

			return element.Parent.Type;
		}

		/// <summary>
		/// Returns the type of the direct parent, skipping one Layout level if there is one, or
		/// empty when there is no parent.
		/// </summary>
		internal static string GetTableParent(PatternInstanceElement element)
		{
			PatternInstanceElement parent = element.Parent;
			if (parent != null && parent.Type == "Layout")
				parent = parent.Parent;

			if (parent != null)
				return parent.Type;

			return string.Empty;
		}

		/// <summary>
		/// Searches depth-first in child order. A table element is added without searching inside
		/// it, and any other child is searched recursively, so nested tables below a table are not
		/// returned.
		/// </summary>
		internal static List<PatternInstanceElement> GetInnerTableElement(PatternInstanceElement element)
		{
			List<PatternInstanceElement> table_parents = new List<PatternInstanceElement>();
			foreach (PatternInstanceElement child in element.Children)
			{
				if (LayoutReferenceHelper.IsTableElement(child))
				{
					table_parents.Add(child);
				}
				else
				{
					table_parents.AddRange(GetInnerTableElement(child));
				}
			}
			return table_parents;
		}

		internal static TableLayout GetLayout(PatternInstanceElement table, int[] rowHeightPlatformDefaults)
		{
			return new TableLayout(table, rowHeightPlatformDefaults);
		}

		/// <summary>
		/// Takes the widest row, measured as the sum of ColSpan over the cells listed in that row.
		/// For example, rows with spans (1,2) and (1,1) give 3. A column taken by a rowSpan from
		/// the row above is not counted in the lower row, and an empty table gives 0.
		/// </summary>
		internal static int GetColCount(LayoutTableElement table)
		{
			int max = 0;
			foreach (LayoutTableRowElement row in table.Rows)
			{
				int col = 0;
				foreach (LayoutTableCellElement cell in row.Cells)
				{
					col += cell.ColSpan;
				}
				if (col > max)
					max = col;
			}
			return max;
		}
	}

	[Serializable]
	public class TableLayout
	{
		private LayoutMatrix m_bounds;
		/// <summary>
		/// Index of the next cell that MoveNext returns. It is never reset, so each instance
		/// enumerates its cells once.
		/// </summary>
		private int m_cursor;
		
		public TableLayout()
		{
		}

		internal TableLayout(PatternInstanceElement table, int[] rowHeightPlatformDefaults)
		{
			m_bounds = new LayoutMatrix(table, rowHeightPlatformDefaults);
		}

		/// <summary>
		/// Hands out the cells in the order ComputeBounds listed them, which is row-major by each
		/// cell's first grid slot. When the list is exhausted, it returns false with a null cell.
		/// </summary>
		public bool MoveNext(out CellBounds cell)
		{
			cell = null;
			if (m_bounds.Cells.Count > m_cursor)
			{
				cell = m_bounds.Cells[m_cursor];
				m_cursor++;
				return true;
			}
			return false;
		}

		public decimal GetFixedHeightSum()
		{
			return m_bounds.HSum;
		}

		public decimal GetFixedWidthSum()
		{
			return m_bounds.WSum;
		}

		public List<CellBounds> Cells
		{
			get
			{
				return m_bounds.Cells;
			}
		}

		public int[] GetRowHeightPlatformDefaults()
		{
			return m_bounds.RowHeightPlatformDefaults;
		}
	}

	// Esta clase calcula las posiciones definitivas de las celdas.
	internal class LayoutMatrix
	{
		/// <summary>
		/// Starts as an empty 0x0 grid. NextFreeCell and the RowStruct setter grow it while cells
		/// are loaded.
		/// </summary>
		TableStruct m_bounds = new TableStruct(0, 0);
		private decimal m_wSum;
		private decimal m_hSum;

		private List<CellBounds> m_cells;
		private int[] m_RowHeightPlatformDefaults;

		private int m_rowCount
		{
			get { return m_bounds.RowCount; }
		}

		private int m_colCount
		{
			get { return m_bounds.ColCount; }
		}

		/// <summary>
		/// The order is required: ComputeBounds reads the grid filled by LoadMatrix and creates
		/// m_cells. ComputeFixedBounds reads only the style collections.
		/// </summary>
		internal LayoutMatrix(PatternInstanceElement table, int[] rowHeightPlatformDefaults)
		{
			m_RowHeightPlatformDefaults = rowHeightPlatformDefaults;
			LoadMatrix(table);
			ComputeBounds(table);
			ComputeFixedBounds(table);
		}

		internal decimal WSum
		{
			get
			{
				return m_wSum;
			}
		}

		internal decimal HSum
		{
			get
			{
				return m_hSum;
			}
		}

		internal int[] RowHeightPlatformDefaults
		{
			get
			{
				return m_RowHeightPlatformDefaults;
			}
		}

		/// <summary>
		/// Only fills the grid. Cells stay null, and no platform defaults are set.
		/// </summary>
		internal LayoutMatrix(PatternInstanceElement table)
		{
			LoadMatrix(table);
		}

		internal int Columns
		{
			get { return m_colCount; }
		}

		internal int Rows
		{
			get { return m_rowCount; }
		}

		internal List<CellBounds> Cells
		{
			get{return m_cells;}
		}

		/// <summary>
		/// Scans the grid row by row. A spanning cell fills several slots but is listed once, and
		/// its offset is set at its first (top-left) slot. Width and height are reassigned at every
		/// slot, so the last slot (bottom-right) wins. For example, columns of 100px and 50px with
		/// a colspan-2 cell at col 0 give x=0 and width 100, then 150.
		/// </summary>
		private void ComputeBounds(PatternInstanceElement table)
		{
			this.m_cells = new List<CellBounds>();
			for (int row = 0; row < m_rowCount; row++)
			{
				for (int col = 0; col < m_colCount; col++)
				{
					CellBounds cell = m_bounds[row][col];
					if (cell != null)
					{
						// Si se trata de un canvas hay que despreciar el layout calculado
						bool isCanvas = LayoutReferenceHelper.IsCanvasElement(table);
						// Canvas cells keep the absolute bounds set in PutCell.
						if (isCanvas)
						{
							if (!m_cells.Contains(cell))
								m_cells.Add(cell);
						}
						else
						{
							TableStyleCollection rows = table.Attributes.GetPropertyValue<TableStyleCollection>("rowsStyle");
							TableStyleCollection cols = table.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
							if (!m_cells.Contains(cell))
							{
								m_cells.Add(cell);
								SetOffset(cell, rows, cols, m_RowHeightPlatformDefaults);
							}

							cell.width = GetSum(cols, col, ElementStyleUnit.Pixels, null) - cell.x;
							cell.widthRelative = GetSum(cols, col, ElementStyleUnit.Percent, null) - cell.xRelative;

							cell.height = GetSum(rows, row, ElementStyleUnit.Pixels, m_RowHeightPlatformDefaults) - cell.y;
							cell.heightRelative = GetSum(rows, row, ElementStyleUnit.Percent, null) - cell.yRelative;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the Value of each style from index 0 through col whose Unit matches. A
		/// PlatformDefault style adds platformDefaults[j] when that array is given and long enough.
		/// col is clamped to the last style, and an empty collection gives 0. For example, styles
		/// [50px, 20%, PlatformDefault] with defaults [0,0,30] and col 5 give a pixel sum of
		/// 50+30=80.
		/// </summary>
		private static decimal GetSum(TableStyleCollection styles, int col, ElementStyleUnit unit, int[] platformDefaults)
		{
			decimal ret = 0;
			if (col >= styles.Styles.Count)
				col = styles.Styles.Count - 1;
			for (int j = 0; j <= col; j++)
			{
				if (styles.Styles[j].Unit == unit)
				{
					ret += styles.Styles[j].Value;
				}
				else if (styles.Styles[j].Unit == ElementStyleUnit.PlatformDefault && platformDefaults != null && j < platformDefaults.Length)
				{
					ret += platformDefaults[j];
				}
			}
			return ret;
		}

		/// <summary>
		/// Sums the rows before cell.row into yRelative (percent) or y (pixels or the row's
		/// platform default). For columns before cell.col, percent goes to xRelative and any other
		/// unit adds its Value to x. Rows or columns beyond the style count add nothing.
		/// </summary>
		private static void SetOffset(CellBounds cell, TableStyleCollection rows, TableStyleCollection cols, int[] rowHeightPlatformDefaults)
		{
			for (int i = 0; i < cell.row && i < rows.Styles.Count; i++)
			{
				ElementStyle style = rows.Styles[i];
				if (style.Unit == ElementStyleUnit.Percent)
				{
					cell.yRelative += style.Value;
				}
				else if (style.Unit == ElementStyleUnit.Pixels)
				{
					cell.y += style.Value;
				}
				else if (rowHeightPlatformDefaults != null && i < rowHeightPlatformDefaults.Length)
				{
					cell.y += rowHeightPlatformDefaults[i];
				}
			}
			for (int i = 0; i < cell.col && i < cols.Styles.Count; i++)
			{
				ElementStyle style = cols.Styles[i];
				if (style.Unit == ElementStyleUnit.Percent)
				{
					cell.xRelative += style.Value;
				}
				else
				{
					cell.x += style.Value;
				}
			}
		}

		/// <summary>
		/// One CellBounds object is shared by every grid slot its span covers, which is why
		/// ComputeBounds can list it once. Absolute values are read only for canvas cells that have
		/// children; otherwise they stay zero.
		/// </summary>
		private void PutCell(int row, int col, int rowSpan, int colSpan, PatternInstanceElement cellElement, bool absoluteLayout)
		{
			CellBounds cell = new CellBounds();
			cell.row = row;
			cell.col = col;
			if (absoluteLayout && cellElement.Children.Count>0)
			{
				PropertiesObject wpf = cellElement.Attributes;
				cell.x = wpf.GetPropertyValue<int>("absX");
				cell.y = wpf.GetPropertyValue<int>("absY");
				cell.z = wpf.GetPropertyValue<int>("zOrder");
				cell.xRelative = wpf.GetPropertyValue<int>("absRX");
				cell.yRelative = wpf.GetPropertyValue<int>("absRY");
				cell.width = wpf.GetPropertyValue<int>("absWidth");
				cell.height = wpf.GetPropertyValue<int>("absHeight");
				cell.widthRelative = wpf.GetPropertyValue<int>("absRWidth");
				cell.heightRelative = wpf.GetPropertyValue<int>("absRHeight");
			}

			for (int i = row; i < row + rowSpan; i++)
			{
				for (int j = col; j < col + colSpan; j++)
				{
					m_bounds[i][j] = cell;
				}
			}
		}

		/// <summary>
		/// First grows the rows so the row span fits. It then takes the first empty slot in the
		/// row, which may sit after slots filled by a rowSpan from above, and adds columns if the
		/// colSpan overflows. If the row is full, it appends at the end. For example, with 2
		/// columns, slot 0 taken and colSpan 2, it returns col 1 and adds 1 column. It always
		/// returns true.
		/// </summary>
		private bool NextFreeCell(int row, int rowSpan, int colSpan, out int col)
		{
			col = -1;
			if (row + rowSpan > m_rowCount)
			{
				AddRows(row + rowSpan - m_rowCount);
			}

			TableStruct.RowStruct nt = m_bounds[row];

			for (int i = 0; i < m_colCount; i++)
			{
				if (nt[i] == null)
				{
					col = i;
					if (i + colSpan > m_colCount)
					{
						AddColumns(i + colSpan - m_colCount);
					}
					return true;
				}
			}
			
			col = m_colCount;
			AddColumns(colSpan);
			return true;
		}

		private void AddRows(int r)
		{
			m_bounds.AddRow(r);
		}

		private void AddColumns(int c)
		{
			m_bounds.AddCol(c);
		}
 
		/// <summary>
		/// The table's children are rows, and each row's children are cells carrying rowSpan and
		/// colSpan attributes.
		/// </summary>
		private void LoadMatrix(PatternInstanceElement table)
		{
			int r = 0;
			foreach (PatternInstanceElement row in table.Children)
			{
				int ic = 0;
				foreach (PatternInstanceElement cell in row.Children)
				{
					int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");
					int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");

					int col;

					if (NextFreeCell(r, rowSpan, colSpan, out col))
					{
						bool absoluteLayout = LayoutReferenceHelper.IsCanvasElement(table);
						PutCell(r, col, rowSpan, colSpan, cell, absoluteLayout);
					}
					ic++;
				}
				r++;
			}
		}

		/// <summary>
		/// Calcula la suma de altos y anchos definidos como valores fijos. 
		/// Los calculos realizados se utilizan posteriormente en la creacion del design surface
		/// </summary>
		private void ComputeFixedBounds(PatternInstanceElement table)
		{
			// For canvas tables both sums stay zero. Otherwise, the heights count pixel rows plus
			// platform-default rows looked up by the row's index, and the widths count pixel
			// columns only. The sums add onto the fields, so this runs once per instance.
			bool isCanvas = LayoutReferenceHelper.IsCanvasElement(table);
			if (isCanvas)
			{
				m_hSum = 0;
				m_wSum = 0;
			}
			else
			{
				int i = 0;
				TableStyleCollection widths = table.Attributes.GetPropertyValue<TableStyleCollection>("rowsStyle");
				foreach (ElementStyle style in widths.Styles)
				{
					if (style.Unit == ElementStyleUnit.Pixels)
					{
						m_hSum += style.Value;
					}
					else if (style.Unit == ElementStyleUnit.PlatformDefault && m_RowHeightPlatformDefaults != null && i < m_RowHeightPlatformDefaults.Length)
					{
						m_hSum += m_RowHeightPlatformDefaults[i];
					}
					i++;
				}
				{
					TableStyleCollection widths2 = table.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
					foreach (ElementStyle style in widths2.Styles)
					{
						if (style.Unit == ElementStyleUnit.Pixels)
						{
							m_wSum += style.Value;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A list of rows whose cell lists can have different lengths. The column count is tracked on
	/// its own and only grows, through AddCol or SetColCount.
	/// </summary>
	internal class TableStruct
	{
		private int m_colCount;

		private List<RowStruct> m_rows = new List<RowStruct>();

		internal TableStruct(int rows, int cols)
		{
			for (int i = 0; i < rows; i++)
			{
				m_rows.Add(new RowStruct(this));
			}

			m_colCount = cols;
		}

		internal int RowCount
		{
			get { return m_rows.Count; }
		}

		internal int ColCount
		{
			get { return m_colCount; }
		}

		internal void AddRow(int count)
		{
			for (int i = 0; i < count; i++)
			{
				m_rows.Add(new RowStruct(this));
			}
		}

		internal void AddCol(int count)
		{
			m_colCount += count;
		}

		internal void SetColCount(int colCount)
		{
			if (colCount > m_colCount)
			{
				m_colCount = colCount;
			}
		}

		/// <summary>
		/// Reading past the last row returns null, while writing pads with empty rows first.
		/// </summary>
		internal RowStruct this[int index]
		{
			get
			{
				if (m_rows.Count > index) return m_rows[index];

				return null;
			}
			set
			{
				while (index >= m_rows.Count)
				{
					m_rows.Add(new RowStruct(this));
				}
				m_rows[index] = value;
			}
		}

		internal class RowStruct
		{
			private TableStruct m_table;
			private List<CellBounds> m_cells = new List<CellBounds>();

			/// <summary>
			/// For cells with ColSpan > 1 (like following)
			/// </summary>
			internal class NullCell : CellBounds
			{}

			internal RowStruct(TableStruct table)
			{
				this.m_table = table;
			}

			/// <summary>
			/// Reading returns null both past the end and for NullCell padding, so padded slots
			/// count as free. Writing pads with NullCell and raises the table's column count to
			/// match the row's length.
			/// </summary>
			internal CellBounds this[int index]
			{
				get
				{
					if (m_cells.Count > index && !(m_cells[index] is NullCell))
					{
						return m_cells[index];
					}
					return null;
				}
				set
				{
					while (index >= m_cells.Count)
					{
						m_cells.Add(new NullCell());
						m_table.SetColCount(m_cells.Count);
					}
					m_cells[index] = value;
				}
			}
		}
	}


	/// <summary>
	/// x, y, width and height hold pixel values, and the Relative fields hold percentages. Only
	/// these are written as XML attributes; row and col are excluded from XML.
	/// </summary>
	[Serializable]
	public class CellBounds
	{
		[XmlIgnore]
		public decimal row;
		[XmlIgnore]
		public decimal col;

		[XmlAttribute]
		public decimal x;
		[XmlAttribute]
		public decimal y;
		[XmlAttribute]
		public decimal z;
		[XmlAttribute]
		public decimal xRelative;
		[XmlAttribute]
		public decimal yRelative;
		[XmlAttribute]
		public decimal width;
		[XmlAttribute]
		public decimal height;
		[XmlAttribute]
		public decimal widthRelative;
		[XmlAttribute]
		public decimal heightRelative;
	}
}
