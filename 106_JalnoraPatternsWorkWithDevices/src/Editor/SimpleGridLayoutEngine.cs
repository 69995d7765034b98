/*
 * Lays out a SimpleGrid's columns left to right below its caption and maps points to column
 * insertion positions for drag-and-drop. The caption is read as child 0 and the columns through
 * ColumnControls, so a column index is the child index minus one. GetAutoSize adds up the column
 * widths and takes the tallest column; Layout spreads the extra grid width across the columns and
 * stretches each one to the grid height under the caption. GetDrop picks the column under a point,
 * chooses before or after by that column's horizontal midpoint, and returns a vertical marker,
 * optionally filling an InsertPosition with the target column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using Jalnora.Patterns.WorkWithDevices.Editor;
using System.Windows.Forms.Design;
using Jalnora.Common.Helpers.GDI;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class SimpleGridLayoutEngine : LayoutEngine, IDragLayoutEngine
	{
		/// <summary>
		/// Scaled and doubled, it pads the caption in the minimum width; unscaled, it is the
		/// thickness of the drop marker.
		/// </summary>
		const int TEXT_MARGIN = 10;

		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			SimpleGrid grid = container as SimpleGrid;
			Label lbl = grid.Controls[0] as Label;
			Rectangle bounds = grid.DisplayRectangle;
			Point ptOffset = bounds.Location;
			// Columns start at the caption's bottom edge, which is read here before the caption is
			// resized below.
			ptOffset.Offset(0, lbl.Bottom);
			Size baseSize = GetAutoSize(container);
			int remainingWidth = grid.Width - baseSize.Width;

			lbl.Size = lbl.GetPreferredSize(bounds.Size);
			int cellCount = grid.ColumnControls.Count();

			foreach (AttributeControl control in grid.ColumnControls)
			{
				// Splits the extra width so the shares add up to it: 9 pixels over 2 columns gives
				// 4, then 5/1 = 5. With no columns the loop never runs.
				int expand = remainingWidth / cellCount--;
				remainingWidth -= expand;
				//We should set the bounds but then we lost the BoundsSpecified
				ptOffset.Offset(control.Margin.Left, control.Margin.Top);
				control.Location = ptOffset;
				// The width is the preferred width plus this column's share, and the height fills
				// from the caption to the grid bottom, minus the vertical margins.
				control.Size = new Size(control.GetPreferredSize(bounds.Size).Width + expand, 
					grid.Height - lbl.Bottom - control.Margin.Top - control.Margin.Bottom);
				
				//advance
				ptOffset.Offset(control.Width + control.Margin.Right, -control.Margin.Top);
			}
			
			grid.Invalidate();
			return true;
		}

		public Size GetAutoSize(object container)
		{
			SimpleGrid grid = container as SimpleGrid;
			Label lbl = grid.Controls[0] as Label;
			Rectangle bounds = grid.DisplayRectangle;

			// The minimum width leaves a scaled 10-pixel gap on each side of the caption text.
			int minWidth = ScreenDPI.ScaleWidth(TEXT_MARGIN) * 2 + lbl.GetPreferredSize(bounds.Size).Width;
			int totalHeight = ScreenDPI.ScaleHeight(30);
			int totalWidth = 0;

			foreach (Control control in grid.ColumnControls)
			{
				Size controlSize = control.GetPreferredSize(bounds.Size);
				controlSize.Width += control.Margin.Left + control.Margin.Right;
				controlSize.Height += control.Margin.Top + control.Margin.Bottom;

				totalWidth += controlSize.Width;
				// Holds the column's height including margins; the tallest column sets
				// totalHeight, which starts at a scaled 30 pixels.
				int width = controlSize.Height;
				if (width > totalHeight)
					totalHeight = width;
			}

			if (totalWidth < minWidth)
				totalWidth = minWidth;
			// Adds the caption's area on top, because the columns sit below it.
			totalHeight += lbl.Bottom;

			return new Size(totalWidth, totalHeight);
		}

		public TableLayoutPanelCellPosition GetCellPositionAt(object container, Point point)
		{
			SimpleGrid grid = container as SimpleGrid;
			Label lbl = grid.Controls[0] as Label;
			// Points over the caption match no column. Otherwise the first column whose right
			// margin edge is at or right of X is chosen, and a point past the last column matches
			// none.
			if (point.Y >= lbl.Bottom)
			{
				foreach (Control c in grid.ColumnControls)
				{
					if (point.X <= c.Right + c.Margin.Right)
					{
						return CellPosition(container, c);
					}
				}
			}
			return CellPosition(container, null);
		}

		public TableLayoutPanelCellPosition CellPosition(object container, Control c)
		{
			SimpleGrid table = container as SimpleGrid;
			int col = (c == null) ? 0 : table.Controls.IndexOf(c);
			// Removes the caption's slot from the child index. A null control maps to child 0 and
			// so to column -1, and a control not in the grid also gives -1.
			return new TableLayoutPanelCellPosition(col == -1 ? -1 : col - 1, 0);
		}

		private Rectangle GetDrop(object container, Point pt, IEnumerable<Control> dragControls, InsertPosition pos)
		{			
			SimpleGrid grid = container as SimpleGrid;
			Label lbl = grid.Controls[0] as Label;
			int thickness = TEXT_MARGIN;

			int column = GetCellPositionAt(container, pt).Column;
			Control control = null;
			if (column >= 0)
				control = grid.ColumnControls.ElementAtOrDefault(column);
			if (control == null)
			{
				//append to the last column
				int count = grid.ColumnControls.Count();
				// An append targets column count, after all existing columns.
				if (pos != null)
					pos.Set(count, 0, InsertOption.IncreaseColumn);
				// With no columns the marker covers the whole area below the caption; otherwise it
				// is a bar at the right edge.
				if (count == 0)
					return new Rectangle(0, lbl.Bottom, grid.Width, grid.Height - lbl.Bottom);
				else
					return new Rectangle(grid.Width - thickness, lbl.Bottom, thickness, grid.Height - lbl.Bottom);
			}
			else if (pt.X <= control.Left + control.Width / 2)
			{
				//before the drop cell
				if (pos != null)
					pos.Set(column, 0, InsertOption.IncreaseColumn);
				// A point in the left half of a column inserts before it. The bar is centred on
				// the column's left margin edge and clamped to the grid's left side.
				return new Rectangle(Math.Max(0, control.Left - control.Margin.Left - thickness / 2), lbl.Bottom, thickness, grid.Height - lbl.Bottom);
			}
			else
			{
				//after the drop cell
				if (pos != null)
					pos.Set(column + 1, 0, InsertOption.IncreaseColumn);
				// A point in the right half inserts after the column, and the clamp keeps the bar
				// inside the grid's right edge.
				return new Rectangle(Math.Min(grid.Width - thickness, control.Right + control.Margin.Right - thickness / 2), lbl.Bottom, thickness, grid.Height - lbl.Bottom);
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
	}
}
