using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Packages.Debugx.UI.Performance;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Debugx.UI.Forms
{
	/// <summary>
	/// One object of the call browser: its icon and name in a box. A click selects it, a double
	/// click opens it, both through the browser that holds it.
	/// </summary>
	public class CallObjectBox : Control
	{
		private readonly CallBrowser m_browser;
		private bool m_selected;
		private Image m_image;

		public CallObjectBox(CallBrowser browser)
		{
			m_browser = browser;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = SystemColors.Window;
		}

		public EntityKey Object { get; set; }

		/// <summary>
		/// The number of calls between this object and the browser's main object.
		/// </summary>
		public int Hits { get; set; }

		public Image Image
		{
			get { return m_image; }
			set { m_image = value; Invalidate(); }
		}

		public bool Selected
		{
			get { return m_selected; }
			set { m_selected = value; Invalidate(); }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Selected = true;
			m_browser.SelectedBox(this);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			m_browser.OpenBox(this);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
			using (Brush back = new SolidBrush(m_selected ? SystemColors.Highlight : BackColor))
				g.FillRectangle(back, bounds);
			using (Pen border = new Pen(m_selected ? SystemColors.HighlightText : Color.Green))
				g.DrawRectangle(border, bounds);
			int left = 4;
			if (m_image != null)
			{
				g.DrawImage(m_image, left, (Height - m_image.Height) / 2, m_image.Width, m_image.Height);
				left += m_image.Width + 4;
			}
			TextRenderer.DrawText(g, Text, Font, new Rectangle(left, 0, Width - left - 2, Height),
				m_selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			base.OnPaint(e);
		}
	}
}
