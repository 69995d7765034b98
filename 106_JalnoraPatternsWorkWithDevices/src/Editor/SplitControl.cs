/*
 * Hosts two controls in a filled splitter whose position is saved per user as a fraction of its
 * width or height. Each new instance joins a shared restore list, which is processed once on the
 * next application idle: the saved or default position is applied, and only then does size
 * tracking start. Splitter moves go into a second shared list, and the positions are written to
 * the user settings on the next idle, so a drag causes one write per control. Dispose takes the
 * instance out of both lists and detaches an idle handler once its list is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class SplitControl : SplitContainer
	{
		/// <summary>
		/// Serves both as the splitter bar width and as the spacing between the grip dots drawn in
		/// split_Paint.
		/// </summary>
		internal const int MARGIN = 10;
		/// <summary>
		/// Default position in ten-thousandths of the splitter size, the same unit as the stored
		/// setting; defaultDistance is a percent, so 30 becomes 3000.
		/// </summary>
		private int m_DefaultSplitDistance;
		/// <summary>
		/// When true, the second panel gets no minimum size, so the splitter can reach that edge.
		/// </summary>
		private bool m_SecondIsCollapsible;

		public SplitControl(Control first, Control second, string userSettingName, bool vertical, int defaultDistance, bool secondIsCollapsible)
		{
			Dock = DockStyle.Fill;
			Orientation = vertical ? Orientation.Vertical : Orientation.Horizontal;
			this.Panel1.Controls.Add(first);
			this.Panel2.Controls.Add(second);
			this.SplitterWidth = MARGIN;
			// Tag carries the user-setting key that both idle handlers read and write.
			this.Tag = userSettingName;

			this.SplitterMoved += split_SplitterMoved;
			this.Paint += split_Paint;

			m_DefaultSplitDistance = defaultDistance * 100;
			m_SecondIsCollapsible = secondIsCollapsible;

			// The idle handler is attached only when the list goes from empty to non-empty, so it
			// is subscribed once for all pending instances.
			if (s_RestoreList.Count == 0)
			{
				Application.Idle += Application_Idle_SplitterRestore;
			}
			s_RestoreList.Add(this);
		}

		private void split_SizeChanged(object sender, EventArgs e)
		{
			FixSplitMinSize();
		}

		private void FixSplitMinSize()
		{
			// Each panel must already hold a control at index 0; the MinimumSize widths of those
			// two controls drive the limits.
			System.Windows.Forms.Control firstPanel = Panel1.Controls[0];
			System.Windows.Forms.Control secondPanel = Panel2.Controls[0];

			if (this.Width >= firstPanel.MinimumSize.Width + secondPanel.MinimumSize.Width)
			{
				SetSplitMinSize(firstPanel.MinimumSize.Width, secondPanel.MinimumSize.Width);
				return;
			}

			// If both minimums don't fit, a width of at least 50 falls back to 25 per side and
			// pulls an out-of-range splitter to the middle; a narrower width leaves the limits
			// unchanged.
			if (this.Width >= 50)
			{
				SetSplitMinSize(25, 25);
				if (SplitterDistance > this.Width)
					SplitterDistance = this.Width / 2;
			}
		}

		private void SetSplitMinSize(int p1, int p2)
		{
			if (Panel1MinSize != p1)
			{
				Panel1MinSize = p1;
			}

			if (m_SecondIsCollapsible)
			{
				Panel2MinSize = 0;
			}
			else
			{
				if (Panel2MinSize != p2)
				{
					Panel2MinSize = p2;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The instance may already be gone from the restore list, because the idle handler
			// clears that list after its single run.
			if (s_RestoreList.Contains(this))
			{
				s_RestoreList.Remove(this);

				if (s_RestoreList.Count == 0)
				{
					Application.Idle -= Application_Idle_SplitterRestore;
				}
			}
			if (s_MovedList.Contains(this))
			{
				s_MovedList.Remove(this);

				if (s_MovedList.Count == 0)
				{
					Application.Idle -= Application_Idle_SplitterMoved;
				}
			}
		}

		// Static methods

		/// <summary>
		/// Restores the splitter position that was taken from the user settings
		/// </summary>
		private static void Application_Idle_SplitterRestore(object sender, EventArgs e)
		{
			// Detaches itself first so the restore runs once; instances created later attach it
			// again through the constructor check.
			Application.Idle -= Application_Idle_SplitterRestore;

			int pos;
			string s;
			int size;
			int newPos;
			foreach (SplitControl split in s_RestoreList)
			{
				// Controls without a parent are skipped, and the Clear below still drops them.
				if (split.Parent != null)
				{
					if (split.Orientation == System.Windows.Forms.Orientation.Vertical)
					{
						split.FixSplitMinSize();
					}

					// A missing or non-numeric setting falls back to the default position.
					if (!ConfigurationHelper.TryGetUserSetting((string)split.Tag, out s) || !int.TryParse(s, out pos))
					{
						pos = split.m_DefaultSplitDistance;
					}

					size = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
					// Example: a stored 3000 on an 800-pixel-wide vertical split gives 3000 * 800
					// / 10000 = 240 pixels.
					newPos = pos * size / 10000;

					if (newPos < split.Panel1MinSize)
					{
						newPos = split.Panel1MinSize;
					}

					if (newPos > size - split.Panel2MinSize)
					{
						newPos = size - split.Panel2MinSize;
					}

					// When the control is smaller than both minimums together, the upper clamp can
					// push newPos below Panel1MinSize; with size 40 and minimums of 25 each it
					// yields 15, and the splitter is left where it is.
					if (newPos >= split.Panel1MinSize)
					{
						split.SplitterDistance = newPos;
					}

					// Size tracking starts only after the restored position has been applied.
					split.SizeChanged += split.split_SizeChanged;
				}
			}

			s_RestoreList.Clear();
		}

		private void split_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Saves are batched: the first move before an idle attaches the handler, and later
			// moves only add the control once.
			if (s_MovedList.Count == 0)
			{
				Application.Idle += Application_Idle_SplitterMoved;
			}

			if (!s_MovedList.Contains(this))
				s_MovedList.Add(this);
		}

		/// <summary>
		/// Saves the splitter position to the user settings using the key specified in the constructor.
		/// </summary>
		private static void Application_Idle_SplitterMoved(object sender, EventArgs e)
		{
			Application.Idle -= Application_Idle_SplitterMoved;

			int size;
			foreach (SplitContainer split in s_MovedList)
			{
				size = split.Orientation == System.Windows.Forms.Orientation.Vertical ? split.Width : split.Height;
				// Inverse of the restore formula: a splitter at 240 of 800 pixels stores 240 *
				// 10000 / 800 = 3000.
				ConfigurationHelper.SetUserSetting((string)split.Tag, split.SplitterDistance * 10000 / size);
			}

			s_MovedList.Clear();
		}

		private void split_Paint(object sender, PaintEventArgs e)
		{
			// Draws three grip dots centred on the bar, MARGIN pixels apart along it; each dot is
			// a dark 3x3 ellipse with a light one drawn one pixel down and to the right.
			Point[] points = new Point[3];

			int width = this.Width;
			int height = this.Height;
			var dist = this.SplitterDistance;
			int margin = this.SplitterWidth;
			if (Orientation == Orientation.Horizontal)
			{
				points[0] = new Point(width / 2, dist + margin / 2);
				points[1] = new Point(points[0].X - MARGIN, points[0].Y);
				points[2] = new Point(points[0].X + MARGIN, points[0].Y);
			}
			else
			{
				points[0] = new Point(dist + margin / 2 - 1, height / 2);
				points[1] = new Point(points[0].X, points[0].Y - MARGIN);
				points[2] = new Point(points[0].X, points[0].Y + MARGIN);
			}

			foreach (var point in points)
			{
				var p = point;
				p.Offset(-2, -2);
				e.Graphics.FillEllipse(SystemBrushes.ControlDark, new Rectangle(p, new Size(3, 3)));
				p.Offset(1, 1);
				e.Graphics.FillEllipse(SystemBrushes.ControlLight, new Rectangle(p, new Size(3, 3)));
			}
		}

		private static List<SplitControl> s_RestoreList = new List<SplitControl>();
		private static List<SplitControl> s_MovedList = new List<SplitControl>();
	}
}
