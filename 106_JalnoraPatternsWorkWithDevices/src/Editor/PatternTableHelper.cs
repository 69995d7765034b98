/*
 * Edits table-shaped pattern layouts. Each layout is a tree of elements: a table's children are
 * rows, each row's children are cells, and a cell's colSpan and rowSpan attributes decide which
 * grid columns it covers. Most methods walk the rows in order with a rolling boolean occupancy
 * window (the OccupiedMatrix_ helpers), where entry 0 is the current row and later entries hold
 * marks from spans reaching down from rows above; this turns a cell's index in its row into a grid
 * column. On that basis they find or create the cell under a grid position, insert or delete rows
 * and columns while adjusting spans, columnsStyle and responsiveSizes, and resize or trim a table.
 * The nested PatternCellLocator instead keeps its own integer occupancy for a table filled row by
 * row, reusing, clearing or adding cells as it goes. The last methods derive layout names for the
 * tables inside a grid element.
 */
using PropertyManager = Jalnora.Common.Properties.PropertyManager;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Forms;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Xml;
using Jalnora.Common.Collections;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using System.Windows.Forms;
using CaldaTro.Common.Strategies.ViewUITemplate;
using Jalnora.Common.Diagnostics;


namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class PatternTableHelper
	{
		/// <summary>
		/// Hands out the cell element for successive grid positions of one table. It reuses each
		/// row's existing cells in order, clears those that land before the requested column and
		/// adds cells when the row runs out. The occupancy it records makes later calls skip
		/// columns already taken by earlier cells and their spans.
		/// </summary>
		public class PatternCellLocator
		{
			/// <summary>
			/// Occupancy values: FREE marks a column no cell or span covers yet, SPAN marks a
			/// column covered by a span, and any value of zero or more is the index of the cell
			/// starting there in its row's children.
			/// </summary>
			private const int FREE = -1;
			private const int SPAN = -2;
			private IPatternElementFactory m_Factory;
			private PatternInstanceElement m_Table;
			/// <summary>
			/// One list per table row, indexed by grid column. Rows are added as span marking
			/// reaches them, so it can run ahead of the table's rows.
			/// </summary>
			private IList<IList<int>> m_OccupiedMatrix;

			public PatternCellLocator(IPatternElementFactory factory, PatternInstanceElement table)
			{
				m_Factory = factory;
				m_Table = table;
				m_OccupiedMatrix = new List<IList<int>>();
			}

			/// <summary>
			/// Returns the cell for pos and records it as covering colSpan by rowSpan. The search
			/// starts just after the last cell recorded in that row, so within a row positions must
			/// come in increasing column order. Example: if row 0 records cell 0 at column 0 and
			/// pos.Column is 2, cell index 1 lands at column 1 as filler, then cell index 2 lands
			/// at column 2 and is returned.
			/// </summary>
			public PatternInstanceElement Get(System.Windows.Forms.TableLayoutPanelCellPosition pos, int colSpan, int rowSpan)
			{
				CreateRows(pos.Row);

				PatternInstanceElement row = m_Table.Children[pos.Row];
				IList<int> occupiedRow = m_OccupiedMatrix[pos.Row];
				int col;
				// col is the column after the last recorded cell, and cellIndex is the row child
				// that follows it.
				int cellIndex = GetNextCellIndex(occupiedRow, out col);

				while (true)
				{
					// Skips SPAN entries left by cells above and writes cellIndex into the chosen
					// column.
					col = FindFreeColumn(occupiedRow, col, cellIndex);

					PatternInstanceElement cell;
					if (cellIndex < row.Children.Count)
					{
						cell = row.Children[cellIndex];
						// An existing cell that falls before the requested column becomes filler:
						// its content moves away and its properties are reset.
						if (pos.Column > col)
							ClearCell(cell);
					}
					else
					{
						cell = m_Factory.AddNewElement(row, "cell");
					}

					// If pos.Column is already covered, the cell goes to the next free column
					// after it.
					if (pos.Column <= col)
					{
						SetOccupiedSpan(col, pos.Row, colSpan, rowSpan);
						return cell;
					}

					++cellIndex;
					++col;
				}
			}

			/// <summary>
			/// Order matters: content and attributes are copied to another cell first, then the
			/// properties are reset; the other order would copy already-reset attributes.
			/// </summary>
			public void ClearCell(PatternInstanceElement tableCell)
			{
				MoveCellContent(tableCell);
				ClearCellProperties(tableCell);
			}

			private static void ClearCellProperties(PatternInstanceElement tableCell)
			{
				// Iterates a snapshot of the descriptors and skips id, so the cell keeps its id
				// while every other changed property returns to its default.
				foreach (PropertyManager.PropertySpecDescriptor item in new List<PropertyManager.PropertySpecDescriptor>(tableCell.Attributes.GetPropertiesDescriptors()))
				{
					if (item.Name != "id" && !item.IsDefaultValue)
						item.ResetValue(tableCell.Attributes);
				}
			}

			private void MoveCellContent(PatternInstanceElement tableCell)
			{
				// Acts only when the cell has content and sits in a row, and moves only the first
				// child.
				if (tableCell.Children.Count > 0 && tableCell.Parent != null)
				{
					PatternInstanceElement child = tableCell.Children[0];
					PatternInstanceElement parent = tableCell.Parent;
					PatternInstanceElement newCell = null;
					// look for a cell in another column of the same line that has no children
					for (int index = tableCell.Index + 1; index < parent.Children.Count; ++index)
					{
						PatternInstanceElement item = parent.Children[index];
						if (item.Children.Count == 0)
						{
							newCell = item;
							break;
						}
					}
					if (newCell == null)
					{
						// if not found, create a new one
						newCell = m_Factory.AddNewElement(parent, "cell");
					}
					// The target is reset first so none of its own earlier settings mix with the
					// copied ones.
					ClearCellProperties(newCell);
					// move the old cell away
					string oldId = newCell.Attributes.GetPropertyValue<string>("id");
					newCell.Attributes.DeserializeFromXml(tableCell.Attributes.SerializeToXml());
					tableCell.Attributes.SetPropertyValue("id", oldId);
					child.MoveElement(newCell);
				}
			}

			/// <summary>
			/// Ensures the table and the occupancy list both have entries up to the given row
			/// index.
			/// </summary>
			private void CreateRows(int row)
			{
				while (m_Table.Children.Count <= row)
					m_Factory.AddNewElement(m_Table, "row");
				while (m_OccupiedMatrix.Count <= row)
					m_OccupiedMatrix.Add(new List<int>());
			}

			/// <summary>
			/// Scans from the right for the last column holding a cell index. Example: [0, SPAN, 1,
			/// FREE] gives col 3 and returns 2; a row with no cell index gives 0 and 0.
			/// </summary>
			private static int GetNextCellIndex(IList<int> occupiedRow, out int col)
			{
				for (int i = occupiedRow.Count - 1; i >= 0; --i)
				{
					if (occupiedRow[i] >= 0)
					{
						col = i + 1;
						return occupiedRow[i] + 1;
					}
				}
				col = 0;
				return 0;
			}

			/// <summary>
			/// Returns the first FREE column at or after col, appending one if none exists, and
			/// claims it for cellIndex.
			/// </summary>
			private static int FindFreeColumn(IList<int> occupiedRow, int col, int cellIndex)
			{
				for ( ; col < occupiedRow.Count; ++col)
				{
					if (occupiedRow[col] == FREE)
						break;
				}
				if (col >= occupiedRow.Count)
					occupiedRow.Add(cellIndex);
				else
					occupiedRow[col] = cellIndex;
				return col;
			}

			/// <summary>
			/// In the starting row only the columns after the cell are marked, since its own column
			/// already holds its index; each further row covered by rowSpan is marked across the
			/// full width. Example: col 1, colSpan 2, rowSpan 2 marks column 2 of row r and columns
			/// 1 and 2 of row r+1.
			/// </summary>
			private void SetOccupiedSpan(int col, int row, int colSpan, int rowSpan)
			{
				SetOccupiedSpanRow(m_OccupiedMatrix[row], col + 1, colSpan - 1);
				while (rowSpan > 1)
				{
					++row;
					--rowSpan;
					if (m_OccupiedMatrix.Count == row)
						m_OccupiedMatrix.Add(new List<int>());
					SetOccupiedSpanRow(m_OccupiedMatrix[row], col, colSpan);
				}
			}

			/// <summary>
			/// Pads with FREE up to col so skipped columns stay available, then writes SPAN over
			/// colSpan columns, overwriting or appending.
			/// </summary>
			private static void SetOccupiedSpanRow(IList<int> occupiedRow, int col, int colSpan)
			{
				while (occupiedRow.Count < col)
				{
					occupiedRow.Add(FREE);
				}
				for ( ; colSpan > 0; --colSpan)
				{
					if (occupiedRow.Count > col)
						occupiedRow[col] = SPAN;
					else
						occupiedRow.Add(SPAN);
					++col;
				}
			}

			/// <summary>
			/// True only when there is one occupancy list per table row and, in each row, the index
			/// after the last recorded cell equals the row's cell count, meaning every cell was
			/// handed out. Spans running past the last row make it false.
			/// </summary>
			public bool Check()
			{
				if (m_OccupiedMatrix.Count != m_Table.Children.Count)
					return false;
				int col;
				for (int i = 0; i < m_OccupiedMatrix.Count; ++i)
				{
					int cellIndex = GetNextCellIndex(m_OccupiedMatrix[i], out col);
					if (cellIndex != m_Table.Children[i].Children.Count)
						return false;
				}
				return true;
			}
		}

		public static bool IsValidContainer(PatternInstanceElement table)
		{
			return LayoutReferenceHelper.IsTableElement(table) || table.Type == "LayoutSection";
		}

		/// <summary>
		/// Returns an empty element to put content in at pos, chosen by container kind. A
		/// LayoutSection gets a new item moved to index pos.Row, and a canvas gets a new cell
		/// placed in pixels from pos. A grid table gets the cell covering pos, with rows, cells or
		/// an extra empty cell created as needed.
		/// </summary>
		public static PatternInstanceElement GetFreePatternCell(IPatternElementFactory factory, PatternInstanceElement table, InsertPosition pos)
		{
			if (table.Type == "LayoutSection")
			{
				PatternInstanceElement item = factory.AddNewElement(table, "item");
				table.Children.MoveElement(item, pos.Row);
				return item;
			}
			if (LayoutReferenceHelper.IsCanvasElement(table))
			{
				// Canvas cells all live in the first row, which is created on demand.
				if (table.Children.Count == 0)
					factory.AddNewElement(table, "row");
				PatternInstanceElement tableElement = table.Children[0];
				PatternInstanceElement cell = factory.AddNewElement(tableElement, "cell");
				cell.Attributes.SetPropertyValue("userLeft", new ElementStyle { Unit = ElementStyleUnit.Pixels, Value = pos.Column });
				cell.Attributes.SetPropertyValue("userTop", new ElementStyle { Unit = ElementStyleUnit.Pixels, Value = pos.Row });
				return cell;
			}

			// Rows and columns are inserted before the scan, so the positions below already
			// include them.
			if (pos.AddColumn)
				InsertColumn(factory, table, pos.Column);
			if (pos.AddRow)
				InsertRow(factory, table, pos.Row);

			IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

			for (int i = 0; i < table.Children.Count; i++)
			{
				OccupiedMatrix_NewRow(occupiedMatrix);

				PatternInstanceElement row = table.Children[i];
				for (int j = 0; j < row.Children.Count; j++)
				{
					PatternInstanceElement cell = row.Children[j];
					int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
					int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

					int currentCol = OccupiedMatrix_NextColumn(occupiedMatrix, colSpan, rowSpan);

					// Matches the first cell in row-major order whose span reaches down to pos.Row
					// and right past pos.Column. Example: for pos row 1, column 2, a row-0 cell at
					// column 1 with rowSpan 2 and colSpan 2 matches, since 0+2>1 and 1+2>2.
					if (i + rowSpan > pos.Row && currentCol + colSpan > pos.Column)
					{
						// A cell with content is not reused; a new empty cell is inserted before
						// it and returned instead.
						if (cell.Children.Count > 0)
							cell = InsertPatternCell(factory, cell);
						return cell;
					}
				}
				// Rows below pos.Row cannot cover it, so the scan stops there.
				if (i == pos.Row)
					break;
			}

			// No cell covers pos. A negative row is treated as row 0, and each appended row shifts
			// the window so that entry 0 follows the last row.
			int maxRow = Math.Max(0, pos.Row);
			while (table.Children.Count <= maxRow)
			{
				factory.AddNewElement(table, "row");
				OccupiedMatrix_NewRow(occupiedMatrix);
			}
			PatternInstanceElement newCell;
			PatternInstanceElement theRow = table.Children[maxRow];
			// Appends 1x1 cells until one lands at or past pos.Column. Example: with columns 0 and
			// 1 filled and pos.Column 3, cells land at 2 and then 3, and the one at 3 is returned.
			do
			{
				newCell = factory.AddNewElement(theRow, "cell");
			}
			while (OccupiedMatrix_NextColumn(occupiedMatrix, 1, 1) < pos.Column);
			return newCell;
		}

		/// <summary>
		/// Uses the same scan as GetFreePatternCell without changing anything. It returns true for
		/// a null, non-table or canvas container and for a position no cell covers.
		/// </summary>
		public static bool IsFreePatternCell(PatternInstanceElement table, InsertPosition pos)
		{
			if (table != null &&
				LayoutReferenceHelper.IsTableElement(table) &&
				!LayoutReferenceHelper.IsCanvasElement(table))
			{
				IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

				for (int i = 0; i < table.Children.Count; i++)
				{
					OccupiedMatrix_NewRow(occupiedMatrix);

					PatternInstanceElement row = table.Children[i];
					for (int j = 0; j < row.Children.Count; j++)
					{
						PatternInstanceElement cell = row.Children[j];
						int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
						int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

						int currentCol = OccupiedMatrix_NextColumn(occupiedMatrix, colSpan, rowSpan);

						if (i + rowSpan > pos.Row && currentCol + colSpan > pos.Column)
						{
							return cell.Children.Count == 0;
						}
					}
					if (i == pos.Row)
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Creates an empty cell directly before oldCell and shifts responsive sizes for a cell
		/// inserted at that column index and row index.
		/// </summary>
		public static PatternInstanceElement InsertPatternCell(IPatternElementFactory factory, PatternInstanceElement oldCell)
		{
			PatternInstanceElement tableLine = oldCell.Parent;
			PatternInstanceElement newCell = factory.AddNewElement(tableLine, "cell");
			// The factory appends the cell, so it is moved to oldCell's index, which pushes
			// oldCell one place right.
			tableLine.Children.Remove(newCell);
			tableLine.Children.Insert(oldCell.Index, newCell);
			PatternInstanceElement table = tableLine.Parent;
			InsertDeleteFromResponsiveSizes(table, null, new System.Windows.Forms.TableLayoutPanelCellPosition[] { new System.Windows.Forms.TableLayoutPanelCellPosition(newCell.Index, tableLine.Index) }, null, null);
			return newCell;
		}

		/// <summary>
		/// Inserts an empty row at insertRowIndex, or appends rows until that index exists, then
		/// lengthens spans from rows above that cross it. Example: a row-1 cell with rowSpan 2
		/// gives 1+2&gt;2 for an insert at 2 and grows to rowSpan 3, but is left alone for an
		/// insert at 3.
		/// </summary>
		public static void InsertRow(IPatternElementFactory factory, PatternInstanceElement table, int insertRowIndex)
		{
			if (insertRowIndex < table.Children.Count)
			{
				PatternInstanceElement newRow = factory.AddNewElement(table, "row");
				table.Children.Remove(newRow);
				table.Children.Insert(insertRowIndex, newRow);
				InsertDeleteFromResponsiveSizes(table, new int[] { insertRowIndex }, null, null, null);
			}
			else
			{
				// Appending past the end leaves responsive sizes untouched.
				while (insertRowIndex >= table.Children.Count)
					factory.AddNewElement(table, "row");
			}
			for (int i = 0; i < insertRowIndex; ++i)
			{
				foreach (PatternInstanceElement child in table.Children[i].Children)
				{
					int rowSpan = child.Attributes.GetPropertyValue<int>("rowSpan");
					if (i + rowSpan > insertRowIndex)
						child.Attributes.SetPropertyValue("rowSpan", rowSpan + 1);
				}
			}
		}

		/// <summary>
		/// Inserts a grid column at insertColumnIndex. In each row, either a new empty cell goes
		/// before the cell starting at that column, or a cell spanning across it grows by one. The
		/// widest row is then padded so the column exists, and a default column style is inserted
		/// at the same index.
		/// </summary>
		public static void InsertColumn(IPatternElementFactory factory, PatternInstanceElement table, int insertColumnIndex)
		{
			TableStyleCollection columnsStyle = table.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
			
			if (table.Children.Count == 0)
				factory.AddNewElement(table, "row");
			// A table with no cells first gets one cell and one column style, so the scan has a
			// column to work from.
			if (table.Children.TrueForAll(r => r.Children.Count == 0))
			{
				factory.AddNewElement(table.Children[0], "cell");
				columnsStyle.Styles.Add(ElementStyle.StylePlatformDefault);
			}

			PatternInstanceElement firstRowMax = null;
			int columnsMax = 0;

			IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

			for (int i = 0; i < table.Children.Count; i++)
			{
				OccupiedMatrix_NewRow(occupiedMatrix);

				PatternInstanceElement row = table.Children[i];
				int columnCount = 0;
				for (int j = 0; j < row.Children.Count; j++)
				{
					PatternInstanceElement cell = row.Children[j];
					int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
					int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

					// Only the start column is read, so cells at or past the insert point are
					// never marked and the row's measured width stops there.
					int currentCol = OccupiedMatrix_NextColumnOnly(occupiedMatrix);

					// A cell starting after the insert point means that column is covered from
					// above in this row, so nothing is added here.
					if (currentCol > insertColumnIndex)
						break;
					else if (currentCol == insertColumnIndex)
					{
						PatternInstanceElement newCell = factory.AddNewElement(row, "cell");
						row.Children.MoveElement(newCell, j);
						columnCount = 1;
						break;
					}
					else
					{
						OccupiedMatrix_NextColumnSpans(occupiedMatrix, colSpan, rowSpan, currentCol);
						if (currentCol + colSpan > insertColumnIndex)
						{
							cell.Attributes.SetPropertyValue("colSpan", colSpan + 1);
							columnCount = 1;
							break;
						}
					}
				}

				// columnCount adds the inserted column to the row's measured width; the row with
				// the largest result is the one padded below.
				if (occupiedMatrix[0].Count + columnCount > columnsMax)
				{
					columnsMax = occupiedMatrix[0].Count + columnCount;
					firstRowMax = row;
				}
			}

			if (firstRowMax != null)
			{
				// Pads until the width passes insertColumnIndex. Example: width 3 and index 5 add
				// three cells, covering columns 3, 4 and 5.
				while (columnsMax++ <= insertColumnIndex)
					factory.AddNewElement(firstRowMax, "cell");
			}

			// Keeps columnsStyle aligned with the grid columns; past its end the style is appended
			// instead.
			if (insertColumnIndex < columnsStyle.Styles.Count)
			{
				columnsStyle.Styles.Insert(insertColumnIndex, ElementStyle.StylePlatformDefault);
			}
			else
			{
				columnsStyle.Styles.Add(ElementStyle.StylePlatformDefault);
			}
			table.Attributes.SetPropertyValue("columnsStyle", columnsStyle);
		}
		
		/// <summary>
		/// Applies row inserts, cell inserts, cell removals and row removals, in that order, to the
		/// result of Clone and stores it back as responsiveSizes. A table without responsiveSizes
		/// is left as is. Each cell position is a column index within its row plus a row index.
		/// </summary>
		internal static void InsertDeleteFromResponsiveSizes(PatternInstanceElement table, IEnumerable<int> insertRowIndices, IEnumerable<System.Windows.Forms.TableLayoutPanelCellPosition> insertCellIndices, IEnumerable<System.Windows.Forms.TableLayoutPanelCellPosition> removeCellIndices, IEnumerable<int> removeRowIndices)
		{
			ResponsiveSizes sizes = table.Attributes.GetPropertyValue<ResponsiveSizes>("responsiveSizes");
			if (sizes != null)
			{
				ResponsiveSizes clone = sizes.Clone();
				if (insertRowIndices != null)
				{
					foreach(int index in insertRowIndices)
					{
						clone.InsertRow(index);
					}
				}
				if (insertCellIndices != null)
				{
					foreach(System.Windows.Forms.TableLayoutPanelCellPosition pos in insertCellIndices)
					{
						clone.InsertCell(pos);
					}
				}
				if (removeCellIndices != null)
				{
					foreach(System.Windows.Forms.TableLayoutPanelCellPosition pos in removeCellIndices)
					{
						clone.DeleteCell(pos);
					}
				}
				if (removeRowIndices != null)
				{
					foreach(int index in removeRowIndices)
					{
						clone.DeleteRow(index);
					}
				}
				table.Attributes.SetPropertyValue("responsiveSizes", clone);
			}
		}

		/// <summary>
		/// Removes the row if it exists and updates responsive sizes, then shortens by one every
		/// span from rows above that reaches the deleted index. Example: a row-0 cell with rowSpan
		/// 3 and deleteRowIndex 1 gives 0+3&gt;1, so it becomes rowSpan 2.
		/// </summary>
		public static void DeleteRow(IPatternElementFactory factory, PatternInstanceElement table, int deleteRowIndex)
		{
			if (table.Children.Count > deleteRowIndex)
			{
				table.Children.RemoveElement(table.Children[deleteRowIndex]);
				InsertDeleteFromResponsiveSizes(table, null, null, null, new int[] { deleteRowIndex });
			}
			else
			{
				// An index past the end is clamped to the row count, so only spans reaching beyond
				// the last row are shortened.
				deleteRowIndex = table.Children.Count;
			}
			for (int i = 0; i < deleteRowIndex; ++i)
			{
				foreach (PatternInstanceElement child in table.Children[i].Children)
				{
					int rowSpan = child.Attributes.GetPropertyValue<int>("rowSpan");
					if (i + rowSpan > deleteRowIndex)
						child.Attributes.SetPropertyValue("rowSpan", rowSpan - 1);
				}
			}
		}

		/// <summary>
		/// In each row, the cell covering the column at insertColumnIndex is removed if it is one
		/// column wide, or narrowed by one otherwise. The matching column style is removed if
		/// present.
		/// </summary>
		public static void DeleteColumn(IPatternElementFactory factory, PatternInstanceElement table, int insertColumnIndex)
		{
			TableStyleCollection columnsStyle = table.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");

			IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

			for (int i = 0; i < table.Children.Count; i++)
			{
				OccupiedMatrix_NewRow(occupiedMatrix);

				PatternInstanceElement row = table.Children[i];
				for (int j = 0; j < row.Children.Count; j++)
				{
					PatternInstanceElement cell = row.Children[j];
					int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
					int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

					int currentCol = OccupiedMatrix_NextColumn(occupiedMatrix, colSpan, rowSpan);

					// A cell starting past the column cannot cover it; a column covered from above
					// leaves the row untouched.
					if (currentCol > insertColumnIndex)
						break;
					if (currentCol + colSpan > insertColumnIndex)
					{
						if (colSpan == 1)
						{
							row.Children.RemoveElement(cell);
							break;
						}
						else
						{
							// this cell occupies more than one column, shrink it
							cell.Attributes.SetPropertyValue("colSpan", colSpan - 1);
							break;
						}
					}
				}
			}

			if (insertColumnIndex < columnsStyle.Styles.Count)
			{
				columnsStyle.Styles.RemoveAt(insertColumnIndex);
				table.Attributes.SetPropertyValue("columnsStyle", columnsStyle);
			}
		}

		public static int GetRowCount(PatternInstanceElement table)
		{
			return GetRowCount(table, true);
		}

		/// <summary>
		/// Returns the furthest row any cell's rowSpan reaches; with countEmpty it is also at least
		/// the number of row elements. Example: three rows where only row 0 has a cell, with
		/// rowSpan 1, give 3 with countEmpty and 1 without.
		/// </summary>
		private static int GetRowCount(PatternInstanceElement table, bool countEmpty)
		{
			int rows = 0;
			for (int i = 0; i < table.Children.Count; ++i)
			{
				if (countEmpty && rows < i + 1)
					rows = i + 1;
				foreach (PatternInstanceElement child in table.Children[i].Children)
				{
					int rowSpan = child.Attributes.GetPropertyValue<int>("rowSpan");
					if (rows < i + rowSpan)
						rows = i + rowSpan;
				}
			}
			return rows;
		}

		/// <summary>
		/// Returns the widest row in grid columns, counting columns covered by spans from above as
		/// well as the row's own cells.
		/// </summary>
		public static int GetColumnCount(PatternInstanceElement table)
		{
			int columns = 0;

			IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

			for (int i = 0; i < table.Children.Count; i++)
			{
				OccupiedMatrix_NewRow(occupiedMatrix);

				PatternInstanceElement row = table.Children[i];
				foreach (PatternInstanceElement cell in row.Children)
				{
					int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
					int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

					OccupiedMatrix_NextColumn(occupiedMatrix, colSpan, rowSpan);
				}

				if (columns < occupiedMatrix[0].Count)
					columns = occupiedMatrix[0].Count;
			}

			return columns;
		}

		/// <summary>
		/// Adds a new row and removes the upper one
		/// </summary>
		public static void OccupiedMatrix_NewRow(IList<IList<bool>> occupiedMatrix)
		{
			// Dropping entry 0 leaves the marks that earlier spans placed in the next row as the
			// new current row; an empty list is added only when nothing reaches down.
			if (occupiedMatrix.Count > 0)
				occupiedMatrix.RemoveAt(0);
			if (occupiedMatrix.Count == 0)
				occupiedMatrix.Add(new List<bool>());
		}

		/// <summary>
		/// Places a cell at the first free column of the current row, marks its area and returns
		/// that column.
		/// </summary>
		public static int OccupiedMatrix_NextColumn(IList<IList<bool>> occupiedMatrix, int colSpan, int rowSpan)
		{
			int col = OccupiedMatrix_NextColumnOnly(occupiedMatrix);
			OccupiedMatrix_NextColumnSpans(occupiedMatrix, colSpan, rowSpan, col);
			return col;
		}

		/// <summary>
		/// First unmarked column of the current row, or the row's length if every entry is marked.
		/// </summary>
		private static int OccupiedMatrix_NextColumnOnly(IList<IList<bool>> occupiedMatrix)
		{
			int col = 0;
			foreach (bool occupied in occupiedMatrix[0])
			{
				if (!occupied)
					break;
				++col;
			}
			return col;
		}

		/// <summary>
		/// Marks rowSpan rows by colSpan columns from col, adding window rows and padding with
		/// false as needed. A zero span marks nothing, so the next cell gets the same column.
		/// </summary>
		private static void OccupiedMatrix_NextColumnSpans(IList<IList<bool>> occupiedMatrix, int colSpan, int rowSpan, int col)
		{
			for (int i = 0; i < rowSpan; ++i)
			{
				if (i == occupiedMatrix.Count)
					occupiedMatrix.Add(new List<bool>());
				while (occupiedMatrix[i].Count < col)
				{
					occupiedMatrix[i].Add(false);
				}
				for (int j = col; j < col + colSpan; ++j)
				{
					if (occupiedMatrix[i].Count > j)
						occupiedMatrix[i][j] = true;
					else
						occupiedMatrix[i].Add(true);
				}
			}
		}

		/// <summary>
		/// Drops trailing empty cells, fits the row count to what cells and spans reach without
		/// counting empty rows, then invalidates the resolver cache for the table's attributes.
		/// </summary>
		public static void RemoveUnusedCellRows(PatternInstanceElement table)
		{
			RemoveUnusedCells(table);
			FixRowCount(table, false);
			ResolversCache.Instance.InvalidateCache(table.Attributes);
		}

		/// <summary>
		/// Removes cells from the end of each row until one with content is met; empty cells before
		/// it stay.
		/// </summary>
		private static void RemoveUnusedCells(PatternInstanceElement table)
		{
			foreach (PatternInstanceElement row in table.Children)
			{
				for (int i = row.Children.Count - 1; i >= 0; --i)
				{
					if (row.Children[i].Children.Count > 0)
						break;
					// remove this unused cell
					row.Children.RemoveElement(row.Children[i]);
				}
			}
		}

		/// <summary>
		/// Resizes the table toward columns by rows without losing content. Spans are clipped to
		/// the target, empty cells past the last column are removed, and cells with content raise
		/// the targets to cover them. Trailing empty cells are trimmed from every row but the
		/// widest, which is padded instead; rows and columnsStyle are then fitted to the targets.
		/// </summary>
		public static void SetRowColumnCount(IPatternElementFactory factory, PatternInstanceElement table, int columns, int rows)
		{
			// With rows zero the cell pass is skipped: columns stays as given and every trailing
			// empty row is removed.
			if (rows != 0)
			{
				if (table.Children.Count == 0)
					factory.AddNewElement(table, "row");

				PatternInstanceElement firstRowMax = null;
				int rowsMax = 0;
				int columnsMax = 0;
				int columnsRowMax = 0;

				IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();

				for (int i = 0; i < table.Children.Count; i++)
				{
					OccupiedMatrix_NewRow(occupiedMatrix);

					PatternInstanceElement row = table.Children[i];
					for (int j = 0; j < row.Children.Count; j++)
					{
						PatternInstanceElement cell = row.Children[j];
						int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
						int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");

						int currentCol = OccupiedMatrix_NextColumnOnly(occupiedMatrix);

						// Spans wider than one are clipped at the target edge but never below 1.
						// Example: with columns 4, a cell at column 2 with colSpan 3 becomes
						// colSpan 2.
						if (colSpan > 1 && currentCol + colSpan > columns)
						{
							colSpan = Math.Max(1, columns - currentCol);
							cell.Attributes.SetPropertyValue("colSpan", colSpan);
						}
						if (rowSpan > 1 && i + rowSpan > rows)
						{
							rowSpan = Math.Max(1, rows - i);
							cell.Attributes.SetPropertyValue("rowSpan", rowSpan);
						}

						OccupiedMatrix_NextColumnSpans(occupiedMatrix, colSpan, rowSpan, currentCol);

						// Empty cells at or past the column limit are removed, and j steps back so
						// the cell moving into that index is examined next.
						if (cell.Children.Count == 0)
						{
							if (currentCol >= columns)
							{
								row.Children.RemoveElement(cell);
								--j;
							}
						}
						else
						{
							// Cells with content record their far edge, which later raises columns
							// and rows so they are not cut off.
							if (currentCol + colSpan > columnsMax)
								columnsMax = currentCol + colSpan;
							if (i + rowSpan > rowsMax)
								rowsMax = i + rowSpan;
						}
					}

					// Row width minus one per trailing empty cell; the row with the largest value
					// is kept for padding.
					int columnsLocal = occupiedMatrix[0].Count;
					int y;
					for (y = row.Children.Count - 1; y >= 0; --y)
					{
						if (row.Children[y].Children.Count > 0)
							break;
						--columnsLocal;
					}
					if (columnsLocal > columnsRowMax)
					{
						columnsRowMax = columnsLocal;
						firstRowMax = row;
					}
				}

				// removing empty cells on end of line
				foreach (PatternInstanceElement row in table.Children)
				{
					if (row != firstRowMax)
					{
						for (int i = row.Children.Count - 1; i >= 0; --i)
						{
							if (row.Children[i].Children.Count > 0)
								break;
							// remove this unused cell
							row.Children.RemoveElement(row.Children[i]);
						}
					}
				}

				if (firstRowMax != null)
				{
					// Example: width 2 and columns 4 add two cells.
					while (columnsRowMax++ < columns)
					{
						factory.AddNewElement(firstRowMax, "cell");
					}
				}

				if (columnsMax > columns)
					columns = columnsMax;
				if (rowsMax > rows)
					rows = rowsMax;

				while (table.Children.Count < rows)
				{
					factory.AddNewElement(table, "row");
				}
			}

			// Trailing rows past the target are removed only while all their cells are empty.
			while (table.Children.Count > rows && table.Children[table.Children.Count - 1].Children.TrueForAll(e => e.Children.Count == 0))
				table.Children.RemoveElement(table.Children[table.Children.Count - 1]);

			TableStyleCollection columnsStyle = table.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
			// columnsStyle is trimmed or padded with default styles to exactly one entry per
			// column.
			if (columnsStyle.Styles.Count != columns)
			{
				if (columnsStyle.Styles.Count > columns)
				{
					columnsStyle.Styles.RemoveRange(columns, columnsStyle.Styles.Count - columns);
				}
				else
				{
					while (columnsStyle.Styles.Count < columns)
						columnsStyle.Styles.Add(ElementStyle.StylePlatformDefault);
				}
				table.Attributes.SetPropertyValue("columnsStyle", columnsStyle);
			}
			FixRowCount(table);
			ResolversCache.Instance.InvalidateCache(table.Attributes);
		}

		public static void FixRowCount(PatternInstanceElement table)
		{
			FixRowCount(table, true);
		}

		/// <summary>
		/// Matches the row elements to GetRowCount. With countEmpty the count never falls below the
		/// current row count, so only rows reached by spans are added; without it, trailing rows no
		/// cell reaches are removed.
		/// </summary>
		private static void FixRowCount(PatternInstanceElement table, bool countEmpty)
		{
			int rowCount = GetRowCount(table, countEmpty);
			// round off the number of table rows to the number of table cells by rows
			while (table.Children.Count < rowCount)
				table.Children.AddNewElement("row");
			while (table.Children.Count > rowCount)
				table.Children.RemoveElement(table.Children[rowCount]);
		}

		/// <summary>
		/// Example: index 0 gives Layout1.
		/// </summary>
		public static string GetBaseGridLayoutName(int index)
		{
			return "Layout" + (index + 1);
		}

		/// <summary>
		/// Uses layoutName, or when that is null or empty the name built from the table's index
		/// among its siblings.
		/// </summary>
		public static string GetTableGridLayoutName(PatternInstanceElement tableElement)
		{
			string name = tableElement.Attributes.GetPropertyValue<string>("layoutName");
			if (string.IsNullOrEmpty(name))
				name = GetBaseGridLayoutName(tableElement.Index);
			return name;
		}

		/// <summary>
		/// Lazily yields each child table of the grid paired with its layout name.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, PatternInstanceElement>> GetGridNamedTables(PatternInstanceElement gridElement)
		{
			foreach (PatternInstanceElement tableElement in gridElement.Children)
			{
				string name = GetTableGridLayoutName(tableElement);
				yield return new KeyValuePair<string, PatternInstanceElement>(name, tableElement);
			}
		}

		/// <summary>
		/// Returns defaultTable when a child has exactly that name, otherwise the first child's
		/// name, and Layout1 when the grid has no children.
		/// </summary>
		public static string GetDefaultGridNamedTable(PatternInstanceElement gridElement)
		{
			string defaultName = gridElement.Attributes.GetPropertyValue<string>("defaultTable");
			if (!string.IsNullOrEmpty(defaultName))
			{
				foreach (KeyValuePair<string, PatternInstanceElement> kv in GetGridNamedTables(gridElement))
				{
					if (defaultName.Equals(kv.Key))
					{
						return defaultName;
					}
				}
			}
			foreach (KeyValuePair<string, PatternInstanceElement> kv in GetGridNamedTables(gridElement))
			{
				return kv.Key;
			}
			return GetBaseGridLayoutName(0);
		}
	}
}
