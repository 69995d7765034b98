/*
 * Shows two diff panes side by side in a DevExpress SplitContainerControl and keeps them in step.
 * Each pane sits inside a scroll host. A scroll in one host is copied to the other host. A caret
 * move in one pane is copied to the other pane, and then both hosts scroll to the left pane's
 * focused line. The flags m_Scrolling and m_Focusing stop these copies from echoing back. Pane
 * clicks, line changes and visible-line changes are raised again as this control's own events, and
 * commands go to the pane that holds or last held focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using DevExpress.XtraEditors;

namespace Jalnora.FrameworkDE.Comparer
{
	public class DiffSplitter<TDiffPane> : UserControl, ICommandTarget where TDiffPane : UserControl, IDiffPane
	{
		/// <summary>
		/// True while PanelScrolled copies a scroll position, so the Scroll event raised by the
		/// other host is ignored instead of copying the position back.
		/// </summary>
		private bool m_Scrolling;
		/// <summary>
		/// True while TryUpdateFocus runs an action, so a PositionChanged raised by the pane being
		/// updated does not start a second copy.
		/// </summary>
		private bool m_Focusing;
		/// <summary>
		/// Fallback for ActivePane when neither pane contains focus; it starts as the left pane.
		/// </summary>
		private TDiffPane m_LastActivePane;
		/// <summary>
		/// Scroll hosts for the panes: the panes themselves when they implement
		/// IScrollableDiffPane, otherwise DefaultScrollingPane wrappers. LeftPane and RightPane are
		/// read through these.
		/// </summary>
		IScrollableDiffPane<TDiffPane> m_LeftScroll;
		IScrollableDiffPane<TDiffPane> m_RightScroll;
		private SplitContainerControl m_DiffSplit;

		public DiffSplitter(TDiffPane leftPane, TDiffPane rightPane)
		{
			m_LastActivePane = leftPane;

			InitializeComponent();

			bool createScrollablePanes;
			// The check is made on the left pane only; when it passes, rightPane must implement
			// the interface as well, or the cast below throws InvalidCastException.
			if (leftPane is IScrollableDiffPane<TDiffPane>)
			{
				m_LeftScroll = (IScrollableDiffPane<TDiffPane>)leftPane;
				m_RightScroll = (IScrollableDiffPane<TDiffPane>)rightPane;

				createScrollablePanes = false;
			}
			else
			{
				m_LeftScroll = new DefaultScrollingPane<TDiffPane>(leftPane);
				m_RightScroll = new DefaultScrollingPane<TDiffPane>(rightPane);

				createScrollablePanes = true;
			}

			// Layout is suspended on the split, on the hosts (only when they were created here),
			// and on both panes, and then resumed in reverse order.
			m_DiffSplit.SuspendLayout();

			if (createScrollablePanes)
			{
				m_LeftScroll.SuspendLayout();
				m_RightScroll.SuspendLayout();
			}
			leftPane.SuspendLayout();
			rightPane.SuspendLayout();

			SplitterRatio = 0.5f;
			// The width here is the width before docking, so SizeChanged later recomputes the
			// position from the same ratio.
			m_DiffSplit.SplitterPosition = (int)(m_DiffSplit.Width * SplitterRatio - 2);
			//
			// m_LeftScroll
			//
			m_LeftScroll.Dock = DockStyle.Fill;
			m_LeftScroll.Name = "m_LeftScroll";
			//
			// m_RightScroll
			//
			m_RightScroll.Dock = DockStyle.Fill;
			m_RightScroll.Name = "m_RightScroll";
			//
			// m_DiffSplit.Panel1
			//
			this.m_DiffSplit.Panel1.Controls.Add((UserControl)m_LeftScroll);
			//
			// m_DiffSplit.Panel2
			//
			this.m_DiffSplit.Panel2.Controls.Add((UserControl)m_RightScroll);

			m_LeftScroll.Scroll += Panel1Scroll;
			// Only the left host's MaxVisibleLinesChanged is forwarded, and only the left pane's
			// LinesChanged, so these events report the left side.
			m_LeftScroll.MaxVisibleLinesChanged += OnMaxVisibleLinesChanged;

			m_RightScroll.Scroll += Panel2Scroll;

			leftPane.PositionChanged += LeftPanePositionChanged;
			leftPane.LineClicked += DiffPaneLineClicked;
			leftPane.LineDoubleClicked += DiffPaneLineDoubleClicked;
			leftPane.LinesChanged += DiffPaneLinesChanged;

			rightPane.PositionChanged += RightPanePositionChanged;
			rightPane.LineClicked += DiffPaneLineClicked;
			rightPane.LineDoubleClicked += DiffPaneLineDoubleClicked;

			leftPane.ResumeLayout(false);
			rightPane.ResumeLayout(false);

			if (createScrollablePanes)
			{
				m_LeftScroll.ResumeLayout(false);
				m_RightScroll.ResumeLayout(false);
			}
			m_DiffSplit.ResumeLayout(false);
		}

		public TDiffPane LeftPane
		{
			get { return m_LeftScroll.DiffPane; }
		}

		public TDiffPane RightPane
		{
			get { return m_RightScroll.DiffPane; }
		}

		public event EventHandler MaxVisibleLinesChanged;

		private void OnMaxVisibleLinesChanged(object sender, EventArgs args)
		{
			if (MaxVisibleLinesChanged != null)
				MaxVisibleLinesChanged(this, args);
		}

		private void Panel1Scroll(object sender, EventArgs e)
		{
			PanelScrolled(m_LeftScroll, m_RightScroll);
		}

		private void Panel2Scroll(object sender, EventArgs e)
		{
			PanelScrolled(m_RightScroll, m_LeftScroll);
		}

		private void PanelScrolled(IScrollableDiffPane<TDiffPane> changed, IScrollableDiffPane<TDiffPane> toScroll)
		{
			if (m_Scrolling)
				return;

			m_Scrolling = true;

			try
			{
				// The Y values are compared before the copy, because after the copy they are
				// always equal; VScrollPosChanged fires only for a vertical move.
				bool vScrollChanged = changed.ScrollPosition.Y != toScroll.ScrollPosition.Y;

				// Setting this can raise the other host's Scroll event, and that event returns at
				// once because m_Scrolling is set.
				toScroll.ScrollPosition = changed.ScrollPosition;

				if (vScrollChanged)
					OnVScrollPosChanged();

				changed.RedrawView();
				toScroll.RedrawView();
			}
			finally
			{
				m_Scrolling = false;
			}
		}

		private float SplitterRatio
		{
			get;
			set;
		}

		private TDiffPane ActivePane
		{
			get
			{
				// When both panes contain focus the right pane wins because it is checked last.
				// When neither does, the last pane found with focus is used.
				TDiffPane activePane = null;

				if (LeftPane.ContainsFocus)
					activePane = LeftPane;

				if (RightPane.ContainsFocus)
					activePane = RightPane;

				if (activePane != null)
					m_LastActivePane = activePane;
				else
					activePane = m_LastActivePane;

				return activePane;
			}
		}

		public DiffViewPosition Position
		{
			get {return this.ActivePane.Position;}
		}

		public int MaxVisibleLines
		{
			get { return m_LeftScroll.MaxVisibleLines; }
		}

		public int FirstVisibleLine
		{
			get
			{
				IScrollableDiffPane<TDiffPane> scrollPane = (ActivePane == LeftPane) ? m_RightScroll : m_LeftScroll;

				return scrollPane.FirstVisibleLine;
			}
		}

		/// <summary>
		/// The handlers are removed while the old references are in place, because LeftPane and
		/// RightPane read through m_LeftScroll and m_RightScroll. After the references are swapped
		/// the same handlers are attached by role. The former right host then sits in Panel1 and
		/// drives Panel1Scroll. LineClicked and LineDoubleClicked are left attached because both
		/// panes use the same handlers for them.
		/// </summary>
		public void SwapSides()
		{
			m_LeftScroll.SuspendLayout();
			m_RightScroll.SuspendLayout();

			this.LeftPane.PositionChanged -= this.LeftPanePositionChanged;
			this.LeftPane.LinesChanged -= this.DiffPaneLinesChanged;
			this.RightPane.PositionChanged -= this.RightPanePositionChanged;

			m_LeftScroll.Scroll -= this.Panel1Scroll;
			m_LeftScroll.MaxVisibleLinesChanged -= this.OnMaxVisibleLinesChanged;
			m_RightScroll.Scroll -= this.Panel2Scroll;

			//
			// m_DiffSplit.Panel1
			//
			this.m_DiffSplit.Panel1.Controls.RemoveAt(0);
			//
			// m_DiffSplit.Panel2
			//
			this.m_DiffSplit.Panel2.Controls.RemoveAt(0);

			this.LeftPane.SwapSides();
			this.RightPane.SwapSides();

			// Mirrors the split: with a ratio of 0.3 and a width of 1000 the position becomes 700.
			// SplitterRatio itself is not changed here.
			m_DiffSplit.SplitterPosition = (int)(m_DiffSplit.Width * (1 - SplitterRatio));

			IScrollableDiffPane<TDiffPane> temp = m_LeftScroll;
			m_LeftScroll = m_RightScroll;
			m_RightScroll = temp;

			//
			// m_DiffSplit.Panel1
			//
			this.m_DiffSplit.Panel1.Controls.Add((UserControl)m_LeftScroll);
			//
			// m_DiffSplit.Panel2
			//
			this.m_DiffSplit.Panel2.Controls.Add((UserControl)m_RightScroll);

			m_LeftScroll.Scroll += this.Panel1Scroll;
			m_LeftScroll.MaxVisibleLinesChanged += this.OnMaxVisibleLinesChanged;
			m_RightScroll.Scroll += this.Panel2Scroll;

			this.LeftPane.PositionChanged += this.LeftPanePositionChanged;
			this.LeftPane.LinesChanged += this.DiffPaneLinesChanged;
			this.RightPane.PositionChanged += this.RightPanePositionChanged;

			m_LeftScroll.ResumeLayout(false);
			m_RightScroll.ResumeLayout(false);
		}

		/// <summary>
		/// Detaches this control from both hosts and panes and then calls Release on each pane.
		/// </summary>
		public void Release()
		{
			m_LeftScroll.Scroll -= this.Panel1Scroll;
			m_RightScroll.Scroll -= this.Panel2Scroll;

			this.LeftPane.PositionChanged -= this.LeftPanePositionChanged;
			this.LeftPane.LineClicked -= this.DiffPaneLineClicked;
			this.LeftPane.LineDoubleClicked -= this.DiffPaneLineDoubleClicked;
			this.LeftPane.LinesChanged -= this.DiffPaneLinesChanged;

			this.RightPane.PositionChanged -= this.RightPanePositionChanged;
			this.RightPane.LineClicked -= this.DiffPaneLineClicked;
			this.RightPane.LineDoubleClicked -= this.DiffPaneLineDoubleClicked;

			this.LeftPane.Release();
			this.RightPane.Release();
		}

		private void LeftPanePositionChanged(object sender, EventArgs e)
		{
			// The pane that raised the event already has the new position. Copying it to the other
			// pane would raise that pane's PositionChanged, which TryUpdateFocus drops while
			// m_Focusing is set.
			TryUpdateFocus(delegate
			{
				RightPane.Position = LeftPane.Position;
				OnPositionChanged();
			});
		}

		private void RightPanePositionChanged(object sender, EventArgs e)
		{
			TryUpdateFocus(delegate
			{
				LeftPane.Position = RightPane.Position;
				this.OnPositionChanged();
			});
		}

		public void OnColorChanged()
		{
			LeftPane.OnColorChanged();
			RightPane.OnColorChanged();
		}

		public event EventHandler VScrollPosChanged;

		private void OnVScrollPosChanged()
		{
			if(VScrollPosChanged != null)
				VScrollPosChanged(this, EventArgs.Empty);
		}

		public event EventHandler PositionChanged;

		private void OnPositionChanged()
		{
			// Both hosts scroll to the left pane's focused index, whichever pane moved; the panes
			// hold the same position at this point.
			ScrollToLineIndex(LeftPane.FocusedIndex, locked: false);

			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}

		private void ScrollToLineIndex(int lineIndex, bool locked)
		{
			m_LeftScroll.ScrollToLineIndex(lineIndex, locked);
			m_RightScroll.ScrollToLineIndex(lineIndex, locked);
		}

		public event EventHandler LineClicked;

		private void OnLineClicked()
		{
			if (LineClicked != null)
				LineClicked(this, EventArgs.Empty);
		}

		public event EventHandler LineDoubleClicked;

		private void OnLineDoubleClicked()
		{
			if (LineDoubleClicked != null)
				LineDoubleClicked(this, EventArgs.Empty);
		}

		public event EventHandler LinesChanged;

		private void OnLinesChanged()
		{
			if (LinesChanged != null)
				LinesChanged(this, EventArgs.Empty);
		}

		private void DiffPaneLineClicked(object sender, EventArgs e)
		{
			OnLineClicked();
		}

		private void DiffPaneLineDoubleClicked(object sender, EventArgs e)
		{
			OnLineDoubleClicked();
		}

		private void DiffPaneLinesChanged(object sender, EventArgs e)
		{
			OnLinesChanged();
		}

		private void DiffViewsSplitSizeChanged(object sender, EventArgs e)
		{
			// The -2 offset matches DiffViewsSplitSplitterMoved. With a width of 600 and a ratio
			// of 0.5 the position is 298, and (298 + 2) / 600 gives back 0.5.
			m_DiffSplit.SplitterPosition = (int)(m_DiffSplit.Width * SplitterRatio) - 2;
		}

		private void DiffViewsSplitSplitterMoved(object sender, EventArgs e)
		{
			SplitterRatio = (m_DiffSplit.SplitterPosition + 2F) / m_DiffSplit.Width;
		}

		public void CenterVisibleLine(int line)
		{
			TryUpdateFocus(delegate
			{
				LeftPane.FocusedIndex = line;
				RightPane.FocusedIndex = line;

				ScrollToLineIndex(Math.Max(0, line - MaxVisibleLines / 3), locked: true);
				OnPositionChanged();
			});			
		}

		private void BeginUpdate()
		{
			LeftPane.BeginUpdate();
			RightPane.BeginUpdate();
		}

		private void EndUpdate()
		{
			LeftPane.EndUpdate();
			RightPane.EndUpdate();
		}

		/// <summary>
		/// When a call is already running, the new action is discarded rather than queued.
		/// BeginUpdate and EndUpdate bracket the action on both panes, and the finally block
		/// restores the flag even when the action throws.
		/// </summary>
		private void TryUpdateFocus(Action action)
		{
			if (m_Focusing)
				return;

			BeginUpdate();
			m_Focusing = true;

			try
			{
				action();
			}

			finally
			{
				EndUpdate();
				m_Focusing = false;
			}
		}

		/// <summary>
		/// Commands go to ActivePane, so they act on the focused pane or, without focus, on the
		/// last focused pane.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return ActivePane.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return ActivePane.QueryState(cmdKey, commandData, ref status);
		}

		/// <summary>
		/// Creates the split container and hooks its SplitterMoved and SizeChanged events, which
		/// keep SplitterRatio and the splitter position linked. It runs before the constructor uses
		/// m_DiffSplit.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_DiffSplit = new SplitContainerControl();
			this.SuspendLayout();
			this.m_DiffSplit.SuspendLayout();
			//
			// m_DiffSplit
			//
			this.m_DiffSplit.BackColor = SystemColors.Window;
			this.m_DiffSplit.Location = new Point(0, 0);
			this.m_DiffSplit.Name = "m_DiffSplit";
			this.m_DiffSplit.Dock = DockStyle.Fill;
			this.m_DiffSplit.TabIndex = 0;
			this.m_DiffSplit.TabStop = false;
			this.m_DiffSplit.SplitterMoved += this.DiffViewsSplitSplitterMoved;
			this.m_DiffSplit.SizeChanged += this.DiffViewsSplitSizeChanged;
			//
			// DiffSplitter
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.m_DiffSplit);
			this.Name = "DiffSplitter";
			this.m_DiffSplit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
