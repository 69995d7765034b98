/*
 * Lays out a table's controls in a grid of rows and columns in which a control may span several
 * cells. GetAutoSize measures each row and column from the preferred sizes in the base matrix and
 * shares out the extra size that spanning controls need. Layout then spreads the remaining space
 * evenly and places every control. Layout records each row's bottom and each column's right edge,
 * which painting, hit testing and cell rectangles read, so those lists are empty or stale until
 * Layout runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Layout;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Intelligence;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Patterns.WorkWithDevices.ObjectModel;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.Controls;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TabularLayoutEngine : TableLayoutEngine
	{
		private struct Span
		{
			public int Column;
			public int Row;

			public Span(int colSpan, int rowSpan)
			{
				Column = colSpan;
				Row = rowSpan;
			}
		}

		/// <summary>
		/// One spanning control's need: the row or column indices it covers and how much size it
		/// still lacks on top of them.
		/// </summary>
		private class SpanSize
		{
			public List<int> PositionList;
			public int Size;

			public SpanSize(int first, int span, int size)
			{
				PositionList = new List<int>();
				for (int i = 0; i < span; i++)
				{
					PositionList.Add(first + i);
				}
				Size = size;
			}
		}

		/// <summary>
		/// Controls with no entry here span one column and one row.
		/// </summary>
		private IDictionary<Control, Span> m_RowColumnSpan = new Dictionary<Control, Span>();
		private List<int> m_Rows;
		private List<int> m_Columns;

		public void SetCellSpan(Control control, int colSpan, int rowSpan)
		{
			m_RowColumnSpan[control] = new TabularLayoutEngine.Span(colSpan, rowSpan);
		}

		private Span GetCellSpan(Control c)
		{
			Span result;
			if (!m_RowColumnSpan.TryGetValue(c, out result))
				result = new Span(1, 1);
			return result;
		}
		
		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			Control controlContainer = container as Control;

			SynchronizeControls(controlContainer);

			m_Columns = new List<int>();
			m_Rows = new List<int>();
			Rectangle displayRectangle = controlContainer.DisplayRectangle;
			Point point = displayRectangle.Location;
			List<int> rowHeights = new List<int>();
			List<int> columnWidths = new List<int>();
			Size autoSize = GetAutoSize(container, rowHeights, columnWidths);
			int height = displayRectangle.Height - autoSize.Height;
			// The leftover space is split so the rounding remainder falls to the last rows: 10
			// pixels over 3 rows gives 3, 3 and 4. A negative leftover shrinks the rows in the
			// same way.
			for (int row = 0; row < rowHeights.Count; row++)
			{
				int heith = height / (rowHeights.Count - row);
				height -= heith;
				rowHeights[row] += heith;
			}

			int width = displayRectangle.Width - autoSize.Width;
			for (int col = 0; col < columnWidths.Count; col++)
			{
				int widit = width / (columnWidths.Count - col);
				width -= widit;
				columnWidths[col] += widit;
			}

			for (int nRow = 0; nRow < m_Matrix.Count; nRow++)
			{
				for (int nCol = 0; nCol < m_Matrix[nRow].Count && nCol < columnWidths.Count; nCol++)
				{
					Control c = m_Matrix[nRow][nCol];
					if (c == null)
					{
						point.X += columnWidths[nCol];
						continue;
					}

					// Moves in by the margin to place the control, then on to the start of the
					// next column, undoing the vertical shift.
					point.Offset(c.Margin.Left, c.Margin.Top);
					c.Location = point;
					c.Size = GetControlSize(c, nCol, nRow, columnWidths, rowHeights);
					point.Offset(columnWidths[nCol] - c.Margin.Left, -c.Margin.Top);
				}

				point.X = displayRectangle.X;
				point.Y += rowHeights[nRow];
				m_Rows.Add(point.Y);
			}

			// Turns the widths into running right edges: 40, 60, 50 becomes 40, 100, 150.
			for (int i = 1; i < columnWidths.Count; i++)
			{
				columnWidths[i] += columnWidths[i - 1];
			}

			m_Columns = columnWidths;

			controlContainer.Invalidate();
			return true;
		}

		/// <summary>
		/// Adds up the cells the span covers, stopping at the edge of the grid, so a three-column
		/// span that starts in the second of three columns covers only two. The margins are then
		/// taken off.
		/// </summary>
		private Size GetControlSize(Control c, int col, int row, List<int> columnWidths, List<int> rowHeights)
		{
			int width = columnWidths[col];
			int height = rowHeights[row];

			Span span = GetCellSpan(c);

			int i;
			for (i = 1; i < span.Column; i++)
			{
				if (col + i >= columnWidths.Count)
					break;
				width += columnWidths[col + i];
			}

			for (i = 1; i < span.Row; i++)
			{
				if (row + i >= rowHeights.Count)
					break;
				height += rowHeights[row + i];
			}

			return new Size(width - c.Margin.Left - c.Margin.Right, height - c.Margin.Top - c.Margin.Bottom);
		}

		/// <summary>
		/// Row 0 starts at 0, and a row past the last one ends at the parent's height. Columns work
		/// the same way against the parent's width.
		/// </summary>
		protected override Rectangle GetCellRectangle(Control parent, int col, int row)
		{
			int top = row > 0 && row-1 < m_Rows.Count ? m_Rows[row-1] : 0;
			int bottom = row < 0 || row >= m_Rows.Count ? parent.Height : m_Rows[row];
			int left = col > 0 && col-1 < m_Columns.Count ? m_Columns[col-1] : 0;
			int right = col < 0 || col >= m_Columns.Count ? parent.Width : m_Columns[col];
			return new Rectangle(left, top, right - left, bottom - top);
		}

		public IEnumerable<int> GetRows()
		{
			return m_Rows ?? Enumerable.Empty<int>();
		}

		/// <summary>
		/// The row index is ignored: every row has the same column edges.
		/// </summary>
		public IEnumerable<int> GetColumns(int nRow)
		{
			return m_Columns ?? Enumerable.Empty<int>();
		}

		protected override bool AutoRemove
		{
			get
			{
				return false;
			}
		}

		protected override void SynchronizeControls(Control parent)
		{
			base.SynchronizeControls(parent);

			// Drops the span entries of controls no longer placed in the matrix, so a removed
			// control does not keep its span.
			List<Control> unplacedControl = new List<Control>(m_RowColumnSpan.Keys);
			foreach (List<Control> rows in m_Matrix)
				foreach (Control c in rows)
					if (c != null && unplacedControl.Contains(c))
						unplacedControl.Remove(c);

			foreach (Control c in unplacedControl)
				m_RowColumnSpan.Remove(c);
		}

		/// <summary>
		/// Counts the boundaries at or before the point. With rows ending at 50 and 100, a Y of 70
		/// gives row 1 and a Y of 100 gives row 2. Before the first Layout the result is (0, 0).
		/// </summary>
		public override TableLayoutPanelCellPosition GetCellPositionAt(Point pt)
		{
			int col = 0, row = 0;
			if (m_Rows != null && m_Columns != null)
			{
				foreach (int rowTop in m_Rows)
				{
					if (pt.Y < rowTop)
						break;

					row++;
				}

				foreach (int colWidth in m_Columns)
				{
					if (pt.X < colWidth)
						break;
					col++;
				}
			}

			return new TableLayoutPanelCellPosition(col, row);
		}
		
		public override Size GetAutoSize(object container)
		{
			return GetAutoSize(container, null, null);
		}

		/// <summary>
		/// Each row and column takes the size of its largest single-cell control, margins included,
		/// and is never below 30. Cells that span several rows or columns are set aside and later
		/// met by AddSpanSizes. Layout passes its own lists in to receive these per-row and
		/// per-column sizes.
		/// </summary>
		public Size GetAutoSize(object container, IList<int> rowHeights, IList<int> columnWidths)
		{
            Control controlContainer = container as Control;
			Rectangle displayRectangle = controlContainer.DisplayRectangle;
			if (rowHeights == null)
				rowHeights = new List<int>();
			if (columnWidths == null)
				columnWidths = new List<int>();

			int row = 0;
			var rowSpans = new List<SpanSize>();
			var columnSpans = new List<SpanSize>();
			foreach (List<Control> rows in m_Matrix)
			{
				int heith = 30;
				int col = 0;

				foreach (Control c in rows)
				{
					if (col == columnWidths.Count)
						columnWidths.Add(30);

					if (c == null)
					{
						col++;
						continue;
					}

					Size s = c.GetPreferredSize(displayRectangle.Size);
					s.Width += (c.Margin.Left + c.Margin.Right);
					s.Height += c.Margin.Top + c.Margin.Bottom;
					Span span = GetCellSpan(c);
					if (span.Row > 1)
						rowSpans.Add(new SpanSize(row, span.Row, s.Height));
					else if (s.Height > heith)
						heith = s.Height;

					if (span.Column > 1)
						columnSpans.Add(new SpanSize(col, span.Column, s.Width));
					else if (s.Width > columnWidths[col])
						columnWidths[col] = s.Width;

					col++;
				}

				rowHeights.Add(heith);
				row++;
			}

			AddSpanSizes(columnWidths, columnSpans);
			AddSpanSizes(rowHeights, rowSpans);

			return new Size (Math.Max(columnWidths.Sum(), 30), 
				Math.Max(rowHeights.Sum(), 30));
		}

		/// <summary>
		/// First takes the sizes already covered off each span's need and drops the spans that now
		/// fit. Then it grows the positions covered by the most unmet spans, one pixel at a time in
		/// turn, until a span is met. One span needing 100 across two 30-wide columns grows both
		/// columns alternately to 50.
		/// </summary>
		private void AddSpanSizes(IList<int> sizes, List<SpanSize> spanSizes)
		{
			if (spanSizes.Count == 0)
				return;

			for (int n = 0; n < sizes.Count; n++)
				spanSizes.ForEach(s => { if (s.PositionList.Contains(n)) s.Size -= sizes[n]; });
			spanSizes.RemoveAll(s => s.Size <= 0);

			while (spanSizes.Count > 0)
			{
				int max = 0;
				List<int> indexes = new List<int>();
				for (int n = 0; n < sizes.Count; n++)
				{
					int count = spanSizes.Count(s => s.PositionList.Contains(n));
					if (count > max)
					{
						indexes.Clear();
						max = count;
					}
					if (count == max)
						indexes.Add(n);
				}

				if (indexes.Count == 0)
					return;

				int k = 0;
				do
				{
					int index = indexes[k];
					sizes[index]++;

					spanSizes.ForEach(s => { if (s.PositionList.Contains(index)) s.Size--; });
					if (++k >= indexes.Count)
						k = 0;
				} while (spanSizes.RemoveAll(s => s.Size <= 0) == 0);
			}
		}
	}
}
