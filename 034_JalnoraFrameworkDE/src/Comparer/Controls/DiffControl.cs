/*
 * Shows two diff panes side by side in a splitter, with a 32-pixel overview strip docked right, an
 * optional detail pane docked bottom for the focused line, and a toolbar for moving between
 * differences. LoadDiffLines scans the left pane's lines into parallel arrays holding the start
 * and end index of each run of changed lines. It runs at construction and again whenever the
 * splitter reports that its lines changed. Position changes from the splitter flow through
 * UpdateFocusedLine, which refreshes the toolbar and the detail pane, while scroll and
 * visible-line-count changes are copied into the overview. The toolbar buttons and the
 * ICommandTarget Exec/QueryState entry points share the same CanGoTo checks and GoTo methods, and
 * every move is made by centring a line in the splitter.
 */
namespace Jalnora.FrameworkDE.Comparer.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Drawing;

	using Jalnora.Common.Framework.Commands;
	using Jalnora.Common.Helpers.GDI;

	using Jalnora.Architecture.Common.Comparer;
	using Jalnora.Architecture.UI.Framework.Commands;
	using Jalnora.Common.Controls.Style;

	/// <summary>
	/// Generic over the pane type so that LeftPane and RightPane hand callers the concrete pane
	/// they passed in; the constraint lets the splitter host the panes and read their Lines.
	/// </summary>
	public class DiffControl<TDiffPane> : UserControl, ICommandTarget
		where TDiffPane : UserControl, IDiffPane
	{
		/// <summary>
		/// Focused line index last pushed to the detail pane, not a run number; -1 makes the next
		/// UpdateLineDiff refresh even when the focus has not moved.
		/// </summary>
		private int m_CurrentDiffLine = 0;

		/// <summary>
		/// Parallel to m_DiffEndLines: entry i holds the first line index of the i-th run, in
		/// ascending order; LoadDiffLines sizes both arrays to the same length.
		/// </summary>
		private int[] m_DiffStartLines;
		private int[] m_DiffEndLines;

		private DiffSplitter<TDiffPane> m_DiffPanesSplit;
		private DetailDiffPane m_DetailPane;
		private DiffOverview m_Overview;
		/// <summary>
		/// Backing delegate for the LineDoubleClicked event accessors further down.
		/// </summary>
		private EventHandler<DiffLineClickEventArgs> m_LineDoubleClicked;

		private ToolStrip toolBar;

		private ToolStripButton btnPrevDiff;
		private ToolStripButton btnNextDiff;
		private System.Windows.Forms.ToolStripSeparator tsSep3;
		private ToolStripLabel lblPosition;

		private System.ComponentModel.IContainer components;

		public DiffControl(TDiffPane leftPane, TDiffPane rightPane, bool showLineDiff)
		{
			InitializeComponent();

			// Scales toolbar icons from a 16-pixel base to the screen DPI.
			this.toolBar.Renderer = new ToolStripProfessionalRenderer(new CustomToolColors());
			this.toolBar.ImageScalingSize = new Size(ScreenDPI.ScaleWidth(16), ScreenDPI.ScaleHeight(16));

			// InitializeToolBar sets DisplayStyle to Image, so these texts are not drawn on the
			// buttons; the same resource string is used as the tooltip.
			this.btnFirstDiff.Text = Jalnora.FrameworkDE.Resources.Messages.MMGoToFirstDiff;
			this.btnFirstDiff.ToolTipText = Jalnora.FrameworkDE.Resources.Messages.MMGoToFirstDiff;

			this.btnPrevDiff.Text = Jalnora.FrameworkDE.Resources.Messages.MMGoToPrevDiff;
			this.btnPrevDiff.ToolTipText = Jalnora.FrameworkDE.Resources.Messages.MMGoToPrevDiff;

			this.btnNextDiff.Text = Jalnora.FrameworkDE.Resources.Messages.MMGoToNextDiff;
			this.btnNextDiff.ToolTipText = Jalnora.FrameworkDE.Resources.Messages.MMGoToNextDiff;

			this.btnLastDiff.Text = Jalnora.FrameworkDE.Resources.Messages.MMGoToLastDiff;
			this.btnLastDiff.ToolTipText = Jalnora.FrameworkDE.Resources.Messages.MMGoToLastDiff;

			this.SuspendLayout();

			if (showLineDiff)
			{
				m_DetailPane = new DetailDiffPane();
				this.m_DetailPane.SuspendLayout();

				//
				// m_DetailPane
				// 
				this.m_DetailPane.Dock = DockStyle.Bottom;
				this.m_DetailPane.BackColor = SystemColors.Window;
				this.m_DetailPane.Name = "m_DetailPane";
				// With Dock set to Bottom, layout stretches the pane to the parent's client width,
				// so this value holds only until layout runs.
				this.m_DetailPane.Width = Width;
				this.m_DetailPane.TabIndex = 3;

				Controls.Add(m_DetailPane);
			}

			m_Overview = new DiffOverview();

			//
			// m_Overview
			// 
			this.m_Overview.Dock = DockStyle.Right;
			this.m_Overview.Name = "m_Overview";
			this.m_Overview.Size = new System.Drawing.Size(32, Height);
			this.m_Overview.TabIndex = 0;
			this.m_Overview.TabStop = false;
			// Clicking a line in the overview scrolls the splitter so that line is centred.
			this.m_Overview.LineClicked += new EventHandler<DiffLineClickEventArgs>(OverviewLineClicked);

			Controls.Add(m_Overview);

			m_DiffPanesSplit = new DiffSplitter<TDiffPane>(leftPane, rightPane);
			this.m_DiffPanesSplit.SuspendLayout();

			//
			// m_DiffPanesSplit
			// 
			this.m_DiffPanesSplit.Name = "m_DiffPanesSplit";
			this.m_DiffPanesSplit.TabIndex = 0;
			this.m_DiffPanesSplit.TabStop = false;
			this.m_DiffPanesSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			// Position changes refresh the toolbar and detail pane, scrolling moves the overview
			// window, and LinesChanged triggers a full rescan of the runs.
			this.m_DiffPanesSplit.PositionChanged += new EventHandler(DiffPanesSplitPositionChanged);
			this.m_DiffPanesSplit.VScrollPosChanged += new EventHandler(DiffPanesSplitScrollPosChanged);
			this.m_DiffPanesSplit.LineDoubleClicked += new EventHandler(DiffPanesSplitLineDoubleClicked);
			this.m_DiffPanesSplit.MaxVisibleLinesChanged +=new System.EventHandler(DiffPanesSplitMaxVisibleLinesChanged);
			this.m_DiffPanesSplit.LinesChanged += new System.EventHandler(DiffPanesSplitLinesChanged);

			Controls.Add(m_DiffPanesSplit);

			// WinForms docks children from the highest child index down, so the toolbar is placed
			// first, then the detail pane, then the overview, and the Fill splitter at index 0
			// takes the remaining space.
			int idx = 0;
			Controls.SetChildIndex(m_DiffPanesSplit, idx++);
			Controls.SetChildIndex(m_Overview, idx++);
			if (showLineDiff)
			{
				Controls.SetChildIndex(m_DetailPane, idx++);
			}
			Controls.SetChildIndex(toolBar, idx++);

			if (showLineDiff)
			{
				this.m_DetailPane.ResumeLayout(false);
			}
			this.m_DiffPanesSplit.ResumeLayout(false);
			this.ResumeLayout(false);

			// Runs last because it reads the splitter and writes to the overview, toolbar and
			// detail pane, which must all exist by then.
			LoadDiffLines();
		}

		/// <summary>
		/// Builds the run arrays in two passes, counting first and then filling. Example: line
		/// types Same, Changed, Changed, Same, Added, Deleted, Same give starts [1,4,5] and ends
		/// [2,4,5].
		/// </summary>
		private void LoadDiffLines()
		{
			// Only the left pane's lines define the runs; the overview receives the same list
			// together with the splitter's visible line count.
			DiffViewLines lines = this.m_DiffPanesSplit.LeftPane.Lines;
			this.m_Overview.SetData(lines, this.m_DiffPanesSplit.MaxVisibleLines);

			int count = 0;

			NodeType lastType = NodeType.Same;
			if (lines != null)
			{
				foreach (DiffViewLine line in lines)
				{
					// A run begins whenever the type differs from the previous line's and is not
					// Same, so adjacent runs of different non-Same types are counted separately.
					if (line.LineType != lastType)
					{
						if (line.LineType != NodeType.Same)
						{
							count++;
						}

						lastType = line.LineType;
					}
				}
			}

			m_DiffStartLines = new int[count];
			m_DiffEndLines = new int[count];

			lastType = NodeType.Same;
			int index = -1;
			int diff = 0;
			if (lines != null)
			{
				foreach (DiffViewLine line in lines)
				{
					index++;

					if (line.LineType != lastType)
					{
						// A type change ends the open run on the previous line before a new run
						// can start on this one.
						if (lastType != NodeType.Same)
						{
							m_DiffEndLines[diff] = index - 1;
							diff++;
						}

						if (line.LineType != NodeType.Same)
						{
							m_DiffStartLines[diff] = index;
						}
							
						lastType = line.LineType;
					}
				}
				// When the last line belongs to a run, no transition closed it, so its end is the
				// final index. Empty or null lines leave count at 0 and both arrays empty.
				if (diff < count)
				{
					m_DiffEndLines[diff] = index;
				}
			}

			// Reset so that the detail pane and the button states are rebuilt for the new lines.
			m_CurrentDiffLine = -1;
			UpdateFocusedLine();
		}

		private void DiffPanesSplitLinesChanged(object sender, EventArgs e)
		{
			Trace.WriteLine("DiffPanesSplitLinesChanged(sender, e)");

			LoadDiffLines();
		}

		private void DiffPanesSplitMaxVisibleLinesChanged(object sender, System.EventArgs e)
		{
			Trace.WriteLine("DiffPanesSplitMaxVisibleLinesChanged(sender, e)");

			m_Overview.MaxVisibleLines = this.m_DiffPanesSplit.MaxVisibleLines;
		}

		private void DiffPanesSplitPositionChanged(object sender, EventArgs e)
		{
			Trace.WriteLine("DiffPanesSplitPositionChanged(sender, e)");

			UpdateFocusedLine();
		}

		/// <summary>
		/// Refreshes the position label and button states, then the detail pane; if the toolbar has
		/// no window handle yet, the work is deferred until it does.
		/// </summary>
		private void UpdateFocusedLine()
		{
			Trace.WriteLine("UpdateFocusedLine()");

			if (toolBar.IsHandleCreated)
			{
				// Captured before UpdateLineDiff overwrites it, so the queued action recalculates
				// buttons only when the focus differs from the line last shown (always after a
				// reset to -1).
				int lastLineDiff = m_CurrentDiffLine;

				Action action = () =>
				{
					lblPosition.Text = m_DiffPanesSplit.Position.ToString();

					if (FocusedIndex != lastLineDiff)
					{
						btnFirstDiff.Enabled = CanGoToFirstDiff;
						btnNextDiff.Enabled = CanGoToNextDiff;
						btnPrevDiff.Enabled = CanGoToPreviousDiff;
						btnLastDiff.Enabled = CanGoToLastDiff;
					}
				};
				
				// BeginInvoke needs the handle checked above; it queues the action on the
				// toolbar's thread and returns at once, so the action runs after UpdateLineDiff.
				toolBar.BeginInvoke(action);

				UpdateLineDiff();
			}
			else
			{
				// The handler repeats this call once the handle exists.
				toolBar.HandleCreated += ToolBarHandleCreated;
			}
		}

		private void ToolBarHandleCreated(object sender, EventArgs e)
		{
			UpdateFocusedLine();
		}

		private void DiffPanesSplitScrollPosChanged(object sender, EventArgs e)
		{
			int visibleLine = m_DiffPanesSplit.FirstVisibleLine;
			Trace.WriteLine(string.Format("DiffPanesSplitScrollPosChanged(FirstVisibleLine = {0})", visibleLine));

			m_Overview.FirstVisibleLine = visibleLine;
		}

		private void DiffPanesSplitLineDoubleClicked(object sender, EventArgs e)
		{
			Trace.WriteLine("DiffPanesSplitLineDoubleClicked(sender, e)");

			OnLineDoubleClicked();
		}

		/// <summary>
		/// Line index of the splitter's current position; every navigation check compares against
		/// it.
		/// </summary>
		private int FocusedIndex
		{
			get
			{
				return m_DiffPanesSplit.Position.Line;
			}
		}

		#region ICommandTarget Members

		/// <summary>
		/// True when a run exists and the focus lies outside the first one. With starts [1,4,5] and
		/// ends [2,4,5], focus 1 or 2 gives false and focus 3 gives true.
		/// </summary>
		public bool CanGoToFirstDiff
		{
			get
			{
				return m_DiffStartLines.Length > 0 && m_DiffEndLines.Length > 0 &&
					(FocusedIndex < m_DiffStartLines[0] || FocusedIndex > m_DiffEndLines[0]);
			}
		}
		/// <summary>
		/// True when some run starts after the focus; with starts [1,4,5], focus 4 gives true
		/// because 4 &lt; 5.
		/// </summary>
		public bool CanGoToNextDiff
		{
			get
			{
				return m_DiffStartLines.Length > 0 &&
					FocusedIndex < m_DiffStartLines[m_DiffStartLines.Length - 1];
			}
		}
		/// <summary>
		/// True when the first run ends before the focus; with ends [2,4,5], focus 2 gives false
		/// and focus 3 gives true.
		/// </summary>
		public bool CanGoToPreviousDiff
		{
			get
			{
				return m_DiffEndLines.Length > 0 &&
					FocusedIndex > m_DiffEndLines[0];
			}
		}
		/// <summary>
		/// True when the focus lies outside the last run, either before its start or after its end.
		/// </summary>
		public bool CanGoToLastDiff
		{
			get
			{
				return m_DiffStartLines.Length > 0 && m_DiffEndLines.Length > 0 && 
					(FocusedIndex < m_DiffStartLines[m_DiffStartLines.Length - 1] || FocusedIndex > m_DiffEndLines[m_DiffEndLines.Length - 1]);
			}
		}

		#endregion

		public TDiffPane LeftPane
		{
			get { return this.m_DiffPanesSplit.LeftPane; }
		}

		public TDiffPane RightPane
		{
			get { return this.m_DiffPanesSplit.RightPane; }
		}

		/// <summary>
		/// Clearing m_CurrentDiffLine keeps UpdateLineDiff from returning early, so the detail pane
		/// redraws with the swapped sides.
		/// </summary>
		public void SwapSides()
		{
			this.m_DiffPanesSplit.SwapSides();
			this.m_Overview.SwapSides();
			this.m_CurrentDiffLine = -1;
			UpdateLineDiff();
		}

		/// <summary>
		/// Null checks let this run after Dispose has cleared the child fields.
		/// </summary>
		public void OnColorChanged()
		{
			if (m_DiffPanesSplit != null)
				m_DiffPanesSplit.OnColorChanged();

			if (m_DetailPane != null)
				m_DetailPane.Invalidate();

			if (m_Overview != null)
				m_Overview.OnColorChanged();
		}

		public void Release()
		{
			if (this.m_DiffPanesSplit != null)
				this.m_DiffPanesSplit.Release();

			if (this.m_DetailPane != null)
				this.m_DetailPane.Release();
		}

		private void OverviewLineClicked(object sender, DiffLineClickEventArgs e)
		{
			Trace.WriteLine("OverviewLineClicked(sender, e)");

			m_DiffPanesSplit.CenterVisibleLine(e.Line);
		}

		/// <summary>
		/// Sends the focused line of both panes to the detail pane, but only when a detail pane
		/// exists and the focus has moved since the last update.
		/// </summary>
		private void UpdateLineDiff()
		{
			Trace.WriteLine("UpdateLineDiff()");

			if (this.m_DetailPane == null)
				return;

			var index = FocusedIndex;
			if (index == m_CurrentDiffLine)
			{
				// Don't update detail panel when line focus does not change
				return;
			}

			m_CurrentDiffLine = index;

			// The same index is read from both panes, and the detail pane is updated only when
			// both have a line.
			var lDiff = GetDiffLine(m_DiffPanesSplit.LeftPane, index);
			var rDiff = GetDiffLine(m_DiffPanesSplit.RightPane, index);
			if ((lDiff != null) && (rDiff != null))
			{
				m_DetailPane.SetData(lDiff, rDiff);
			}
		}

		/// <summary>
		/// Returns null when the pane has no lines; otherwise it indexes directly, so the index
		/// must lie within the list.
		/// </summary>
		private static DiffViewLine GetDiffLine(TDiffPane pane, int index)
		{
			if (pane.Lines == null)
				return null;

			return pane.Lines[index];
		}

		////////////////// Commands ////////////////////////////////

		private void BtnFirstDiffClick(object sender, EventArgs e)
		{
			GoToFirstDiff();
		}
		private void BtnLastDiffClick(object sender, EventArgs e)
		{
			GoToLastDiff();
		}
		private void BtnNextDiffClick(object sender, EventArgs e)
		{
			GoToNextDiff();
		}
		private void BtnPrevDiffClick(object sender, EventArgs e)
		{
			GoToPreviousDiff();
		}

		private void GoToFirstDiff()
		{
			if (!this.CanGoToFirstDiff)
				return;

			int line = m_DiffStartLines[0];
			m_DiffPanesSplit.CenterVisibleLine(line);
		}

		private void GoToLastDiff()
		{
			if (!this.CanGoToLastDiff)
				return;

			// Centres the start of the last run, not its end.
			int line = m_DiffStartLines[m_DiffStartLines.Length - 1];
			m_DiffPanesSplit.CenterVisibleLine(line);
		}


		private void GoToNextDiff()
		{
			if (!this.CanGoToNextDiff)
				return;

			int len = m_DiffStartLines.Length;
			for (int i = 0; i < len; i++)
			{
				if (FocusedIndex < m_DiffStartLines[i])
				{
					m_DiffPanesSplit.CenterVisibleLine(m_DiffStartLines[i]);
					return;
				}
			}
		}

		private void GoToPreviousDiff()
		{
			if (!this.CanGoToPreviousDiff)
				return;

			int len = m_DiffEndLines.Length;
			for (int i = len - 1; i >= 0; i--)
			{
				if (FocusedIndex > m_DiffEndLines[i])
				{
					int line = m_DiffEndLines[i];
					m_DiffPanesSplit.CenterVisibleLine(line);
					return;
				}
			}
		}

		/// <summary>
		/// Disposes and clears each child so that later calls such as Exec, QueryState and
		/// OnColorChanged see null and skip them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					components = null;
				}

				if (m_DiffPanesSplit != null)
				{
					m_DiffPanesSplit.Dispose();
					m_DiffPanesSplit = null;
					// With no runs left, the navigation checks fail before reading the focused line.
					m_DiffStartLines = new int[0];
					m_DiffEndLines = new int[0];
				}

				if (m_Overview != null)
				{
					m_Overview.Dispose();
					m_Overview = null;
				}

				if (m_DetailPane != null)
				{
					m_DetailPane.Dispose();
					m_DetailPane = null;
				}
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// Explicit accessors over m_LineDoubleClicked; raised by OnLineDoubleClicked when the
		/// splitter reports a double-click.
		/// </summary>
		public event EventHandler<DiffLineClickEventArgs> LineDoubleClicked
		{
			add { m_LineDoubleClicked += value; }
			remove { m_LineDoubleClicked -= value; }
		}
		/// <summary>
		/// Passes the focused line index, not the clicked line, to subscribers.
		/// </summary>
		private void OnLineDoubleClicked()
		{
			if (m_LineDoubleClicked != null)
				m_LineDoubleClicked(this, new DiffLineClickEventArgs(FocusedIndex));
		}

		#region ICommandTarget Members

		/// <summary>
		/// The four navigation keys are handled here and return true even when no move was
		/// possible; other keys go to the detail pane if it has focus, else to the splitter, and
		/// return false once the splitter is gone.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			if (cmdKey == CommandKeys.ComparerUI.GoToFirstDiff)
			{
				this.GoToFirstDiff();
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToPrevDiff)
			{
				this.GoToPreviousDiff();
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToNextDiff)
			{
				this.GoToNextDiff();
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToLastDiff)
			{
				this.GoToLastDiff();
				return true;
			}
			if (m_DetailPane != null && m_DetailPane.ContainsFocus)
			{
				return m_DetailPane.Exec(cmdKey, cmdData);
			}
			else
			{
				return m_DiffPanesSplit != null && m_DiffPanesSplit.Exec(cmdKey, cmdData);
			}
		}

		/// <summary>
		/// Mirrors Exec's routing: navigation keys are enabled from the CanGoTo properties, and
		/// other keys are answered by the focused detail pane or by the splitter.
		/// </summary>
		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			if (cmdKey == CommandKeys.ComparerUI.GoToFirstDiff)
			{
				status.Enable(this.CanGoToFirstDiff);
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToPrevDiff)
			{
				status.Enable(this.CanGoToPreviousDiff);
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToNextDiff)
			{
				status.Enable(this.CanGoToNextDiff);
				return true;
			}
			if (cmdKey == CommandKeys.ComparerUI.GoToLastDiff)
			{
				status.Enable(this.CanGoToLastDiff);
				return true;
			}

			if (m_DetailPane != null && m_DetailPane.ContainsFocus)
			{
				return m_DetailPane.QueryState(cmdKey, cmdData, ref status);
			}
			else
			{
				return m_DiffPanesSplit != null && m_DiffPanesSplit.QueryState(cmdKey, cmdData, ref status);
			}
		}
		#endregion

		#region designer methods
		private System.Windows.Forms.ToolStripButton btnFirstDiff;
		private System.Windows.Forms.ToolStripButton btnLastDiff;

		/// <summary>
		/// Builds the toolbar and its items and wires each button's Click to the matching GoTo
		/// method; magenta pixels in the icons are drawn transparent.
		/// </summary>
		private System.Windows.Forms.ToolStrip InitializeToolBar()
		{
			this.toolBar = new System.Windows.Forms.ToolStrip();
			this.btnFirstDiff = new System.Windows.Forms.ToolStripButton();
			this.btnPrevDiff = new System.Windows.Forms.ToolStripButton();
			this.btnNextDiff = new System.Windows.Forms.ToolStripButton();
			this.btnLastDiff = new System.Windows.Forms.ToolStripButton();
			this.tsSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.lblPosition = new System.Windows.Forms.ToolStripLabel();
			this.toolBar.SuspendLayout();

			// toolBar
			this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			// Item order sets the left-to-right layout: first, previous, next, last, a separator,
			// then the position label.
			this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnFirstDiff,
				this.btnPrevDiff,
				this.btnNextDiff,
				this.btnLastDiff,
				this.tsSep3,
				this.lblPosition});
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(484, 25);
			this.toolBar.TabIndex = 7;
			this.toolBar.Text = "toolStrip1";

			// btnFirstDiff
			this.btnFirstDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFirstDiff.Image = global::Jalnora.FrameworkDE.Resources.Images.FirstDiff;
			this.btnFirstDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFirstDiff.Name = "btnFirstDiff";
			this.btnFirstDiff.Size = new System.Drawing.Size(23, 22);
			this.btnFirstDiff.Click += new System.EventHandler(this.BtnFirstDiffClick);
			// 
			// btnPrevDiff
			// 
			this.btnPrevDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrevDiff.Image = global::Jalnora.FrameworkDE.Resources.Images.PrevDiff;
			this.btnPrevDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrevDiff.Name = "btnPrevDiff";
			this.btnPrevDiff.Size = new System.Drawing.Size(23, 22);
			this.btnPrevDiff.Click += new System.EventHandler(this.BtnPrevDiffClick);
			// 
			// btnNextDiff
			// 
			this.btnNextDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNextDiff.Image = global::Jalnora.FrameworkDE.Resources.Images.NextDiff;
			this.btnNextDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNextDiff.Name = "btnNextDiff";
			this.btnNextDiff.Size = new System.Drawing.Size(23, 22);
			this.btnNextDiff.Click += new System.EventHandler(this.BtnNextDiffClick);
			// 
			// btnLastDiff
			// 
			this.btnLastDiff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLastDiff.Image = global::Jalnora.FrameworkDE.Resources.Images.LastDiff;
			this.btnLastDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLastDiff.Name = "btnLastDiff";
			this.btnLastDiff.Size = new System.Drawing.Size(23, 22);
			this.btnLastDiff.Click += new System.EventHandler(this.BtnLastDiffClick);
			// 
			// tsSep3
			// 
			this.tsSep3.Name = "tsSep3";
			this.tsSep3.Size = new System.Drawing.Size(6, 25);
			// 
			// lblPosition
			// 
			this.lblPosition.Name = "lblPosition";
			// Starts with no width; UpdateFocusedLine later fills in the position text.
			this.lblPosition.Size = new System.Drawing.Size(0, 22);

			return this.toolBar;
		}

		/// <summary>
		/// Creates the component container, sets font-based auto-scaling and adds the toolbar,
		/// which the constructor later moves to the highest child index.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();

			// 
			// DiffControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			Controls.Add(this.InitializeToolBar());
			
			this.Name = "DiffControl";
			this.Size = new System.Drawing.Size(484, 150);

			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
