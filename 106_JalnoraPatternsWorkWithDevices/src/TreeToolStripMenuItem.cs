/*
 * Fills a drop-down button with menu items for layout configurations arranged as a tree, and
 * paints each item with connector lines in place of a text prefix. The tree shape is encoded as a
 * prefix of marker characters in each item's text, built during recursion. OnPaint reads that
 * prefix back, and RemoveIndentMarkers strips it for display on the button. Selecting an item
 * bolds it and copies its stripped text, image and tag to the button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Packages.Patterns.Objects;
using Node = Jalnora.Common.Controls.ToolStrip.Tree<Jalnora.Patterns.WorkWithDevices.Helpers.LayoutConfiguration>;
using Jalnora.Patterns.WorkWithDevices.Editor;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class TreeToolStripMenuItem : ToolStripMenuItem
	{
		/// <summary>
		/// A level with this marker draws no line.
		/// </summary>
		public const char INDENT_BLANK = ' ';

		/// <summary>
		/// Pixel offsets: each indent level is an IMAGE_WIDTH-wide column, with its vertical line
		/// LINE_MID pixels into the column.
		/// </summary>
		const int LEFT_MARGIN = 2;
		const int TEXT_MARGIN = 2;
		const int IMAGE_MARGIN = 3;
		const int IMAGE_WIDTH = 16;
		const int LINE_MID = 10;

		static readonly Pen s_LinePen = Pens.Gray;

		/// <summary>
		/// Created lazily from the first button's font in SelectItem and reused for every later
		/// button.
		/// </summary>
		static Font s_Bold;
		/// <summary>
		/// Returns the item whose element is currentLayout, or null; if several match, the last one
		/// added wins.
		/// </summary>
		public static ToolStripItem AddConfigurations(ToolStripDropDownButton dropDownButton, PlatformLayouts platformLayouts, EventHandler onClick, PatternInstanceElement currentLayout)
		{
			ToolStripItem currentItem = null;
			IList<Node> tree = LayoutConfiguration.BuildMatchTree(platformLayouts.Configurations);
			AddConfigurations(dropDownButton, platformLayouts, tree, "", onClick, currentLayout, ref currentItem);
			return currentItem;
		}
		private static void AddConfigurations(ToolStripDropDownButton dropDownButton, PlatformLayouts platformLayouts, IList<Node> nodeList, string prefix, EventHandler onClick, PatternInstanceElement currentLayout, ref ToolStripItem currentItem)
		{
			string previousName = string.Empty;
			int presistedCount = 0;
			for (int i = 0; i < nodeList.Count; i++)
			{
				Node node = nodeList[i];

				// The last sibling gets the elbow marker '\' and the others the tee '-'. Children
				// of a last sibling continue with a blank and the rest with '|'. For example, the
				// last child of a non-last top-level node gets the text "|\Name".
				string indent = prefix + (i == nodeList.Count - 1 ? '\\' : '-');
				string layoutName = indent + platformLayouts.GetLayoutName(node.Root);
				// Repeated names among siblings of one list get a counter. Names A, A, A become
				// "A", "A (0)", "A (1)", because previousName keeps the unsuffixed text.
				if (layoutName == previousName)
				{
					layoutName += string.Format(" ({0})", presistedCount++);
				}
				else
				{
					presistedCount = 0;
					previousName = layoutName;
				}

				TreeToolStripMenuItem menuItem = Jalnora.Common.Controls.ToolStrip.ToolStripHelper.AddToolStripMenuWithType<TreeToolStripMenuItem>(dropDownButton, layoutName, node.Root.Icon, -1);
				menuItem.Click += onClick;
				menuItem.Tag = node.Root;

				if (node.Root.Element == currentLayout)
				{
					currentItem = menuItem;
				}

				if (node.Children != null)
				{
					string childPrefix = prefix + (i == nodeList.Count - 1 ? ' ' : '|');
					AddConfigurations(dropDownButton, platformLayouts, node.Children, childPrefix, onClick, currentLayout, ref currentItem);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			ToolStripMenuItem item = this;
			Owner.Renderer.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(g, this));

			// render indent lines
			string itemText = item.Text;
			// The top-level marker is dropped, so top-level items draw no connector column.
			if (itemText.Length > 0)
			{
				itemText = itemText.Substring(1); // remove indentMark
			}
			int x = LEFT_MARGIN;
			int half = e.ClipRectangle.Height / 2;
			// Each remaining marker is one column: '-' draws a full vertical line with a stub, '|'
			// a full line, '\' the upper half with a stub, and a blank draws nothing. Any other
			// character ends the prefix. For "|\Name", the elbow is drawn at x 2, then the image
			// starts at 21 and, for a 16-pixel image, the text starts at 39.
			while (itemText.Length > 0)
			{
				int xm = x + LINE_MID;
				if (itemText[0] == '-')
				{
					g.DrawLine(s_LinePen, new Point(xm, 0), new Point(xm, e.ClipRectangle.Height));
					g.DrawLine(s_LinePen, new Point(xm, half), new Point(x + IMAGE_WIDTH, half));
				}
				else if (itemText[0] == '|')
				{
					g.DrawLine(s_LinePen, new Point(xm, 0), new Point(xm, e.ClipRectangle.Height));
				}
				else if (itemText[0] == '\\')
				{
					g.DrawLine(s_LinePen, new Point(xm, 0), new Point(xm, half));
					g.DrawLine(s_LinePen, new Point(xm, half), new Point(x + IMAGE_WIDTH, half));
				}
				else if (itemText[0] != INDENT_BLANK)
				{
					break;
				}
				itemText = itemText.Substring(1);
				x += IMAGE_WIDTH;
			}
			x += IMAGE_MARGIN;

			// render image
			g.DrawImageUnscaled(item.Image, new Point(x, (e.ClipRectangle.Height - item.Image.Height) / 2));
			x += item.Image.Width + TEXT_MARGIN;

			g.DrawString(itemText, item.Font, Brushes.Black, new PointF(x, (e.ClipRectangle.Height - item.Font.Height) / 2f));
		}

		/// <summary>
		/// Strips every leading marker, including the top-level one that OnPaint drops separately.
		/// </summary>
		static string RemoveIndentMarkers(string text)
		{
			int i = 0;
			while (text.Length > i && (text[i] == '-' || text[i] == '|' || text[i] == '\\' || text[i] == INDENT_BLANK))
			{
				i++;
			}
			return text.Substring(i);
		}
		// selects the menu item that has that tag
		public static bool SelectItem(ToolStripDropDownButton dropDownButton, LayoutConfiguration tag)
		{
			// Tags are compared by reference. On a miss, no item is bold and the button shows
			// "<error>" with the platform icon and a null tag.
			foreach (ToolStripItem item in dropDownButton.DropDownItems)
			{
				if (item.Tag == tag)
				{
					SelectItem(dropDownButton, item, null);
					return true;
				}
			}
			SelectItem(dropDownButton, null, "<error>");
			return false;
		}
		/// <summary>
		/// Matches the start of the stripped item text; the first match wins, and on a miss the
		/// button is left unchanged.
		/// </summary>
		public static bool SelectItemStartsWith(ToolStripDropDownButton dropDownButton, string layoutName)
		{
			foreach (ToolStripItem item in dropDownButton.DropDownItems)
			{
				if (item.Text == null)
					continue;
				string m_Name = RemoveIndentMarkers(item.Text);
				if (m_Name.StartsWith(layoutName))
				{
					SelectItem(dropDownButton, item, null);
					return true;
				}
			}

			return false;
		}

		public static void SelectItem(ToolStripDropDownButton dropDownButton, ToolStripItem item, string nullText)
		{
			if (s_Bold == null)
			{
				s_Bold = new Font(dropDownButton.Font, FontStyle.Bold);
			}
			foreach (ToolStripItem i in dropDownButton.DropDownItems)
			{
				// Only the chosen item is bold; the others return to the button's font, so at most
				// one item is bold at a time.
				i.Font = (i == item) ? s_Bold : dropDownButton.Font;
			}
			dropDownButton.Text = item == null ? nullText : RemoveIndentMarkers(item.Text);
			dropDownButton.Image = item == null ? Resources.Icons.Platforms.ToBitmap() : item.Image;
			dropDownButton.Tag = item == null ? null : item.Tag;
		}
	}
}
