/*
 * Shows a tree of values as a flat drop-down list whose item texts begin with indent markers,
 * which the nested menu item paints as connecting lines. A depth-first builder prefixes each text
 * with '-', '|', '\\' or blanks and stores the value in the item's Tag. Selecting an item makes it
 * bold and copies its stripped text, image and Tag onto the button, so the button's Tag holds the
 * current value. After a build, an idle handler re-selects the item matching the button's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Controls.Resources;

namespace Jalnora.Common.Controls.ToolStrip
{
	/// <summary>
	/// Node with a value and a child list; the constructor leaves Children null, and a null list is
	/// treated as a leaf.
	/// </summary>
	public class Tree<T>
	{
		public T Root;
		public IList<Tree<T>> Children;

		public Tree(T root)
		{
			Root = root;
		}
	}

	public class TreeToolStripDropDownButton<T> : ToolStripDropDownButton where T: class
	{
		/// <summary>
		/// Used as the leading slot of items from AddItem, so painting draws no tree lines for
		/// them.
		/// </summary>
		const char INDENT_BLANK = ' ';

		public void AddTreeList(IList<Tree<T>> nodeList, Func<T, string> getText, Func<T, Image> getImage, Action<T, ToolStripItem> itemAdded)
		{
			_AddTreeList(nodeList, "", getText, getImage, itemAdded);
		}

		/// <summary>
		/// Example: [A (children A1, A2), B] yields "-A", "|-A1", "|\\A2", "\\B". The last sibling
		/// gets '\\' and the others get '-'.
		/// </summary>
		void _AddTreeList(IList<Tree<T>> nodeList, string prefix, Func<T, string> getText, Func<T, Image> getImage, Action<T, ToolStripItem> itemAdded)
		{
			string lastText = string.Empty;
			int i = 0;
			for (int nIndex = 0; nIndex < nodeList.Count; nIndex++)
			{
				Tree<T> n = nodeList[nIndex];
				string prefix2 = prefix + ((nIndex == (nodeList.Count - 1)) ? '\\' : '-');
				string currentText =prefix2 + getText(n.Root);

				// Only consecutive duplicates at the same level are caught: "-X", "-X", "-X"
				// become "-X", "-X (0)", "-X (1)". Any different text resets the counter.
				if (currentText == lastText)
				{
					currentText += string.Format(" ({0})", i++); // Text must be unique
				}
				else
				{
					i = 0;
					lastText = currentText;
				}

				TreeToolStripMenuItem item = _AddItem(currentText, getImage(n.Root));

				item.Tag = n.Root;

				if (itemAdded != null)
				{
					itemAdded(n.Root, item);
				}

				if (n.Children != null)
				{	
					// Children of a non-last sibling get '|' to continue that sibling's vertical
					// line; children of the last sibling get a blank.
					string prefix3 = prefix + ((nIndex == (nodeList.Count - 1)) ? ' ' : '|');
					_AddTreeList(n.Children, prefix3, getText, getImage, itemAdded);
				}
			}

			// Restores the selection on the next idle event, once all items exist.
			Application.Idle += new EventHandler(Application_Idle_SelectConfiguration);
		}


		void Application_Idle_SelectConfiguration(object sender, EventArgs e)
		{
			// Unsubscribes first, so the re-selection does not repeat on later idle events.
			Application.Idle -= new EventHandler(Application_Idle_SelectConfiguration);

			if (DropDownItems.Count > 0)
			{
				ToolStripItem item = this._FindItem((T)this.Tag);
				if (item != null)
				{
					this._SelectItem(item, null, null);
				}
			}
		}

		public event EventHandler ItemClick;

		/// <summary>
		/// Selects the item before raising ItemClick, so handlers already see the new Text and Tag;
		/// the button is passed as the sender.
		/// </summary>
		void Item_Click(object sender, EventArgs e)
		{
			ToolStripItem t = sender as ToolStripItem;
			if (t != null)
			{
				_SelectItem(t, null, null);

				if (ItemClick != null)
				{
					ItemClick(this, e);
				}
			}
		}

		public void AddItem(string text, Icon icon)
		{
			_AddItem(INDENT_BLANK + text, GdiHelper.ToBitmap(icon));
		}

		TreeToolStripMenuItem _AddItem(string text, Image img)
		{
			var item = ToolStripHelper.AddToolStripMenuWithType<TreeToolStripMenuItem>(this, text, img, -1);
			item.Click += this.Item_Click;

			return item;
		}

		ToolStripItem _FindItem(T tag)
		{
			foreach (ToolStripItem item in this.DropDownItems)
			{
				if (object.Equals(item.Tag, tag))
				{
					return item;
				}
			}

			return null;
		}

		public bool SelectItem(T tag)
		{
			ToolStripItem item;

			item = this._FindItem(tag);

			if (item != null)
			{
				_SelectItem(item, null, null);
				return true;
			}
			else
			{
				// When nothing matches, the button shows "<error>" with the error image, its Tag
				// is cleared and no item is bold.
				_SelectItem(null, "<error>", Resources.Resources.Error);
				return false;
			}
		}
			
		/// <summary>
		/// Compares against the text without markers and selects the first match in list order; a "
		/// (n)" suffix does not stop a match.
		/// </summary>
		public bool SelectItemStartsWith(string layoutName)
		{
			foreach (ToolStripItem item in this.DropDownItems)
			{
                if (item.Text != null)
                {
				    if (RemoveIndentMarkers(item.Text).StartsWith(layoutName))
				    {
					    _SelectItem(item, null, null);
					    return true;
				    }
				}
			}

			return false;
		}

		public string NullText { get; set; }

		public Icon NullIcon
		{
			set
			{
				m_NullImage = GdiHelper.ToBitmap(value);
			}
		}

		Image m_NullImage;

		public void SelectItem(ToolStripItem item)
		{
			_SelectItem(item, this.NullText, m_NullImage);
		}
		
		static bool IsIndentMarker(char c)
		{
			return (c == '-') || (c == '|') || (c == '\\') || (c == INDENT_BLANK);
		}

		/// <summary>
		/// Counts the leading marker characters, which gives the item's depth; for example, "|\\A2"
		/// gives 2.
		/// </summary>
		static int GetIndentCount(string text)
		{
			int i;
			for (i = 0; text.Length > i && IsIndentMarker(text[i]); i++)
			{
				;
			}

			return i;
		}

		/// <summary>
		/// A value text that itself starts with a marker character loses that character as well.
		/// </summary>
		static string RemoveIndentMarkers(string text)
		{
			return text.Substring(GetIndentCount(text));
		}

		/// <summary>
		/// A null item shows the given fallback text and image and clears Tag.
		/// </summary>
		void _SelectItem(ToolStripItem item, string nullText, Image nullImage)
		{
			if (s_Bold == null)
			{
				s_Bold = new Font(this.Font, FontStyle.Bold);
			}

			foreach (ToolStripItem i in this.DropDownItems)
			{
				i.Font = (i == item)? s_Bold: this.Font;
			}

			this.Text	= (item == null)? nullText:  RemoveIndentMarkers(item.Text);
			this.Image	= (item == null)? nullImage: item.Image;
			this.Tag	= (item == null)? null:      item.Tag;
		}

		/// <summary>
		/// Shared by every button of the same T and built from the font of the first button that
		/// selects an item.
		/// </summary>
		static Font s_Bold;

		

		public class TreeToolStripMenuItem : ToolStripMenuItem
		{
			private static readonly Pen s_LinePen = Pens.Gray;

			private const int LEFT_MARGIN = 2;
			private const int TEXT_MARGIN = 2;
			private const int IMAGE_MARGIN = 3;
			private const int IMAGE_WIDTH = 16;
			private const int LINE_MID = 10;
			

			/// <summary>
			/// The first character is skipped, so top-level items draw no lines. Each later marker
			/// takes a 16-pixel column with its line at x+10: '-' draws a full vertical line and a
			/// branch, '|' only the vertical line, and '\\' a half vertical line and a branch. For
			/// "|-A1", one '-' column is drawn at x=2, so the image starts at 21.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				ToolStripMenuItem item = this;

				Owner.Renderer.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(g, this));

				// Left side of menu

				string txtRemaining = item.Text;
				if (txtRemaining.Length > 0)
				{
					txtRemaining = txtRemaining.Substring(1);
				}
				
				int x = LEFT_MARGIN;

				// Branch lines meet at the vertical middle of the clip rectangle.
				int y = e.ClipRectangle.Height / 2;

				while (txtRemaining.Length > 0)
				{
					int xLine = x + LINE_MID;

					if (txtRemaining[0] == '-')
					{
						g.DrawLine(s_LinePen, new Point(xLine, 0), new Point(xLine, e.ClipRectangle.Height));
						g.DrawLine(s_LinePen, new Point(xLine, y), new Point(x + IMAGE_WIDTH, y));
					}
					else if (txtRemaining[0] == '|')
					{
						g.DrawLine(s_LinePen, new Point(xLine, 0), new Point(xLine, e.ClipRectangle.Height));
					}
					else if (txtRemaining[0] == '\\')
					{
						g.DrawLine(s_LinePen, new Point(xLine, 0), new Point(xLine, y));
						g.DrawLine(s_LinePen, new Point(xLine, y), new Point(x + IMAGE_WIDTH, y));
					}
					else if (txtRemaining[0] == ' ')
					{
						// Nothing to do
					}
					else 
					{
						// The first character that is not a marker ends the indent; the rest is
						// the display text.
						break;
					}

					txtRemaining = txtRemaining.Substring(1);
					x += IMAGE_WIDTH;
				}

				x += IMAGE_MARGIN;

				if (item.Image != null)
				{
					g.DrawImageUnscaled(item.Image, new Point(x, (e.ClipRectangle.Height - item.Image.Height)/2));
					x += item.Image.Width + TEXT_MARGIN;
				}

				// Draw Text
				g.DrawString(txtRemaining, item.Font, Brushes.Black, new PointF(x, (e.ClipRectangle.Height - item.Font.Height)/2f));
			}

		}

		/// <summary>
		/// Items whose Tag is not a T, such as those added by AddItem, are skipped.
		/// </summary>
		public ToolStripItem FindItem(Func<T, bool> filter)
		{
			foreach (ToolStripItem item in this.DropDownItems)
			{
				T tree = item.Tag as T;
				if (tree != null && filter(tree))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the item whose Tag equals the button's Tag, then scans backwards for the nearest
		/// item one marker shallower. For example, "|\\A2" leads to "-A". It returns null when no
		/// such earlier item exists.
		/// </summary>
		public ToolStripItem GetParentItem()
		{
			for (int i = 0; i < this.DropDownItems.Count; i++)
			{
				T node = this.DropDownItems[i].Tag as T;
				if (node != null && node.Equals(this.Tag))
				{
					int levelToFind = GetIndentCount(this.DropDownItems[i].Text) - 1;

					while (i > 0)
					{
						i--;
						if (levelToFind == GetIndentCount(this.DropDownItems[i].Text))
						{
							return this.DropDownItems[i];
						}
					}
					return null;
				}
			}
			return null;
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				// Removes any pending idle handler, so it cannot run against a disposed button.
				Application.Idle -= new EventHandler(Application_Idle_SelectConfiguration);
			}
		}
	}
}
