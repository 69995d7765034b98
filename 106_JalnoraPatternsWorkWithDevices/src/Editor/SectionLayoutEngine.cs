/*
 * Stacks a Section's child controls in a single column and maps points to insertion rows for
 * drag-and-drop. GetAutoSize adds up each child's preferred height, counting each as at least a
 * scaled 30 pixels, and takes the widest child. Layout then spreads any extra section height
 * across the children. GetDrop finds the row under a point through GetCellPositionAt and
 * CellPosition, returns a 10-pixel marker rectangle and, when given one, fills an InsertPosition
 * with column 0 and the target row.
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
	public class SectionLayoutEngine : LayoutEngine, IDragLayoutEngine
	{
		#region Drawing and Layout

		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			Section section = container as Section;
			Rectangle bounds = section.DisplayRectangle;
			Point ptOffset = bounds.Location;
			Size baseSize = GetAutoSize(container);
			// This is the height beyond the automatic size, and it can be negative when the
			// section is shorter than its content.
			int remainingHeight = section.Height - baseSize.Height;

			int labelHeight = ScreenDPI.ScaleHeight(30);
			int cellCount = section.Controls.Count;

			foreach (Control control in section.Controls)
			{
				// Divides what is left over the controls still to place, so the shares add up
				// exactly: 10 pixels over 3 controls gives 3, then 7/2 = 3, then 4/1 = 4. With no
				// children the loop never runs, so no division takes place.
				int expand = remainingHeight / cellCount--;
				remainingHeight -= expand;

				// Each control gets at least the scaled 30-pixel row height, less its own vertical
				// margins.
				int preferedHeight = Math.Max(labelHeight - control.Margin.Top - control.Margin.Bottom, control.GetPreferredSize(bounds.Size).Height);

				//We should set the bounds but then we lost the BoundsSpecified
				ptOffset.Offset(control.Margin.Left, control.Margin.Top);
				control.Location = ptOffset;
				// The width fills the section minus the horizontal margins, and the height is the
				// preferred height plus this control's share of the extra.
				control.Size = new Size(section.Width - control.Margin.Left - control.Margin.Right, preferedHeight + expand);

				//advance
				ptOffset.Offset(-control.Margin.Left, control.Height + control.Margin.Bottom);
			}

			section.Invalidate();
			return true;
		}

		public Size GetAutoSize(object container)
		{
			Section section = container as Section;
			Rectangle bounds = section.DisplayRectangle;

			int totalWidth = ScreenDPI.ScaleWidth(30);
			int minHeight = ScreenDPI.ScaleHeight(30);
			int totalHeight = 0;

			foreach (Control control in section.Controls)
			{
				Size controlSize = control.GetPreferredSize(bounds.Size);
				controlSize.Width += control.Margin.Left + control.Margin.Right;
				controlSize.Height += control.Margin.Top + control.Margin.Bottom;

				// Each child, margins included, counts as at least minHeight, the same minimum
				// that Layout applies.
				totalHeight += Math.Max(minHeight, controlSize.Height);
				if (controlSize.Width > totalWidth)
					totalWidth = controlSize.Width;
			}

			// An empty section still reports one scaled 30-pixel row.
			if (totalHeight < minHeight)
				totalHeight = minHeight;

			return new Size(totalWidth, totalHeight);
		}
		#endregion

		#region Drag & Drop

		public TableLayoutPanelCellPosition GetCellPositionAt(object container, Point point)
		{
			Section section = container as Section;
			foreach (Control control in section.Controls)
			{
				// Controls are checked in stacking order, so the first one whose bottom margin
				// edge is at or below the point is the row under it. A point below all of them
				// gives row -1.
				if (point.Y <= control.Bottom + control.Margin.Bottom)
				{
					return CellPosition(container, control);
				}
			}

			return CellPosition(container, null);
		}

		public TableLayoutPanelCellPosition CellPosition(object container, Control c)
		{
			Section table = container as Section;
			// The row is the child index, and -1 means no row, which GetDrop treats as appending.
			int row = (c == null) ? -1 : table.Controls.IndexOf(c);
			return new TableLayoutPanelCellPosition(0, row);
		}

		private Rectangle GetDrop(object container, Point pt, IEnumerable<Control> dragControls, InsertPosition pos)
		{
			Section section = container as Section;
			int thickness = 10;

			int row = GetCellPositionAt(container, pt).Row;
			Control control = null;
			if (row >= 0)
				control = section.Controls.Cast<Control>().ElementAtOrDefault(row);
			if (control == null)
			{
				//append to the last column
				int count = section.Controls.Count;
                // pos is null when only the marker rectangle is wanted.
                if (pos != null)
				    pos.Set(0, count, InsertOption.AddRow);
				// With no children the whole section is highlighted; otherwise a bar along the
				// bottom edge shows an append at index count.
				if (count == 0)
					return new Rectangle(0, 0, section.Width, section.Height);
				else
					return new Rectangle(0, section.Height - thickness, section.Width, thickness);
			}
			else if (pt.Y <= control.Top + control.Height / 2)
			{
				//before the drop cell
				if (pos != null)
					pos.Set(0, row, InsertOption.AddRow);
				// A point in the upper half of the row inserts before it. The bar is centred on
				// the gap above the control's top margin and clamped to the section's top.
				return new Rectangle(0, Math.Max(0, control.Top - control.Margin.Top - thickness / 2), section.Width, thickness);
			}
			else
			{
				//after the drop cell
				if (pos != null)
					pos.Set(0, row + 1, InsertOption.AddRow);
				// A point in the lower half inserts after the row. The bar sits on the bottom
				// margin edge and is clamped so it stays inside the section's bottom.
				return new Rectangle(0, Math.Min(section.Height - thickness, control.Bottom + control.Margin.Bottom - thickness / 2), section.Width, thickness);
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
		#endregion
	}
}
