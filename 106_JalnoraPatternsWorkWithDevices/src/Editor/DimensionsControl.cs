/*
 * A WinForms strip that draws blue dimension arrows beside a TableLayoutPanel, one per column when
 * horizontal or one per row when vertical, and lets the user resize them by dragging. Pixel
 * lengths are read from the panel into m_Lengths and are edited in place during a drag.
 * UpdateTableStylesFromLengths or the total branch of OnMouseMove converts them back into dip or
 * percent ElementStyle values and re-lays out the panel. OnMouseUp then writes the styles, or the
 * table total, to the element attributes and re-reads the lengths. Double-clicking a column label
 * toggles its unit between dip and percent.
 */
using Jalnora.Common.Helpers.GDI;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Editors;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Framework.Editors;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class DimensionsControl : Control
	{
		private const int ARROW_LONG = 8;
		private const int ARROW_HALF_WIDE = 3;
		/// <summary>
		/// VERTICAL_ARROW_X is the x of the vertical arrow line. VERTICAL_ARROW_Y is the y of the
		/// horizontal arrow line and is also the length a segment must exceed before arrowheads are
		/// drawn.
		/// </summary>
		private const int VERTICAL_ARROW_X = 15;
		private const int VERTICAL_ARROW_Y = 16;
		private const int TEXT_MARGIN = 3;
		private const int MAX_LIMIT_LENGTH = 40;
		private const int DRAG_ZONE_SIZE = 10;
		/// <summary>
		/// Sentinel returned by the hit tests when no boundary is hit, and passed to the arrow
		/// methods to mean the whole table rather than one column.
		/// </summary>
		private const int NO_COLUMN = -1;

		private static Pen ARROW_PEN = Pens.Blue;
		private static Brush ARROW_BRUSH = Brushes.Blue;
		private static Pen LIMIT_PEN = Pens.LightGray;
		private static Brush TEXT_BRUSH = Brushes.Blue;
		public static Font TEXT_FONT = new Font("Arial", 8);
		private static StringFormat TEXT_FORMAT_VERTICAL = new StringFormat(StringFormatFlags.DirectionVertical);

		private const int MARGIN_TEXT = 5;
		private const string SCREEN_SIZE_TEXT = "screen: 240dip x 320dip";
		private const string TABLE_SIZE_TEXT = "table: {0} x {1}";
		private const string TABLE_SIZE_PREFIX = "table: ";
		private const string COLUMN_SIZE_PREFIX = "column: ";
		private const string ROW_SIZE_PREFIX = "row: ";

		/// <summary>
		/// Chooses columns, x and Width when true, or rows, y and Height when false, throughout the
		/// class.
		/// </summary>
		readonly bool m_IsHorizontal;
		readonly LayoutConfiguration m_LayoutConfiguration;

		TableStyleCollection m_TableStyles;
		ElementStyle m_Total;
		int m_ControlDip;
		/// <summary>
		/// Pixel lengths in table order, index-aligned with m_TableStyles.Styles. OnPaint draws
		/// only the fallback edge lines when the two counts differ.
		/// </summary>
		int[] m_Lengths;

		TableLayoutPanel m_TableControl;
		Rectangle m_ScreenRect;
		Label m_TableDim;
		Label m_ScreenDim;

		public DimensionsControl(Orientation orientation, LayoutConfiguration layoutConfiguration)
		{
			m_IsHorizontal = orientation == Orientation.Horizontal;
			m_LayoutConfiguration = layoutConfiguration;
			MouseDoubleClick += new MouseEventHandler(DimensionsControl_MouseDoubleClick);
		}

		/// <summary>
		/// Toggles the unit of the clicked label's style, then recomputes every value from the
		/// current pixel lengths so the column keeps its size under the new unit.
		/// </summary>
		void DimensionsControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int index = GetTextClickIndex(e.Location);
			if (index >= 0)
			{
				m_TableStyles.Styles[index].Unit = NextUnit(m_TableStyles.Styles[index].Unit);
				UpdateTableStylesFromLengths();
			}
		}

		/// <summary>
		/// Dip becomes Percent and Percent becomes Dip; any other unit becomes Percent.
		/// </summary>
		ElementStyleUnit NextUnit(ElementStyleUnit unit)
		{
			switch (unit)
			{
				case ElementStyleUnit.Dip:
					return ElementStyleUnit.Percent;
				case ElementStyleUnit.Percent:
					return ElementStyleUnit.Dip;
			}
			return ElementStyleUnit.Percent;
		}

		/// <summary>
		/// Hit rectangles of the per-column labels, recorded by the arrow methods during painting
		/// and sized by UpdateLengths.
		/// </summary>
		RectangleF[] m_TextsRect;

		/// <summary>
		/// Returns -1 while the table total is being dragged, because the per-column labels are not
		/// drawn then.
		/// </summary>
		int GetTextClickIndex(Point pt)
		{
			if (!m_MovingTotal)
			{
				for (int i = 0; i < m_TextsRect.Length; i++)
				{
					if (m_TextsRect[i].Contains(pt))
						return i;
				}
			}
			return -1;
		}

		public TableStyleCollection TableStyles
		{
			set
			{
				m_TableStyles = value;
				Invalidate();
			}
		}

		public ElementStyle Total
		{
			set
			{
				m_Total = value;
			}
		}

		public int ControlDip
		{
			set { m_ControlDip = value; }
		}

		/// <summary>
		/// Re-reads pixel lengths from the panel and trims them to fit, then reallocates the label
		/// rectangles to match the new count.
		/// </summary>
		void UpdateLengths()
		{
			m_Lengths = m_IsHorizontal ? m_TableControl.GetColumnWidths() : m_TableControl.GetRowHeights();
			CheckLastLength();
			m_TextsRect = new RectangleF[m_Lengths.Length];
		}

		public TableLayoutPanel TableControl
		{
			set
			{
				m_TableControl = value;
				UpdateLengths();
				Invalidate();
			}
		}

		public Rectangle ScreenRectangle
		{
			set { m_ScreenRect = value; }
		}

		public Label TableDimensionLabel
		{
			set { m_TableDim = value; }
		}

		public Label ScreenDimensionLabel
		{
			set { m_ScreenDim = value; }
		}

		/// <summary>
		/// Arrows start at 0 and advance by each length, so label i sits over the span that starts
		/// at the sum of the lengths before it. A single column or row gets a prefixed label, and a
		/// total drag shows one arrow for the whole table.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (m_TableStyles == null || m_Lengths == null || m_TableStyles.Styles.Count != m_Lengths.Length)
			{
				if (m_IsHorizontal)
				{
					g.DrawLine(LIMIT_PEN, 0, 0, 0, Math.Min(Height, MAX_LIMIT_LENGTH));
					g.DrawLine(LIMIT_PEN, Width - 1, 0, Width - 1, Math.Min(Height, MAX_LIMIT_LENGTH));
				}
				else
				{
					g.DrawLine(LIMIT_PEN, 0, 0, Math.Min(Width, MAX_LIMIT_LENGTH), 0);
					g.DrawLine(LIMIT_PEN, 0, Height - 1, Math.Min(Width, MAX_LIMIT_LENGTH), Height - 1);
				}
				return;
			}
			int sum = m_Lengths.Sum();
			if (m_IsHorizontal)
			{
				g.DrawLine(LIMIT_PEN, sum - 1, 0, sum - 1, Height);
				if (m_MovingTotal)
				{
					string r = ElementStyleConverter.ElementStyleToString(m_Total);
					DrawHorizontalArrow(g, TABLE_SIZE_PREFIX + r, 0, VERTICAL_ARROW_Y, NO_COLUMN);
				}
				else
				{
					if (m_Lengths.Length == 1)
					{
						string r = ElementStyleConverter.ElementStyleToString(m_TableStyles.Styles[0]);
						DrawHorizontalArrow(g, COLUMN_SIZE_PREFIX + r, 0, VERTICAL_ARROW_Y, 0);
					}
					else
					{
						int x = 0;
						for (int i = 0; i < m_Lengths.Length; i++)
						{
							string r = ElementStyleConverter.ElementStyleToString(m_TableStyles.Styles[i]);
							DrawHorizontalArrow(g, r, x, VERTICAL_ARROW_Y, i);
							x += m_Lengths[i];
						}
					}
				}
			}
			else
			{
				g.DrawLine(LIMIT_PEN, 0, sum - 1, Math.Min(Width, MAX_LIMIT_LENGTH), sum - 1);
				if (m_MovingTotal)
				{
					string r = ElementStyleConverter.ElementStyleToString(m_Total);
					DrawVerticalArrow(g, TABLE_SIZE_PREFIX + r, VERTICAL_ARROW_X, 0, NO_COLUMN);
				}
				else
				{
					if (m_Lengths.Length == 1)
					{
						string r = ElementStyleConverter.ElementStyleToString(m_TableStyles.Styles[0]);
						DrawVerticalArrow(g, ROW_SIZE_PREFIX + r, VERTICAL_ARROW_X, 0, 0);
					}
					else
					{
						int y = 0;
						for (int i = 0; i < m_Lengths.Length; i++)
						{
							string r = ElementStyleConverter.ElementStyleToString(m_TableStyles.Styles[i]);
							DrawVerticalArrow(g, r, VERTICAL_ARROW_X, y, i);
							y += m_Lengths[i];
						}
					}
				}
			}
		}

		void DrawHorizontalArrow(Graphics g, string text, int x, int y, int lengthIndex)
		{
			// A NO_COLUMN index measures the whole table, which is the sum of all lengths.
			int size = lengthIndex >= 0 ? m_Lengths[lengthIndex] : m_Lengths.Sum();
			g.DrawLine(LIMIT_PEN, x, 0, x, Height);
			g.DrawLine(ARROW_PEN, x, y, x + size, y);
			// Arrowheads are ARROW_LONG deep at both ends, so they are drawn only on segments
			// longer than 16 pixels.
			if (size > VERTICAL_ARROW_Y)
			{
				Point[] p = new Point[3];
				p[0] = new Point(x, y);
				p[1] = new Point(p[0].X + ARROW_LONG, p[0].Y + ARROW_HALF_WIDE);
				p[2] = new Point(p[1].X, p[0].Y - ARROW_HALF_WIDE);
				g.FillPolygon(ARROW_BRUSH, p);
				p[0].X += size;
				p[1].X = p[2].X = p[0].X - ARROW_LONG;
				g.FillPolygon(ARROW_BRUSH, p);
			}
			SizeF s = g.MeasureString(text, TEXT_FONT);
			// Centres the text over the segment and sets its bottom ARROW_HALF_WIDE above the
			// line. The rectangle is recorded only for real columns, since the total label is not
			// clickable.
			PointF pt = new PointF(x + (size - s.Width) / 2, y - ARROW_HALF_WIDE - s.Height);
			if (lengthIndex >= 0)
				m_TextsRect[lengthIndex] = new RectangleF(pt, s);
			g.DrawString(text, TEXT_FONT, TEXT_BRUSH, pt);
		}

		void DrawVerticalArrow(Graphics g, string text, int x, int y, int lengthIndex)
		{
			int size = lengthIndex >= 0 ? m_Lengths[lengthIndex] : m_Lengths.Sum();
			g.DrawLine(LIMIT_PEN, 0, y, Math.Min(Width, MAX_LIMIT_LENGTH), y);
			g.DrawLine(ARROW_PEN, x, y, x, y + size);
			if (size > VERTICAL_ARROW_Y)
			{
				Point[] p = new Point[3];
				p[0] = new Point(x, y);
				p[1] = new Point(p[0].X + ARROW_HALF_WIDE, p[0].Y + ARROW_LONG);
				p[2] = new Point(p[0].X - ARROW_HALF_WIDE, p[1].Y);
				g.FillPolygon(ARROW_BRUSH, p);
				p[0].Y += size;
				p[1].Y = p[2].Y = p[0].Y - ARROW_LONG;
				g.FillPolygon(ARROW_BRUSH, p);
			}
			SizeF s = g.MeasureString(text, TEXT_FONT);
			// The text sits just right of the vertical line, centred along the segment.
			PointF pt = new PointF(x + ARROW_HALF_WIDE, y + (size - s.Height) / 2);
			if (lengthIndex >= 0)
				m_TextsRect[lengthIndex] = new RectangleF(pt, s);
			g.DrawString(text, TEXT_FONT, TEXT_BRUSH, pt);
		}

		/// <summary>
		/// Each boundary owns the zone from 5 pixels before it to 5 pixels after it. With lengths
		/// [50, 30], position 47 falls in zone [45, 55) and returns 0, position 78 returns 1, and
		/// position 60 stops at the second zone and returns NO_COLUMN.
		/// </summary>
		int GetColumnZone(MouseEventArgs e)
		{
			if (m_Lengths != null && m_Lengths.Length > 0)
			{
				int index = m_IsHorizontal ? e.X : e.Y;
				int zone = -MARGIN_TEXT;
				for (int i = 0; i < m_Lengths.Length; i++)
				{
					zone += m_Lengths[i];
					if (index < zone)
						break;
					if (index < zone + DRAG_ZONE_SIZE)
						return i;
				}
			}
			return NO_COLUMN;
		}

		/// <summary>
		/// Scans the zones from the right and returns the highest index whose zone holds the
		/// position. When boundaries coincide it differs from GetColumnZone: with lengths [50, 0,
		/// 30], position 52 gives 1 here and 0 there.
		/// </summary>
		int GetColumnLastZone(MouseEventArgs e)
		{
			if (m_Lengths != null && m_Lengths.Length > 0)
			{
				int index = Position(e);
				int zone = m_Lengths.Sum() + MARGIN_TEXT;
				for (int i = m_Lengths.Length - 1; i >= 0; i--)
				{
					if (index > zone)
						break;
					if (index > zone - DRAG_ZONE_SIZE)
						return i;
					zone -= m_Lengths[i];
				}
			}
			return NO_COLUMN;
		}

		/// <summary>
		/// Drag state, valid only while m_MovingColumn is not NO_COLUMN. m_MovingLastPos is where
		/// the dragged boundary currently is, and m_MovingConflict is a later boundary sharing the
		/// same zone.
		/// </summary>
		int m_MovingColumn = NO_COLUMN;
		int m_MovingConflict;
		int m_MovingLastPos;
		bool m_MovingTotal;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			m_MovingColumn = GetColumnZone(e);
			if (m_MovingColumn != NO_COLUMN)
			{
				m_MovingLastPos = Position(e);
				// Dragging the last boundary resizes the whole table rather than trading length
				// between columns.
				m_MovingTotal = m_MovingColumn == m_Lengths.Length - 1;
				if (m_MovingTotal)
				{
					Invalidate();
				}
				else
				{
					// A conflict is kept only when a later boundary overlaps the one hit.
					// OnMouseMove resolves it on the first movement.
					m_MovingConflict = GetColumnLastZone(e);
					if (m_MovingConflict <= m_MovingColumn)
						m_MovingConflict = NO_COLUMN;
				}
			}
		}

		void EndMouseMove()
		{
			m_MovingColumn = NO_COLUMN;
			m_MovingTotal = false;
			Invalidate();
		}

		/// <summary>
		/// Persists the dragged result on the element bound through the panel's Tag, then re-reads
		/// lengths so they match the new layout.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_TableControl != null)
			{
				PatternInstanceElement element = m_TableControl.Tag as PatternInstanceElement;
				if (element != null)
				{
					if (m_MovingTotal)
						element.Attributes.SetPropertyValue(m_IsHorizontal ? "width" : "height", m_Total);
					else
						element.Attributes.SetPropertyValue(m_IsHorizontal ? "columnsStyle" : "rowsStyle", m_TableStyles);
				}
				UpdateLengths();
			}
			EndMouseMove();
		}

		/// <summary>
		/// Ends a drag without writing attributes.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			EndMouseMove();
		}

		int MaxLength
		{
			get { return m_IsHorizontal ? Width : Height; }
		}

		Cursor SizeCursor
		{
			get { return m_IsHorizontal ? Cursors.SizeWE : Cursors.SizeNS; }
		}

		int Position(MouseEventArgs e)
		{
			return m_IsHorizontal ? e.X : e.Y;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_MovingColumn != NO_COLUMN)
			{
				Cursor = SizeCursor;
				int position = Position(e);
				int diff = position - m_MovingLastPos;
				// With coincident boundaries, a first move right or down switches to the later
				// boundary and a move left or up keeps the earlier one. Either way the choice is
				// made once.
				if (m_MovingConflict != NO_COLUMN && diff != 0)
				{
					if (diff > 0)
					{
						m_MovingColumn = m_MovingConflict;
						m_MovingTotal = m_MovingColumn == m_Lengths.Length - 1;
					}
					m_MovingConflict = NO_COLUMN;
				}
				if (m_MovingTotal)
				{
					// Keeps the table total between 0 and the control length; the change is
					// applied to the last column's length.
					int sum = m_Lengths.Sum();
					if (sum + diff < 0)
						diff = -sum;
					if (sum + diff > MaxLength)
						diff = MaxLength - sum;
					m_Lengths[m_MovingColumn] += diff;
					sum += diff;
					// Converts pixels back to the total's unit. With a length of 240 and a sum of
					// 120, percent gives 50, and dip with ControlDip 320 gives 160.
					int factor = m_Total.Unit == ElementStyleUnit.Percent ? 100 : m_ControlDip;
					m_Total.Value = (decimal)(sum * factor) / MaxLength;
					if (m_TableControl != null)
					{
						ElementStyle width = m_IsHorizontal ? m_Total : null;
						ElementStyle height = m_IsHorizontal ? null : m_Total;
						using (new ScopedValuesCache())
						{
							LayoutPreviewHelper.UpdateTableSizes(m_TableControl, m_ScreenRect.Size, 1, 1, width, height, null, null, m_LayoutConfiguration);
							if (m_TableDim != null)
							{
								UpdateTableDimension(m_TableControl, width, height, m_TableDim);
								if (!m_IsHorizontal && m_ScreenDim != null)
									m_ScreenDim.Top = Math.Max(m_ScreenRect.Bottom + 1, m_TableDim.Bottom);
							}
						}
					}
				}
				else
				{
					// An inner boundary trades length with the last column, and both are clamped
					// at zero. Dragging 20 pixels right on lengths [50, 30, 10] clamps diff to 10,
					// giving [60, 30, 0].
					if (m_Lengths[m_MovingColumn] + diff < 0)
						diff = -m_Lengths[m_MovingColumn];
					if (m_Lengths[m_Lengths.Length - 1] - diff < 0)
						diff = m_Lengths[m_Lengths.Length - 1];

					m_Lengths[m_MovingColumn] += diff;
					m_Lengths[m_Lengths.Length - 1] -= diff;

					UpdateTableStylesFromLengths();
				}
				// Advances by the clamped diff, not to the pointer, so after hitting a limit the
				// boundary resumes moving only once the pointer comes back past it.
				m_MovingLastPos += diff;
				Invalidate();
			}
			else
			{
				Cursor = GetColumnZone(e) == NO_COLUMN ? Cursors.Default : SizeCursor;
			}
		}

		public static Label CreateTableDimensionLabel(TableLayoutPanel tableControl)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.ForeColor = Color.Gray;
			label.Font = TEXT_FONT;
			UpdateTableDimension(tableControl, null, null, label);
			return label;
		}

		/// <summary>
		/// Fills any missing width or height from the element's attributes, then places the label
		/// under the table. The label is right-aligned to the table but never starts left of its
		/// left edge plus the margin.
		/// </summary>
		static void UpdateTableDimension(TableLayoutPanel tableControl, ElementStyle width, ElementStyle height, Control tableDim)
		{
			if (tableDim == null)
				return;
			if (width == null || height == null)
			{
				PatternInstanceElement element = tableControl.Tag as PatternInstanceElement;
				if (element != null)
				{
					if (width == null)
					{
						width = element.Attributes.GetPropertyValue<ElementStyle>("width");
					}
					if (height == null)
					{
						height = element.Attributes.GetPropertyValue<ElementStyle>("height");
					}
				}
			}
			tableDim.Text = string.Format(TABLE_SIZE_TEXT, ElementStyleConverter.ElementStyleToString(width), ElementStyleConverter.ElementStyleToString(height));
			tableDim.Top = tableControl.Bottom;
			tableDim.Left = Math.Max(tableControl.Left + MARGIN_TEXT, tableControl.Right - MARGIN_TEXT - FontMetrics.MeasureString(tableDim.Font, tableDim.Text).Width);
		}

		public static Label CreateScreenDimensionLabel(int right, int top)
		{
			Label screenDim = new Label();
			screenDim.AutoSize = true;
			screenDim.ForeColor = Color.Gray;
			screenDim.Font = TEXT_FONT;
			screenDim.Text = SCREEN_SIZE_TEXT;
			screenDim.Top = top;
			// Right-aligns the text so it ends MARGIN_TEXT before the given right edge.
			screenDim.Left = right - MARGIN_TEXT - FontMetrics.MeasureString(screenDim.Font, screenDim.Text).Width;
			return screenDim;
		}

		/// <summary>
		/// For rows, the excess over the panel height is removed from the last row first, then any
		/// excess over this control's length. Heights [100, 200] with a table height of 250 become
		/// [100, 150].
		/// </summary>
		void CheckLastLength()
		{
			if (m_Lengths != null && m_Lengths.Length > 0)
			{
				int sum = m_Lengths.Sum();
				if (!m_IsHorizontal)
				{
					if (m_TableControl != null && sum > m_TableControl.Height)
					{
						int length = m_Lengths.Length - 1;
						m_Lengths[length] -= sum - m_TableControl.Height;
						sum = m_TableControl.Height;
					}
				}
				if (sum > MaxLength)
				{
					m_Lengths[m_Lengths.Length - 1] -= sum - MaxLength;
				}
			}
		}

		/// <summary>
		/// The first pass sums the pixels of percent-unit entries and remembers the last one. Dip
		/// entries scale by ControlDip per control pixel, and percent entries scale to share 100.
		/// </summary>
		void UpdateTableStylesFromLengths()
		{
			int sum = 0;
			int last = NO_COLUMN;
			int i;
			for (i = 0; i < m_Lengths.Length; i++)
			{
				if (m_TableStyles.Styles[i].Unit == ElementStyleUnit.Percent)
				{
					sum += m_Lengths[i];
					last = i;
				}
			}
			// With lengths [60, 40, 100], units [Percent, Dip, Percent], a length of 200 and
			// ControlDip 240, the values become 37.5, 48 and 62.5.
			decimal dipFactor = (decimal)m_ControlDip / MaxLength;
			decimal percentFactor = sum == 0 ? 0 : 100 / (decimal)sum;
			decimal sumPercent = 0;

			for (int j = 0; j < m_Lengths.Length; j++)
			{
				if (m_TableStyles.Styles[j].Unit == ElementStyleUnit.Dip)
				{
					m_TableStyles.Styles[j].Value = m_Lengths[j] * dipFactor;
				}
				else if (j < last)
				{
					m_TableStyles.Styles[j].Value = m_Lengths[j] * percentFactor;
					sumPercent += m_TableStyles.Styles[j].Value;
				}
				else
				{
					// The last percent entry takes the remainder, so the percent values always
					// total exactly 100 despite rounding.
					m_TableStyles.Styles[j].Value = 100 - sumPercent;
				}
			}

			if (m_TableControl != null)
			{
				TableStyleCollection width = m_IsHorizontal ? m_TableStyles : null;
				TableStyleCollection height = m_IsHorizontal ? null : m_TableStyles;
				using (new ScopedValuesCache())
				{
					LayoutPreviewHelper.UpdateTableSizes(m_TableControl, m_ScreenRect.Size, 1, 1, null, null, width, height, m_LayoutConfiguration);
				}
			}
		}
	}
}
