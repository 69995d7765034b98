using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.FindReplace
{
	/// <summary>
	/// A menu item that draws its own text and carries a tag (the token the item inserts).
	/// An image index of -1 means no image; the text "-" makes a separator line.
	/// </summary>
	public class OwnerDrawMenuItem : MenuItem
	{
		private readonly int m_ImageIndex;

		public OwnerDrawMenuItem(string text)
			: this(text, -1, null, Shortcut.None, null)
		{
		}

		public OwnerDrawMenuItem(string text, int imageIndex, EventHandler onClick, Shortcut shortcut, object tag)
			: base(text, onClick, shortcut)
		{
			m_ImageIndex = imageIndex;
			Tag = tag;
			OwnerDraw = true;
		}

		public int ImageIndex
		{
			get { return m_ImageIndex; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			if (Text == "-")
			{
				e.ItemHeight = 5;
				return;
			}
			Size size = TextRenderer.MeasureText(Text, SystemInformation.MenuFont);
			e.ItemWidth = size.Width + 24;
			e.ItemHeight = Math.Max(size.Height + 4, SystemInformation.MenuHeight);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (Text == "-")
			{
				int y = e.Bounds.Y + e.Bounds.Height / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.X + 2, y, e.Bounds.Right - 2, y);
				return;
			}
			Rectangle text = new Rectangle(e.Bounds.X + 20, e.Bounds.Y, e.Bounds.Width - 20, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
