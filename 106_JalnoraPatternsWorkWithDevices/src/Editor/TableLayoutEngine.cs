using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;
using System.Linq;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Keeps the layout as a matrix of rows of controls, where a null entry is an empty cell and
	/// rows may differ in length. It can also record row and cell inserts and removals so they can
	/// be replayed on responsive sizes.
	/// </summary>
	public abstract class TableLayoutEngine : LayoutEngine, Table.ILayoutEngine, IDragLayoutEngine
	{
		/// <summary>
		/// These four lists stay null until TrackRowColumnChanges is called, so every recording
		/// site checks for null and engines that never track pay nothing.
		/// </summary>
		private IList<int> m_InsertRowIndices;
		private IList<int> m_RemoveRowIndices;
		private IList<TableLayoutPanelCellPosition> m_InsertCellIndices;
		private IList<TableLayoutPanelCellPosition> m_RemoveCellIndices;

		/// <summary>
		/// Structure containing the TableLayoutPanel control information.
		/// </summary>
		protected List<List<Control>> m_Matrix = new List<List<Control>>();

		protected abstract Rectangle GetCellRectangle(Control parent, int col, int row);
		public abstract TableLayoutPanelCellPosition GetCellPositionAt(Point pt);
		public abstract Size GetAutoSize(object container);

		protected void TrackRowColumnChanges()
		{
			m_InsertRowIndices = new List<int>();
			m_RemoveRowIndices = new List<int>();
			m_InsertCellIndices = new List<TableLayoutPanelCellPosition>();
			m_RemoveCellIndices = new List<TableLayoutPanelCellPosition>();
		}

		#region ILayoutEngine
		/// <summary>
		/// Insert a control in a specific position
		/// </summary>
		public void Insert(Control control, int col, int row)
		{
			// add rows and columns if necessary
			while (m_Matrix.Count <= row)
				m_Matrix.Add(new List<Control>());
			// The row is padded with nulls up to the column, so inserting at column 3 of an empty
			// row gives [null, null, null, control].
			List<Control> lst = m_Matrix[row];
			while (lst.Count <= col)
				lst.Add(null);

			// An empty cell is filled in place; an occupied one is shifted right, so the existing
			// control moves to col + 1.
			if (lst[col] == null)
				lst[col] = control;
			else
				lst.Insert(col, control);
		}

		public void ClearAt(TableLayoutPanelCellPosition pos)
		{
			if (pos.Row >= 0 && pos.Row < m_Matrix.Count && pos.Column >= 0 && pos.Column < m_Matrix[pos.Row].Count)
				m_Matrix[pos.Row][pos.Column] = null;
		}

		/// <summary>
		/// Removes a cell from the table
		/// </summary>
		/// <param name="pos">Position inside the table</param>
		/// <returns>returns true if the table structure logic should remove empty rows/columns</returns>
		public bool RemoveAt(TableLayoutPanelCellPosition pos)
		{
			// resposive tables need to re-layout in this case
			if (AutoRemove)
			{
				// The index is recorded before the removal, so replaying the list in order matches
				// the state each entry refers to.
				if (pos.Row >= 0 && pos.Row < m_Matrix.Count && pos.Column >= 0 && pos.Column < m_Matrix[pos.Row].Count)
				{
					if (m_RemoveCellIndices != null)
					{
						m_RemoveCellIndices.Add(pos);
					}
					m_Matrix[pos.Row].RemoveAt(pos.Column);
				}
				// Returns true even when pos is out of range, because the caller only needs to
				// know whether this table removes cells or just clears them.
				return true;
			}
			else
			{
				ClearAt(pos);
			}
			return false;
		}

		/// <summary>
		/// Removes a row from the table if all of its cells are empty.
		/// </summary>
		public bool RemoveRowIfEmpty(int row)
		{
			// resposive tables need to re-layout in this case
			if (AutoRemove && row >= 0 && row < m_Matrix.Count)
			{
				// A row holding no entries at all also counts as empty, since All is true for an
				// empty list.
				if (m_Matrix[row].All(c => c == null))
				{
					if (m_RemoveRowIndices != null)
					{
						m_RemoveRowIndices.Add(row);
					}
					m_Matrix.RemoveAt(row);
					return true;
				}
			}
			return false;
		}

		public void InsertRow(int row)
		{
			// Inserting at row == Count is ignored; only existing rows can be shifted down.
			if (row >= 0 && row < m_Matrix.Count)
			{
				m_Matrix.Insert(row, new List<Control>());
				if (m_InsertRowIndices != null)
				{
					m_InsertRowIndices.Add(row);
				}
			}
		}

		public void InsertColumn(int col)
		{
			if (col >= 0)
			{
				foreach (List<Control> controls in m_Matrix)
				{
					// Rows shorter than or equal to col are left as they are, so short rows do not
					// get padded.
					if (col < controls.Count)
					{
						controls.Insert(col, null);
					}
				}
			}
		}

		public void InsertCell(TableLayoutPanelCellPosition pos)
		{
			if (pos.Row >= 0 && pos.Column >= 0 && pos.Row < m_Matrix.Count)
			{
				List<Control> list = m_Matrix[pos.Row];
				// Like InsertRow, a position at or beyond the end of the row is ignored and not
				// recorded.
				if (pos.Column < list.Count)
				{
					if (m_InsertCellIndices != null)
					{
						m_InsertCellIndices.Add(pos);
					}
					list.Insert(pos.Column, null);
				}
			}
		}

		/// <summary>
		/// Retrieves the position of a control
		/// </summary>
		public TableLayoutPanelCellPosition CellPosition(Control c)
		{
			for (int row = 0; row < m_Matrix.Count; row++)
			{
				for (int col = 0; col < m_Matrix[row].Count; col++)
				{
					if (m_Matrix[row][col] == c)
						return new TableLayoutPanelCellPosition(col, row);
				}
			}

			// (-1, -1) means the control is not in the matrix.
			return new TableLayoutPanelCellPosition(-1, -1);
		}

		public void SetRowColumnCount(int columns, int rows)
		{
			// Zero rows drops everything, including the column count, so a later call starts again
			// from one empty row.
			if (rows == 0)
			{
				m_Matrix.Clear();
				return;
			}

			if (m_Matrix.Count == 0)
				m_Matrix.Add(new List<Control>());

			// Only the first row is padded to the column count, while every row is trimmed to it.
			// Other rows can stay shorter than columns.
			while (m_Matrix[0].Count < columns)
			{
				m_Matrix[0].Add(null);
			}

			foreach (List<Control> row in m_Matrix)
			{
				while (row.Count > columns)
				{
					row.RemoveAt(row.Count - 1);
				}
			}

			while (m_Matrix.Count < rows)
			{
				m_Matrix.Add(new List<Control>());
			}

			while (m_Matrix.Count > rows)
			{
				m_Matrix.RemoveAt(m_Matrix.Count - 1);
			}
		}

		/// <summary>
		/// Retrieves the largest column count of any row in the matrix. If the
		/// matrix has no rows, it returns 0.
		/// </summary>
		public int GetColumnCount()
		{
			if (m_Matrix.Count > 0)
				return m_Matrix.Max(l => l.Count);
			return 0;
		}

		public int GetRowCount()
		{
			return m_Matrix.Count;
		}

		/// <summary>
		/// Checks if the controls in the internal structure are the same
		/// </summary>
		public bool SameControls(Control parent)
		{
			// Both directions are checked: every matrix control must be a child of parent, and
			// every child must appear in the matrix. A child that is missing from the matrix, such
			// as a NewItemBox, makes this false.
			return m_Matrix.All(r => r.All(c => c == null || parent.Controls.Contains(c))) &&
					parent.Controls.Cast<Control>().All(pc => m_Matrix.Any(r => r.Any(c => pc == c)));
		}
		#endregion

		protected virtual bool AutoRemove
		{
			get { return true; }
		}

		/// <summary>
		/// Brings the matrix in line with parent.Controls: stale entries are removed or cleared,
		/// trailing empty cells are trimmed, and children not yet placed are appended as
		/// one-control rows.
		/// </summary>
		protected virtual void SynchronizeControls(Control parent)
		{
			List<Control> lstControls = new List<Control>(parent.Controls.Cast<Control>());

			// local copy of rows to remove (removing from the collection which we are iterating)
			List<List<Control>> lstRowsToDelete = new List<List<Control>>();

			for (int row = 0; row < m_Matrix.Count; row++)
			{
				List<Control> curRow = m_Matrix[row];
				// Columns are walked from right to left so that RemoveAt does not shift the cells
				// still to be visited.
				for (int col = curRow.Count - 1; col >= 0; col--)
				{
					if (curRow[col] == null)
					{
						if (AutoRemove) // only for responsive columns
						{
							// if this is the last null column, trim the extra space
							if (col == curRow.Count - 1)
							{
								if (m_RemoveCellIndices != null)
								{
									m_RemoveCellIndices.Add(new TableLayoutPanelCellPosition(col, row));
								}
								curRow.RemoveAt(col);
							}
						}
					}
					else
					{
						// not null, so find it in the current controls, and quit if it isn't found
						if (!lstControls.Remove(curRow[col]))
						{
							if (AutoRemove)
							{
								// remove it from the current matrix
								curRow.RemoveAt(col);
								if (curRow.Count > 0)
								{
									if (m_RemoveCellIndices != null)
									{
										m_RemoveCellIndices.Add(new TableLayoutPanelCellPosition(col, row));
									}
								}
								else
								{
									// the row has no controls
									if (m_RemoveRowIndices != null)
									{
										m_RemoveRowIndices.Add(row - lstRowsToDelete.Count);
									}
									// add the row to the rows to delete
									lstRowsToDelete.Add(curRow);
								}
							}
							else
							{
								// clear it out
								curRow[col] = null;
							}
						}
					}
				}
			}

			if (AutoRemove)
			{
				// delete all empty detected rows
				foreach (List<Control> delRow in lstRowsToDelete)
				{
					m_Matrix.Remove(delRow);
				}
			}

			// now, any controls left are not in a matrix place
			foreach (Control c in lstControls)
			{
				// ignore newItemBoxes
				if (!(c is NewItemBox))
				{
					List<Control> l = new List<Control>();
					l.Add(c);
					m_Matrix.Add(l);
				}
			}
		}

		protected virtual bool CanAddColumn
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Decides the drop target for point pt. It fills pos when that is non-null and returns the
		/// rectangle used to show the drop feedback.
		/// </summary>
		private Rectangle GetDrop(object container, Point pt, IEnumerable<Control> dragControls, InsertPosition pos)
		{
			Control parent = container as Control;
			int dragHeight = 10;
			int dragWidth = 10;
			TableLayoutPanelCellPosition ptPos = GetCellPositionAt(pt);
			int row = ptPos.Row;
			int col = ptPos.Column;
			Rectangle r = GetCellRectangle(parent, col, row);
			Control activeControl = GetControlAt(col, row);
			// Over an empty cell, or over a control that is being dragged, only a 10-pixel band at
			// each edge triggers an insert. Over another control, the top and bottom thirds and
			// the left and right halves trigger one.
			bool isFront = (activeControl == null || (dragControls != null && dragControls.Contains(activeControl)));

			int heightDrag = isFront ? dragHeight : r.Height / 3;

			int widthDrag = isFront ? dragWidth : r.Width / 2;


			// if the drag is in the sides, always insert columns
			bool isSideCell = pt.X < r.Left + dragWidth || pt.X > r.Right - dragWidth;

			if (!isSideCell && pt.Y < r.Top + heightDrag)
			{
				// If columns cannot be added, a new row always starts at column 0.
				if (pos != null) { pos.Set(CanAddColumn ? col : 0, row, InsertOption.AddRow); }
				return new Rectangle(0, Math.Max(0, r.Top - dragHeight / 2), parent.Width, dragHeight);
			}
			else if (!isSideCell && pt.Y > r.Bottom - heightDrag)
			{
				if (pos != null) { pos.Set(CanAddColumn ? col : 0, row + 1, InsertOption.AddRow); }
				// The marker is clamped so it stays inside the parent at the bottom edge.
				return new Rectangle(0, Math.Min(parent.Height - dragHeight, r.Bottom - dragHeight / 2), parent.Width, dragHeight);
			}
			else if (pt.X < r.Left + widthDrag)
			{
				if (pos != null) { pos.Set(col, row, CanAddColumn ? InsertOption.AddColumn : InsertOption.Swap); }
				return new Rectangle(Math.Max(0, r.Left - dragWidth / 2), CanAddColumn ? 0 : r.Top, dragWidth, CanAddColumn ? parent.Height : r.Height);
			}
			else if (!isFront || pt.X > r.Right - widthDrag)
			{
				if (pos != null) { pos.Set(col + 1, row, CanAddColumn ? InsertOption.AddColumn : InsertOption.Swap); }
				return new Rectangle(Math.Min(parent.Width - dragWidth, r.Right - dragWidth / 2), CanAddColumn ? 0 : r.Top, dragWidth, CanAddColumn ? parent.Height : r.Height);
			}
			else
			{
				if (pos != null) { pos.Set(col, row, InsertOption.None); }
				return r;
			}
		}

		public Rectangle GetDropCellRectangle(object container, Point pt, IEnumerable<Control> dragControls)
		{
			return GetDrop(container, pt, dragControls, null);
		}

		public InsertPosition GetDropPosition(object container, Point pt, IEnumerable<Control> dragControls)
		{
			InsertPosition pos = new InsertPosition();
			GetDrop(container, pt, dragControls, pos);
			return pos;
		}

		/// <summary>
		/// Negative indexes are not checked here; GetCellPositionAt is relied on to return
		/// non-negative values.
		/// </summary>
		private Control GetControlAt(int column, int row)
		{
			if (row >= m_Matrix.Count || column >= m_Matrix[row].Count)
				return null;
			return m_Matrix[row][column];
		}

		public void ClearRowColumnChanges()
		{
			if (m_InsertRowIndices != null)
			{
				m_InsertRowIndices.Clear();
			}
			if (m_InsertCellIndices != null)
			{
				m_InsertCellIndices.Clear();
			}
			if (m_RemoveCellIndices != null)
			{
				m_RemoveCellIndices.Clear();
			}
			if (m_RemoveRowIndices != null)
			{
				m_RemoveRowIndices.Clear();
			}
		}

		/// <summary>
		/// Replays the recorded changes on the table's responsive sizes and then clears them, so
		/// they are applied only once.
		/// </summary>
		public void ApplyRowColumnChangesInResponsiveSizes(PatternInstanceElement table)
		{
			PatternTableHelper.InsertDeleteFromResponsiveSizes(table, m_InsertRowIndices, m_InsertCellIndices, m_RemoveCellIndices, m_RemoveRowIndices);
			ClearRowColumnChanges();
		}
	}
}
