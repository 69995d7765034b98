/*
 * Serves as the base control for layout containers and colours tables by their kind and nesting
 * depth. SetBackColor reads the pattern element from the control's Tag and picks from an 11-entry
 * palette that is built on first use. A tabular table directly under the Layout gets a fixed
 * colour. Every other table gets one of a pair chosen by its kind, with the parity of its nesting
 * level choosing within the pair, so neighbouring levels alternate. Whenever the back colour
 * changes, or the control is re-parented while not in the default colour, each child that is an
 * ILayoutControl is told the new colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using System.ComponentModel.Design;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Common.Controls;
using CaldaTro.Common.Objects;
using System.Design;
using Jalnora.Packages.Patterns.Info;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Common.Framework;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Patterns.WorkWithDevices.Helpers;


namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A control that can be a container of tables or of other containers.
	/// </summary>
	public class LayoutContainerControl : Control
	{
		/// <summary>
		/// These are channel values for the palette: full intensity and two lower levels, mixed to
		/// give pale tints.
		/// </summary>
		const int UP = 255;
		const int DOWN = 225;
		const int MIDDLE = 235;
		/// <summary>
		/// Built once by InitBackColors and shared by every instance.
		/// </summary>
		static Color[] s_BackColors = null;

		public LayoutContainerControl()
		{
			AllowDrop = true;
			this.AutoSize = true;
		}

		public static Color GetForeColor(Control c)
		{
			return Color.Blue;
		}

		/// <summary>
		/// The entries come in pairs, pos and pos+1: 0/1 plain, 2/3 inside a grid, 4/5 simple grid,
		/// 6/7 section or absolute, 8/9 responsive; 10 stands alone for tabular tables under the
		/// Layout. Entries 0 and 4 hold the same colour.
		/// </summary>
		static void InitBackColors()
		{
			if (s_BackColors == null)
			{
				s_BackColors = new Color[11];
				s_BackColors[0] = Color.FromArgb(DOWN, UP, DOWN);
				s_BackColors[1] = Color.FromArgb(MIDDLE, UP, MIDDLE);
				s_BackColors[2] = Color.FromArgb(DOWN, DOWN, UP);
				s_BackColors[3] = Color.FromArgb(MIDDLE, MIDDLE, UP);

				s_BackColors[4] = Color.FromArgb(DOWN, UP, DOWN);
				s_BackColors[5] = Color.FromArgb(DOWN, UP, MIDDLE);
				s_BackColors[6] = Color.FromArgb(UP, UP, DOWN);
				s_BackColors[7] = Color.FromArgb(UP, UP, MIDDLE);
				s_BackColors[8] = Color.FromArgb(UP, DOWN, UP);
				s_BackColors[9] = Color.FromArgb(UP, MIDDLE, UP);

				s_BackColors[10] = Color.FromArgb(UP, DOWN, DOWN);
			}
		}

		/// <summary>
		/// This is the even shade of the responsive pair, the one SetBackColor gives to even
		/// nesting levels.
		/// </summary>
		public static Color ResponsiveBackColor
		{
			get
			{
				InitBackColors();
				return s_BackColors[8];
			}
		}

		public static Color ResponsiveForeColor
		{
			get { return Color.FromArgb(0xA4, 0, 0xA4); }
		}

		public static void SetBackColor(Control table)
		{
			InitBackColors();
			PatternInstanceElement tableElem = table.Tag as PatternInstanceElement;

			// A control without an element, or whose element has no parent, keeps its current
			// colour.
			if (tableElem == null || tableElem.Parent == null)
				return;
			Color color;
			var tableType = tableElem.Attributes.GetPropertyValue<string>("tableType");
			// A tabular table directly under the Layout gets entry 10 whatever its depth.
			if (tableElem.Parent.Type == "Layout" && tableType == "Tabular")
				color = s_BackColors[10];
			else
			{
				bool grandparentIsGrid = tableElem.Parent.Type == "LayoutGrid";
				bool isGrid = tableElem.Type == "LayoutSimpleGrid";
				bool isSection = tableElem.Type == "LayoutSection";

				// Asi puedo distinguir entre tablas anidadas de distintos 'niveles'
				int level = 0;
				// The walk starts at the element itself and counts it and each ancestor that is a
				// table element, plus LayoutGrid elements unless the starting element's parent is
				// a grid. It stops at the first "Layout" element, which is not counted. A table
				// with one counted element on this chain gets pos+1, and one with two counted
				// elements gets pos.
				while (tableElem != null)
				{
					if (LayoutReferenceHelper.IsTableElement(tableElem) || (tableElem.Type == "LayoutGrid" && !grandparentIsGrid))
						level++;
					else if (tableElem.Type == "Layout")
						break;

					tableElem = tableElem.Parent;
				}

				// The first matching case wins, so a table whose parent is a grid gets pair 2/3
				// whatever its own kind; when no case matches, pair 0/1 is used.
				int pos = 0;
				if (grandparentIsGrid)
				{
					pos = 2;
				}
				else if (isGrid)
				{
					pos = 4;
				}
				else if (isSection || tableType == "Absolute")
				{
					pos = 6;
				}
				else if (tableType == "Responsive")
				{
					pos = 8;
				}

				// % binds tighter than +, so this is pos + (level % 2), which stays within entries
				// 0 to 9.
				color = s_BackColors[pos + level % 2];
			}

			// Assigning only on a real change avoids firing BackColorChanged, and the child
			// notifications behind it, when nothing changed.
			if (!color.Equals(table.BackColor))
				table.BackColor = color;
		}

		void SetChildrenBackColor()
		{
			foreach (Control c in this.Controls)
			{
				ILayoutControl lc = c as ILayoutControl;
				if (lc != null)
					lc.OnParentBackColorChanged(this.BackColor);
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			SetChildrenBackColor();
		}

		/// <summary>
		/// After re-parenting, the current colour is sent to the children again, unless the control
		/// still has the default system colour.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.BackColor != SystemColors.Control)
				SetChildrenBackColor();
		}
	}
}
