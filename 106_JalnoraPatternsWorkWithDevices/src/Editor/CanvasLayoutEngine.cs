/*
 * Places child controls on a free-form canvas from the style attributes of the element each
 * control stands for, and reports a canvas size large enough to hold them. Layout and GetAutoSize
 * read each child's Tag as a PatternInstanceElement and use the attributes of its Parent element,
 * so a control with no such tag or no parent is left where it is. Offsets and extents are given
 * either in pixels or as a percentage of the space on that axis that pixel values do not use. The
 * grid and drop members behave as if the whole container were a single cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Layout;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Patterns.WorkWithDevices.ObjectModel;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Reflection;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class CanvasLayoutEngine : LayoutEngine, Table.ILayoutEngine, IDragLayoutEngine
    {
        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            // The container must be a Control: otherwise the cast gives null and reading Controls
            // throws.
            Control controlContainer = container as Control;

            foreach (Control control in controlContainer.Controls)
            {
                PatternInstanceElement elem = control.Tag as PatternInstanceElement;
                if (elem != null && elem.Parent != null)
                {
                    PatternInstanceElement parentElem = elem.Parent;
                    
                    // The location and size come from the parent element's attributes, not the
                    // tagged element's own.
                    control.Location = new Point(
                        GetPositionX(parentElem, controlContainer.Width),
                        GetPositionY(parentElem, controlContainer.Height));

                    control.Size = new Size(
						GetPositionWidth(parentElem, controlContainer.Width),
						GetPositionHeight(parentElem, controlContainer.Height));
                }
            }

            controlContainer.Invalidate();
			
            return true;
        }

        /// <summary>
        /// X, Y, width and height each pass their own attribute first. The other two attributes of
        /// the same axis follow, and their pixel values reduce the base for percentages.
        /// </summary>
        public static int GetPositionX(PatternInstanceElement cell, int canvasWidth)
		{
            return GetPositionValue(cell, "userLeft", "userWidth", "userRight", canvasWidth);
        }

        public static int GetPositionY(PatternInstanceElement cell, int canvasHeight)
        {
            return GetPositionValue(cell, "userTop", "userHeight", "userBottom", canvasHeight);
        }

        public static int GetPositionWidth(PatternInstanceElement cell, int canvasWidth)
        {
            return GetPositionValue(cell, "userWidth", "userLeft", "userRight", canvasWidth);
        }

        public static int GetPositionHeight(PatternInstanceElement cell, int canvasHeight)
        {
			return GetPositionValue(cell, "userHeight", "userTop", "userBottom", canvasHeight);
        }

		/// <summary>
		/// A pixel value is rounded and returned. A percentage first has any pixel values among the
		/// two other attributes taken off the total, and is then applied to what is left. For
		/// example, X on a 500-wide canvas with userLeft 10 %, userWidth 100 px and userRight 0 px
		/// gives (500 − 100 − 0) × 10 / 100 = 40. Any other unit gives 0.
		/// </summary>
		private static int GetPositionValue(PatternInstanceElement elem, string nameMain, string nameOther1, string nameOther2, decimal total)
		{
			ElementStyle elemStyleMain = elem.Attributes.GetPropertyValue<ElementStyle>(nameMain);
			if (elemStyleMain.Unit == ElementStyleUnit.Pixels)
				return (int)Math.Round(elemStyleMain.Value);

			if (elemStyleMain.Unit == ElementStyleUnit.Percent)
			{
				ElementStyle elemStyle1 = elem.Attributes.GetPropertyValue<ElementStyle>(nameOther1);
				ElementStyle elemStyle2 = elem.Attributes.GetPropertyValue<ElementStyle>(nameOther2);

				if (elemStyle1.Unit == ElementStyleUnit.Pixels)
					total = total - elemStyle1.Value;

				if (elemStyle2.Unit == ElementStyleUnit.Pixels)
					total = total - elemStyle2.Value;

				return (int)Math.Round(total * elemStyleMain.Value / 100);
			}

			return 0;
		}

		/// <summary>
		/// Width and height are each the largest found among the children, taken separately and
		/// never below 30, so the result may pair the width of one control with the height of
		/// another.
		/// </summary>
		public Size GetAutoSize(object container)
		{
			Control controlContainer = container as Control;
            Rectangle displayRectangle = controlContainer.DisplayRectangle;
			Size maxSize = new Size(30, 30);
			foreach (Control control in controlContainer.Controls)
			{
				Size controlSize = control.GetPreferredSize(displayRectangle.Size);

				PatternInstanceElement elem = control.Tag as PatternInstanceElement;
				if (elem != null && elem.Parent != null)
				{
					controlSize.Width = GetSize(controlSize.Width, elem.Parent, "userWidth", "userLeft", "userRight");
					controlSize.Height = GetSize(controlSize.Height, elem.Parent, "userHeight", "userTop", "userBottom");
				}

				if (controlSize.Width > maxSize.Width)
					maxSize.Width = controlSize.Width;

				if (controlSize.Height > maxSize.Height)
					maxSize.Height = controlSize.Height;
			}

			return maxSize;
		}

		/// <summary>
		/// Works back from the measured extent to the room the element needs. A percentage scales
		/// it up: 50 at 25 % gives 50 × 100 / 25 = 200. A pixel extent replaces it only when
		/// larger. Pixel offsets on both sides are then added, so 200 with 10 px left and 5 px
		/// right gives 215. Null attributes are skipped.
		/// </summary>
		private int GetSize(int controlWidth, PatternInstanceElement elem, string propWidth, string propLeft, string propRight)
		{
			int result = controlWidth;
			
			ElementStyle width = elem.Attributes.GetPropertyValue<ElementStyle>(propWidth);
			if (width != null)
			{
				if (width.Unit == ElementStyleUnit.Percent)
					result = (int)((controlWidth * 100) / width.Value);
				else if (width.Unit == ElementStyleUnit.Pixels)
				{
					if (width.Value > controlWidth)
						result = (int)width.Value;
				}
			}

			ElementStyle left = elem.Attributes.GetPropertyValue<ElementStyle>(propLeft);
			if ((left != null) && (left.Unit == ElementStyleUnit.Pixels))
				result += (int)left.Value;

			ElementStyle right = elem.Attributes.GetPropertyValue<ElementStyle>(propRight);
			if ((right != null) && (right.Unit == ElementStyleUnit.Pixels))
				result += (int)right.Value;

			return result;
		}
		
		#region ILayoutEngine Members

		/// <summary>
		/// The canvas has no rows or columns. Every point and control maps to cell (0, 0), the
		/// counts are zero, and the insert and clear members change nothing.
		/// </summary>
		public TableLayoutPanelCellPosition GetCellPositionAt(Point pt)
		{
			return new TableLayoutPanelCellPosition(0,0);
		}

		public TableLayoutPanelCellPosition CellPosition(Control c)
		{
			return new TableLayoutPanelCellPosition(0, 0);
		}

		public void SetRowColumnCount(int columns, int rows)
		{
		}

		public int GetColumnCount()
		{
			return 0;
		}

		public int GetRowCount()
		{
			return 0;
		}

		public bool SameControls(Control parent)
		{
			return true;
		}

		public void Insert(Control control, int col, int row)
		{
		}

		public void InsertRow(int row)
		{
		}

		public void InsertColumn(int col)
		{
		}

		public void InsertCell(TableLayoutPanelCellPosition pos)
		{
		}

		public void ClearAt(TableLayoutPanelCellPosition pos)
		{
		}

		public bool RemoveAt(TableLayoutPanelCellPosition pos)
		{
			return true;
		}
		
		public bool RemoveRowIfEmpty(int row)
		{
			return true;
		}

		#endregion

		#region IDragLayoutEngine Members

		/// <summary>
		/// Every drop gets the same rectangle, which covers the whole container.
		/// </summary>
		public Rectangle GetDropCellRectangle(object container, Point pt, IEnumerable<Control> dragControls)
		{
			Control controlContainer = container as Control;
			return new Rectangle(0, 0, controlContainer.Width, controlContainer.Height);
		}

		public InsertPosition GetDropPosition(object container, Point pt, IEnumerable<Control> dragControls)
		{
			return new InsertPosition();
		}

		#endregion
	}
}
