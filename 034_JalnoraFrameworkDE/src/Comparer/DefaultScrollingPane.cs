/*
 * The pane is kept at exactly its minimum size and the host's scroll area is set to match, so the
 * host's scroll bars cover the whole pane. Scroll offsets are turned into line numbers through the
 * pane's FirstLineStart and LineHeight. ScrollToLineIndex uses FirstVisibleLine and
 * MaxVisibleLines to scroll only as far as needed. OnResize and OnScroll turn host changes into
 * the interface's events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.Comparer
{
	/// <summary>
	/// Scrolls a diff pane that does not scroll itself: the pane sits in an auto-scrolling control
	/// sized by the pane's minimum size, and lines are counted from the pane's line height.
	/// </summary>
	public class DefaultScrollingPane<TDiffPane> : UserControl, IScrollableDiffPane<TDiffPane> where TDiffPane : UserControl, IDiffPane
	{
		private readonly TDiffPane m_DiffPane;
		private int m_MaxVisibleLines;
		private EventHandler m_ScrollHandler;

		public DefaultScrollingPane(TDiffPane diffPane)
		{
			m_DiffPane = diffPane;
			AutoScroll = true;
			m_DiffPane.Location = new Point(0, 0);
			// Resizing the pane to its minimum size and setting the scroll area here and on every
			// change keeps the two in step.
			m_DiffPane.Size = m_DiffPane.MinimumSize;
			AutoScrollMinSize = m_DiffPane.MinimumSize;
			m_DiffPane.MinimumSizeChanged += delegate
			{
				m_DiffPane.Size = m_DiffPane.MinimumSize;
				AutoScrollMinSize = m_DiffPane.MinimumSize;
			};
			Controls.Add(m_DiffPane);
		}

		public TDiffPane DiffPane
		{
			get { return m_DiffPane; }
		}

		public Point ScrollPosition
		{
			// AutoScrollPosition is negative once scrolled, so it is negated to give a positive
			// offset.
			get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
			set { AutoScrollPosition = value; }
		}

		public int MaxVisibleLines
		{
			// A partly shown line is not counted: a 100-pixel client height with 15-pixel lines
			// gives 6.
			get { return m_DiffPane.LineHeight > 0 ? (int)(ClientSize.Height / m_DiffPane.LineHeight) : 0; }
		}

		public int FirstVisibleLine
		{
			get
			{
				if (m_DiffPane.LineHeight <= 0)
					return 0;
				// With a 95-pixel offset, lines starting at 20 and 15 pixels high, the first line
				// is (95 - 20) / 15 = 5.
				return Math.Max(0, (int)((ScrollPosition.Y - m_DiffPane.FirstLineStart) / m_DiffPane.LineHeight));
			}
		}

		public void ScrollToLineIndex(int lineIndex, bool forced)
		{
			int first = FirstVisibleLine;
			int max = MaxVisibleLines;
			int target;
			if (lineIndex < first || forced)
				target = lineIndex;
			else if (lineIndex > first + max - 1)
				target = Math.Min(lineIndex, m_DiffPane.LinesCount) - max + 1;
			else
				return;
			ScrollPosition = new Point(ScrollPosition.X, m_DiffPane.FirstLineStart + (int)(Math.Max(0, target) * m_DiffPane.LineHeight));
		}

		public void RedrawView()
		{
			m_DiffPane.Invalidate(true);
		}

		/// <summary>
		/// Raised from OnScroll rather than through the control's own Scroll event.
		/// </summary>
		event EventHandler IScrollableDiffPane<TDiffPane>.Scroll
		{
			add { m_ScrollHandler += value; }
			remove { m_ScrollHandler -= value; }
		}

		public event EventHandler MaxVisibleLinesChanged;

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			if (m_ScrollHandler != null)
				m_ScrollHandler(this, EventArgs.Empty);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			int lines = MaxVisibleLines;
			// The event fires only when the count of whole visible lines actually changes.
			if (lines == m_MaxVisibleLines)
				return;
			m_MaxVisibleLines = lines;
			if (MaxVisibleLinesChanged != null)
				MaxVisibleLinesChanged(this, e);
		}
	}
}
