using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE.Comparer.Controls
{
	/// <summary>
	/// A strip beside the diff panes that shows every line scaled to its height, coloured by its
	/// kind of change, with a frame around the lines in view. Clicking it raises LineClicked with
	/// the line under the mouse.
	/// </summary>
	public class DiffOverview : Control
	{
		private DiffViewLines m_Lines;
		private int m_MaxVisibleLines;
		private int m_FirstVisibleLine;

		public event EventHandler<DiffLineClickEventArgs> LineClicked;

		public DiffOverview()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = SystemColors.Window;
		}

		public void SetData(DiffViewLines lines, int maxVisibleLines)
		{
			m_Lines = lines;
			m_MaxVisibleLines = maxVisibleLines;
			m_FirstVisibleLine = 0;
			Invalidate();
		}

		public int MaxVisibleLines
		{
			get { return m_MaxVisibleLines; }
			set { m_MaxVisibleLines = value; Invalidate(); }
		}

		public int FirstVisibleLine
		{
			get { return m_FirstVisibleLine; }
			set { m_FirstVisibleLine = value; Invalidate(); }
		}

		/// <summary>
		/// The lines swap with the panes, so only the painting follows.
		/// </summary>
		public void SwapSides()
		{
			Invalidate();
		}

		public void OnColorChanged()
		{
			Invalidate();
		}

		private int LineCount
		{
			get { return m_Lines == null ? 0 : m_Lines.Count; }
		}

		private float LineHeight
		{
			get { return LineCount == 0 ? 0 : (float)ClientSize.Height / LineCount; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int count = LineCount;
			if (count == 0)
				return;

			float height = LineHeight;
			for (int i = 0; i < count; i++)
			{
				NodeType type = m_Lines[i].LineType;
				if (type == NodeType.Same)
					continue;

				Color color = UIServices.IsComparerAvailable ? UIServices.Comparer.ColorOptions.GetBackColorForEditType(type) : SystemColors.Highlight;
				using (Brush brush = new SolidBrush(color))
					e.Graphics.FillRectangle(brush, 2, i * height, ClientSize.Width - 4, Math.Max(height, 1f));
			}

			RectangleF view = new RectangleF(0, m_FirstVisibleLine * height, ClientSize.Width - 1, Math.Max(m_MaxVisibleLines * height, 2f));
			e.Graphics.DrawRectangle(SystemPens.ControlDark, view.X, view.Y, view.Width, view.Height);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int count = LineCount;
			if (count == 0 || LineClicked == null)
				return;

			int line = Math.Min(count - 1, Math.Max(0, (int)(e.Y / LineHeight)));
			LineClicked(this, new DiffLineClickEventArgs(line));
		}
	}
}
