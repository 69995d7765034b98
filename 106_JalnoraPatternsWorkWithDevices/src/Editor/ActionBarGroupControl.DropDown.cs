/*
 * Drop-down panel that lists a group's action controls beneath an ActionBarGroupControl. It floats
 * on the action bar's parent and draws a soft shadow over a cached snapshot of whatever it covers.
 * Dragging a toolbox item over it shows an insertion bar, and a drop hands the item and the
 * preceding element to the owning control. Hiding is coordinated through shared state: a child
 * drop-down registered by WaitFor keeps this one open, the 300 ms auto-hide timer pauses during
 * drags, and a selected control keeps the panel visible unless auto-hide mode is on.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;
using System.Drawing;
using Jalnora.Common.Helpers.GDI;
using System.Drawing.Drawing2D;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	partial class ActionBarGroupControl
	{
		class DropDown : Control, IEditorWithEvents
		{
			#region Fields

			/// <summary>
			/// The drop-point bar added in the constructor is always Controls[0], so action
			/// controls start at index 1 and FixSize skips that bar when measuring width.
			/// </summary>
			internal const int INITIAL_CONTROL_COUNT = 1;
			internal const int MARGIN = 4;

			const int SHADOW_SIZE = 5;
			const int SHADOW_MARGIN = 2;

			const int MIN_WIDTH = 50;
			const int MIN_HEIGHT = 20;

			/// <summary>
			/// Thin black bar shown only while a valid toolbox item is dragged over the panel,
			/// marking where the item would be inserted.
			/// </summary>
			Control m_rectDropPoint;

			ActionBarGroupControl m_ParentControl;
			Control m_SelectedControl;
			/// <summary>
			/// Cached composite of the covered area, shadow and panel body; null means it must be
			/// rebuilt on the next background paint.
			/// </summary>
			Bitmap m_Behind;
			#endregion
			#region Constructor

			public DropDown(ActionBarGroupControl parentControl)
			{
				m_ParentControl = parentControl;
				AllowDrop = true;
				BackColor = SystemColors.Control;
				Visible = false;

				m_rectDropPoint = new Control();
				m_rectDropPoint.BackColor = Color.Black;
				m_rectDropPoint.Size = new Size(Width - 5, 3);
				m_rectDropPoint.Visible = false;
				Controls.Add(m_rectDropPoint);
			}
			#endregion
			#region Properties

			public Control ParentControl
			{
				get { return m_ParentControl; }
			}
			#endregion
			#region Windows events overrides

			protected override void OnResize(EventArgs e)
			{
				base.OnResize(e);
				// Stops the insertion bar short of the right shadow strip.
				m_rectDropPoint.Width = Width - ScreenDPI.ScaleWidth(SHADOW_SIZE);
			}

			void DropDown_Deactivate(object sender, EventArgs e)
			{
				TryHide();
			}

			protected override void OnPaintBackground(PaintEventArgs e)
			{
				// The snapshot is built once and reused until InvalidateBackground drops it, so
				// repaints do not redraw the sibling controls.
				if (m_Behind == null)
				{
					m_Behind = new Bitmap(Width, Height);

					using (Graphics sg = Graphics.FromImage(m_Behind))
					{
						if (Parent != null)
						{
							using (Bitmap pimg = new Bitmap(Parent.Width, Parent.Height))
							{
								// Pain all those ActionBarGroup of the same parent
								foreach (Control c in Parent.Controls)
								{
									Rectangle cb = c.Bounds;
									if (cb.IntersectsWith(Bounds) && !(c is DropDown))
									{
										c.DrawToBitmap(pimg, c.Bounds);
									}
								}

								// Paint those ActionBarDropDown that are children of this
								foreach (Control c in Parent.Controls)
								{
									if (c.Bounds.IntersectsWith(Bounds) && IsParentDropDown(c))
									{
										c.DrawToBitmap(pimg, c.Bounds);
									}
								}

								// The sibling image is in parent coordinates, so it is shifted by
								// this panel's location to line up with its client area.
								sg.DrawImage(pimg, -Left, -Top);
							}
						}

						OnPaintShadow(sg);

						// Skip shadow
						{
							// The body is inset by SHADOW_SIZE + 1, leaving the right and bottom
							// strips for the shadow drawn just before it.
							Rectangle r = new Rectangle(0, 0, Width - ScreenDPI.ScaleWidth(SHADOW_SIZE + 1),
								Height - ScreenDPI.ScaleHeight(SHADOW_SIZE + 1));
							sg.FillRectangle(SystemBrushes.Control, r);
							sg.DrawRectangle(Pens.Black, r);
						}
					}
				}

				e.Graphics.DrawImageUnscaled(m_Behind, 0, 0);
			}

			void OnPaintShadow(Graphics g)
			{
				using (TextureBrush tbr = new TextureBrush(Icons.tshadowright, WrapMode.Tile))
				using (TextureBrush tbd = new TextureBrush(Icons.tshadowdown, WrapMode.Tile))
				{
					tbd.TranslateTransform(0, Height - ScreenDPI.ScaleHeight(SHADOW_SIZE));
					tbr.TranslateTransform(Width - ScreenDPI.ScaleWidth(SHADOW_SIZE), 0);

					// The bottom strip starts past the lower-left corner image and the right strip
					// starts below the upper-right corner image, so the tiles do not overlap the
					// three corner images.
					Rectangle b = new Rectangle(ScreenDPI.ScaleWidth(SHADOW_SIZE + 2), Height - ScreenDPI.ScaleHeight(SHADOW_SIZE),
						Width - ScreenDPI.ScaleWidth(2 * SHADOW_SIZE + SHADOW_MARGIN), ScreenDPI.ScaleHeight(SHADOW_SIZE));
					Rectangle r = new Rectangle(Width - ScreenDPI.ScaleWidth(SHADOW_SIZE), ScreenDPI.ScaleHeight(SHADOW_SIZE + SHADOW_MARGIN),
						ScreenDPI.ScaleWidth(SHADOW_SIZE), Height - ScreenDPI.ScaleHeight(2 * SHADOW_SIZE + SHADOW_MARGIN));

					g.FillRectangle(tbd, b);
					g.FillRectangle(tbr, r);

					g.DrawImage(Icons.tshadowtopright, new Rectangle(Width - ScreenDPI.ScaleWidth(SHADOW_SIZE), ScreenDPI.ScaleHeight(SHADOW_MARGIN), ScreenDPI.ScaleWidth(SHADOW_SIZE), ScreenDPI.ScaleHeight(SHADOW_SIZE)));
					g.DrawImage(Icons.tshadowdownright, new Rectangle(Width - ScreenDPI.ScaleWidth(SHADOW_SIZE), Height - ScreenDPI.ScaleHeight(SHADOW_SIZE), ScreenDPI.ScaleWidth(SHADOW_SIZE), ScreenDPI.ScaleHeight(SHADOW_SIZE)));
					g.DrawImage(Icons.tshadowdownleft, new Rectangle(ScreenDPI.ScaleWidth(SHADOW_MARGIN), Height - ScreenDPI.ScaleHeight(SHADOW_SIZE), ScreenDPI.ScaleWidth(SHADOW_SIZE), ScreenDPI.ScaleHeight(SHADOW_SIZE)));
				}
			}

			void InvalidateBackground()
			{
				if (m_Behind != null)
					m_Behind.Dispose();

				m_Behind = null;
			}

			protected override void OnVisibleChanged(EventArgs e)
			{
				base.OnVisibleChanged(e);
				// Showing or hiding may change what lies underneath, so the cached snapshot is
				// discarded.
				InvalidateBackground();
			}

			protected override void Dispose(bool disposing)
			{
				base.Dispose(disposing);
				if (m_Behind != null)
					m_Behind.Dispose();
			}
			#endregion
			#region Overrides

			/// <summary>
			/// Returns true only when c2 is a drop-down on this panel's owner chain. The walk hops
			/// from each drop-down to its owning control and otherwise climbs Parent, stopping at
			/// the ActionBar, so a panel is never its own ancestor.
			/// </summary>
			private bool IsParentDropDown(Control c2)
			{
				if (c2 == this)
				{
					return false;
				}

				Control c1 = ParentControl;
				while (c1 != null && !(c1 is ActionBar))
				{
					if (c1 == c2)
					{
						return true;
					}

					DropDown d = c1 as DropDown;
					if (d != null)
					{
						// Continue from the control that owns the drop down
						c1 = d.ParentControl;
					}
					else
					{
						// Let parent search for ActionBar
						c1 = c1.Parent;
					}
				}

				return false;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				ActionBar.DrawSelectionRectangle(e.Graphics, m_SelectedControl);
			}
			#endregion
			#region Auto Hide

			Timer m_AutoHideTimer;
			bool m_AutoHideMode;

			/// <summary>
			/// Starts auto-hide only once. Later calls while the timer exists change nothing.
			/// </summary>
			public void AutoHideOnLeave()
			{
				if (m_AutoHideTimer == null)
				{
					m_AutoHideMode = true;
					m_AutoHideTimer = new Timer();
					m_AutoHideTimer.Tick += AutoHideTimer_Tick;
					m_AutoHideTimer.Interval = 300;
					m_AutoHideTimer.Start();
				}
			}

			void AutoHideTimer_Tick(object sender, EventArgs e)
			{
				// With a child open the timer is only stopped, not disposed; when the child hides,
				// dropDown_VisibleChanged calls TryHide, which restarts it.
				if (m_OpenChildren != null)
				{
					// Wait longer because we've got some children dropdown open
					m_AutoHideTimer.Stop();
					return;
				}

				m_AutoHideTimer.Dispose();
				m_AutoHideTimer = null;
				TryHide();
			}

			bool m_InsideDrag;

			/// <summary>
			/// A hide during a drag would end the drag, so the timer is paused while the pointer is
			/// inside.
			/// </summary>
			protected override void OnDragEnter(DragEventArgs drgevent)
			{
				m_InsideDrag = true;
				// Inside drag we don't want to hide!
				if (m_AutoHideTimer != null)
				{
					m_AutoHideTimer.Stop();
				}
			}

			protected override void OnDragLeave(EventArgs e)
			{
				m_InsideDrag = false;
				// We've left inside so try hide again.
				if (m_AutoHideTimer != null)
				{
					m_AutoHideTimer.Start();
				}

				m_rectDropPoint.Visible = false;
				InvalidateBackground();
				Invalidate();
			}

			protected override void OnDragOver(DragEventArgs e)
			{
				// The insertion bar moves only for data that ActionBar.ValidToolboxDrop accepts.
				// For example, a previous control whose Bottom is 24 puts the bar at 24 plus half
				// of ScaleHeight(2).
				if (ActionBar.ValidToolboxDrop(e.Data.GetData("System.Drawing.Design.ToolboxItem")))
				{
					e.Effect = DragDropEffects.Move;

					Control prev = GetPreviousInsertPoint(e);
					m_rectDropPoint.Top = prev == null ? 0 : prev.Bottom + ScreenDPI.ScaleHeight(2) / 2;
					m_rectDropPoint.Visible = true;
				}
			}

			protected override void OnDragDrop(DragEventArgs e)
			{
				m_InsideDrag = false;
				
				// We CAN drop, so we can force the hide
				if (m_AutoHideTimer != null)
				{
					// Runs the tick handler directly, which disposes the timer and tries to hide,
					// or only stops the timer when a child is open.
					AutoHideTimer_Tick(null, null);
				}

				m_rectDropPoint.Visible = false;

				ToolboxItem tbi = e.Data.GetData("System.Drawing.Design.ToolboxItem") as ToolboxItem;
				if (ActionBar.ValidToolboxDrop(tbi))
				{
					Control prev = GetPreviousInsertPoint(e);
					// A null previous element means the item goes before every existing action.
					m_ParentControl.CallDropAction(tbi, prev == null ? null : (PatternInstanceElement)prev.Tag);
				}
			}
			#endregion
			#region Drop point

			/// <summary>
			/// Returns the last layout control whose vertical midpoint is above the pointer. With
			/// items at Top 4 and 28 and Height 20 (midpoints 14 and 38), a pointer at Y 10 gives
			/// null, Y 20 gives the first item and Y 50 gives the second.
			/// </summary>
			Control GetPreviousInsertPoint(DragEventArgs e)
			{
				Point pt = PointToClient(new Point(e.X, e.Y));
				Control prev = null;
				foreach (Control c in Controls)
				{
					if (c is ILayoutControl)
					{
						if (pt.Y < c.Top + c.Height / 2)
						{
							break;
						}

						prev = c;
					}
				}

				return prev;
			}
			#endregion
			#region Overrides

			/// <summary>
			/// Fits the panel to its children plus a margin, with a floor of MIN_WIDTH by
			/// MIN_HEIGHT. Height uses the last control's Bottom, so the action controls are
			/// expected in top-to-bottom order. For example, a widest Right of 120 with unscaled
			/// values gives a width of max(50, 129) = 129.
			/// </summary>
			internal void FixSize()
			{
				// Find the width
				int width = 0;
				for (int i = ActionBarGroupControl.DropDown.INITIAL_CONTROL_COUNT; i < Controls.Count; i++)
				{
					width = Math.Max(width, Controls[i].Right);
				}

				Width = Math.Max(ScreenDPI.ScaleWidth(MIN_WIDTH), width + ScreenDPI.ScaleWidth(MARGIN + 5));
				Height = Math.Max(ScreenDPI.ScaleHeight(MIN_HEIGHT), Controls[Controls.Count - 1].Bottom + ScreenDPI.ScaleHeight(MARGIN + 5));

				InvalidateBackground();
				Invalidate();
			}

			#endregion
			#region Selection Control

			/// <summary>
			/// A new selection turns auto-hide mode off and closes child panels that hold no
			/// selection. TryHide then hides the panel only when the selection was cleared.
			/// </summary>
			internal void SetSelectedControl(Control control)
			{
				if (m_SelectedControl != control)
				{
					m_AutoHideMode = false;
					m_SelectedControl = control;
					HideOpenChildren(false);
					Invalidate();
					TryHide();
				}
			}

			internal PatternInstanceElement GetSelectedElement()
			{
				return m_SelectedControl == null ? null : (m_SelectedControl.Tag as PatternInstanceElement);
			}
			#endregion

			/// <summary>
			/// Hides only when nothing is selected or auto-hide mode is on, and no child panel is
			/// open. When the auto-hide timer exists, it is restarted instead of hiding at once,
			/// except during a drag.
			/// </summary>
			void TryHide()
			{
				// Hide if not current action or we're in edit mode
				if (m_SelectedControl == null || m_AutoHideMode)
				{
					// And whether there is not a dropdown child (which is open)
					if (m_OpenChildren == null)
					{
						// We really don't want auto-hide mode!
						if (m_AutoHideTimer == null)
						{
							Hide();
						}
						else if (!m_InsideDrag)	// Inside drag we don't want to stop. If it stops, we'll stop the drag.
						{
							// Leave this action bar open, we committed to some action
							m_AutoHideTimer.Start();
						}
					}
				}
			}

			internal void HideAll()
			{
				HideOpenChildren(true);
				Hide();
			}

			/// <summary>
			/// When force is false, a child chain that still holds a selection stays open.
			/// </summary>
			private void HideOpenChildren(bool force)
			{
				if (m_OpenChildren != null)
				{
					if (!force && m_OpenChildren.ContainsSelection)
					{
						return;
					}

					// The handler is removed before HideAll, so the child's hiding does not
					// re-enter TryHide here.
					m_OpenChildren.VisibleChanged -= new EventHandler(dropDown_VisibleChanged);
					m_OpenChildren.HideAll();
					m_OpenChildren = null;
				}
			}

			/// <summary>
			/// True when this panel or any open descendant panel has a selected control.
			/// </summary>
			private bool ContainsSelection
			{
				get
				{
					return
						m_SelectedControl != null ||
						(m_OpenChildren != null && m_OpenChildren.ContainsSelection);
				}
			}

			/// <summary>
			/// After the controls are rebuilt, a selection whose control is no longer among them is
			/// cleared.
			/// </summary>
			internal void CheckSelection()
			{
				if (m_SelectedControl != null)
				{
					foreach (Control c in Controls)
					{
						// Selected control is still active!
						if (c == m_SelectedControl)
						{
							return;
						}
					}

					// No longer active control
					m_SelectedControl = null;
					Invalidate();
				}
			}

			DropDown m_OpenChildren;

			/// <summary>
			/// Tracks a single open child. Registering a different one hides the previous one
			/// first, and its VisibleChanged handler is always removed before the new one is
			/// attached.
			/// </summary>
			internal void WaitFor(DropDown dropDown)
			{
				// An open dropdown inside a closing dropdown?
				if (m_OpenChildren != null)
				{
					m_OpenChildren.VisibleChanged -= new EventHandler(dropDown_VisibleChanged);
					if (m_OpenChildren != dropDown)
					{
						m_OpenChildren.HideAll();
					}
				}

				m_OpenChildren = dropDown;
				m_OpenChildren.VisibleChanged += new EventHandler(dropDown_VisibleChanged);
			}

			/// <summary>
			/// When the child hides, it no longer holds this panel open, so hiding is retried.
			/// </summary>
			void dropDown_VisibleChanged(object sender, EventArgs e)
			{
				// Hide child
				DropDown d = sender as DropDown;
				if (d != null && !d.Visible)
				{
					d.VisibleChanged -= dropDown_VisibleChanged;
					m_OpenChildren = null;
					TryHide();
				}
			}

			#region IEditorWithEvents Members
			public void OnTriggerFocus()
			{
			}
			#endregion
		}
	}
}
