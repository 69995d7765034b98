/*
 * Lays out a table of controls so that the rows fill the container's height and each row's cells
 * fill its width. Each Layout call first syncs the base matrix with the parent's child controls,
 * then measures each row's preferred size through GetAutoSize. It hands out the spare height
 * across the rows and the spare width across each row's cells, and places the controls. The bottom
 * edge of every row and the right edge of every cell are recorded, and hit testing and cell
 * rectangles read these edges, so they reflect the last Layout call. Null cells act as 30-pixel
 * gaps.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;
using System.Linq;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ResponsiveLayoutEngine:TableLayoutEngine
	{
		/// <summary>
		/// Running bottom Y of each row, as recorded by the last Layout call; it is null before the
		/// first call.
		/// </summary>
		private List<int> m_Rows = null;
		/// <summary>
		/// For each row, the X reached after each cell: the right edge plus right margin for a
		/// control, or the end of the gap for a null cell.
		/// </summary>
		private List<List<int>> m_Columns = null;

		public ResponsiveLayoutEngine()
		{
			// Turns on recording of row and cell inserts and removals, which
			// ApplyRowColumnChangesInResponsiveSizes later applies and clears.
			TrackRowColumnChanges();		// Tracking insert/remove of columns in table
		}

		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			Control parent = container as Control;
			// Syncing before measuring drops controls no longer in the parent and appends new ones
			// as single-cell rows, so szRows lines up with m_Matrix.
			SynchronizeControls(parent);
			m_Columns = new List<List<int>>();
			m_Rows = new List<int>();

			Rectangle r = parent.DisplayRectangle;
			Point origin = r.Location;

			// first calculate the preferred size
			List<Size> szRows = new List<Size>();
			Size size = GetAutoSize(container, szRows);

			// layout rows by need
			int heightAvailable = r.Height - size.Height;
			for (int i = 0; i < szRows.Count; i++)
			{
				// Divides what is left by the rows still to go, so the remainder lands on later
				// rows; for example, 10 spare pixels over 3 rows gives 3, 3, 4. When the container
				// is smaller than needed, the spare is negative and rows shrink the same way.
				int add = heightAvailable / (szRows.Count - i);
				heightAvailable -= add;

				szRows[i] = new Size(szRows[i].Width, szRows[i].Height + add);
			}

			for (int i = 0; i < m_Matrix.Count; i++)
			{
				m_Columns.Add(new List<int>());
				Size sz = szRows[i];
				List<Control> row = m_Matrix[i];
				int widthAvailable = r.Width - sz.Width;
				int cols = row.Count;
				foreach (Control c in row)
				{
					// Same split per cell, with cols-- making each cell divide the rest by the
					// cells left, including itself.
					int add = widthAvailable / cols--;
					widthAvailable -= add;
					if (c == null)
					{
						// A null cell is 30 wide plus its share, matching the 30 that GetAutoSize
						// counts for it.
						origin.X += 30 + add;
					}
					else
					{
						origin.Offset(c.Margin.Left, c.Margin.Top);
						c.Location = origin;
						c.Size = new Size(c.GetPreferredSize(r.Size).Width + add,
										  sz.Height - c.Margin.Top - c.Margin.Bottom);
						// Moves back up by the top margin so the next control starts from the
						// row's top line again.
						origin.Offset(c.Width + c.Margin.Right, -c.Margin.Top);
					}

					m_Columns[i].Add(origin.X);
				}

				origin.X = r.X;
				origin.Y += sz.Height;
				m_Rows.Add(origin.Y);
			}

			parent.Invalidate();
			return true;
		}

		protected override Rectangle GetCellRectangle(Control parent, int col, int row)
		{
			// Row 0 starts at 0, and rows beyond the recorded ones end at the parent's height;
			// columns follow the same rule. For example, with m_Rows [40, 90], row 1 spans 40 to
			// 90.
			int top = (row > 0 && row - 1 < m_Rows.Count) ? m_Rows[row - 1] : 0;
			int bottom = (row >= 0 && row < m_Rows.Count) ? m_Rows[row] : parent.Height;
			List<int> curRow = (row >= 0 && row < m_Rows.Count) ? m_Columns[row] : null;
			int left = (curRow != null && col > 0 && col - 1 < curRow.Count) ? curRow[col - 1] : 0;
			int right = (curRow != null && col >= 0 && col < curRow.Count) ? curRow[col] : parent.Width;

			return new Rectangle(left, top, right - left, bottom - top);
		}

		protected override bool CanAddColumn
		{
			get
			{
				return false;
			}
		}

		public IEnumerable<int> GetRows()
		{
			return m_Rows ?? Enumerable.Empty<int>();
		}

		public IEnumerable<int> GetColumns(int nRow)
		{
			if (m_Columns != null && nRow < m_Columns.Count)
				return m_Columns[nRow];
			return Enumerable.Empty<int>();
		}

		/// <summary>
		/// Finds the first row whose bottom is below pt.Y, then the first cell edge right of pt.X.
		/// A point past the last cell gives the row's cell count, a point below every row gives (0,
		/// row count), and before any layout it gives (0, 0).
		/// </summary>
		public override TableLayoutPanelCellPosition GetCellPositionAt(Point pt)
		{
			int nRow = 0;
			if (m_Rows != null && m_Columns != null)
			{
				foreach (int row in m_Rows)
				{
					if (pt.Y < row)
					{
						int nCol = 0;
						foreach (int col in m_Columns[nRow])
						{
							if (pt.X < col)
								return new TableLayoutPanelCellPosition(nCol, nRow);
							nCol++;
						}
						return new TableLayoutPanelCellPosition(nCol, nRow);
					}
					nRow++;
				}
			}
			return new TableLayoutPanelCellPosition(0, nRow);
		}

		public override Size GetAutoSize(object container)
		{
			return GetAutoSize(container, null);
		}

		/// <summary>
		/// Rows are at least 30 high and cells at least 30 wide, margins included, and the total is
		/// at least 30 by 30.
		/// </summary>
		public Size GetAutoSize(object container, IList<Size> rowSizes)
		{
			Control parent = container as Control;
			Rectangle r = parent.DisplayRectangle;
			int width = 0;
			int height = 0;

			foreach (List<Control> row in m_Matrix)
			{
				int nowWidth = 0;
				int nowHeight = 30;
				foreach (Control c in row)
				{
					if (c == null)
					{
						nowWidth += 30;
					}
					else
					{
						Size sz = c.GetPreferredSize(r.Size);
						sz.Width += (c.Margin.Left + c.Margin.Right);
						sz.Height += (c.Margin.Top + c.Margin.Bottom);
						if (sz.Height > nowHeight)
							nowHeight = sz.Height;
						nowWidth += Math.Max(sz.Width, 30);
					}
				}

				if (rowSizes != null)
				{
					rowSizes.Add(new Size(nowWidth, nowHeight));
				}

				if (nowWidth > width)
					width = nowWidth;
				height += nowHeight;
			}

			return new Size(Math.Max(width, 30), Math.Max(height, 30));
		}
	}
}
