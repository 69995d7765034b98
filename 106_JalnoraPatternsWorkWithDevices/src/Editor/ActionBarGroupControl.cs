/*
 * Drop-down button that shows a group element's actions in a floating DropDown panel and relays
 * actions to the enclosing ActionBar. The panel opens on a click, or after the pointer rests 200
 * ms during a drag. It is added lazily to the action bar's parent and registered either with a
 * parent drop-down or with the ActionBar so those can close it. LoadItem stores the element in Tag
 * and rebuilds the panel's controls, wiring mouse handlers to each control for selection, drag
 * start and double-click dispatch. CallActionBar reaches the ActionBar by walking owner and parent
 * links, crossing drop-down panels through their owning control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Utilities;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using System.Drawing.Design;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public partial class ActionBarGroupControl : UserControl, ILayoutControl, ILayoutCustomProperties, IActionBarSelectionContainer
	{
		#region Action bar calls

		/// <summary>
		/// If no ActionBar is reached, the call is silently skipped.
		/// </summary>
		private void CallActionBar(Action<ActionBar> call)
		{
			Control c = this;

			while (c != null)
			{
				ActionBar ab = c as ActionBar;
				if (ab != null)
				{
					call(ab);
                    return;
				}

				DropDown d = c as DropDown;
				if (d != null)
				{
					// Continue from the control that owns the drop down
					c = d.ParentControl;
				}
				else
				{
					// Let parent search for ActionBar
					c = c.Parent;
				}
			}
		}

		private void CallDropAction(ToolboxItem toolboxItem, PatternInstanceElement previousItem)
		{
			// Tag must hold this group's PatternInstanceElement, which LoadItem sets.
			CallActionBar((a) => a.CallDropAction((PatternInstanceElement)Tag, toolboxItem, previousItem));
		}

		private void CallDragAction(PatternInstanceElement actionItem)
		{
			CallActionBar((a) => a.CallDragAction(actionItem));
		}
		#endregion

		#region Class implementation

		DropDown m_DropDown;
		bool m_Pressed;
		Timer m_DragTimer;
		bool m_NeedUnregister;

		public ActionBarGroupControl()
		{
			InitializeComponent();
			// The panel is created up front but has no parent until it is first shown.
			m_DropDown = new DropDown(this);
			AllowDrop = true;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// This will mimic the color of the parent control - useful for when the parent control
			// is inside an ActionBar (we might not know the real color until the last moment)
			using (SolidBrush back = new SolidBrush(Parent.BackColor))
			{
				e.Graphics.FillRectangle(back, e.ClipRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// For the 23 by 23 size set at initialization, the button is drawn 22 wide and 20
			// high, one pixel down.
			Rectangle rect = new Rectangle(0, 1, Width - 1, Height - 3);
			ComboBoxRenderer.DrawDropDownButton(e.Graphics, rect, m_Pressed ? ComboBoxState.Pressed : ComboBoxState.Normal);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			// The panel opens only if the pointer stays 200 ms. OnDragLeave cancels the pending
			// timer.
			m_DragTimer = new Timer();
			m_DragTimer.Tick += DragTimer_Tick;
			m_DragTimer.Interval = 200;
			m_DragTimer.Start();
		}

        void ShowDropDown()
        {
            // Put it in the parent if needed
            if (m_DropDown.Parent == null)
            {
                // Added to the action bar's parent rather than to this control, so it can extend
                // beyond the button and the bar.
                CallActionBar((a) => a.Parent.Controls.Add(m_DropDown));
                m_DropDown.BringToFront();
            }

            // Get the location where its gonna be
            Point loc = PointToScreen(new Point(0, Height));

            // Place drop down in a valid location
            // Find out if it's inside some screen
            if (loc.X + m_DropDown.Width > Screen.FromPoint(loc).Bounds.Right)
            {
                loc.X += Width;
                loc.X -= m_DropDown.Width;
            }

            loc = m_DropDown.Parent.PointToClient(loc);
            m_DropDown.Location = loc;

            m_DropDown.Show();

            // Let parent know the drop down is there
            DropDown parentDD = Parent as DropDown;
            if (parentDD != null)
            {
                parentDD.WaitFor(m_DropDown);
            }
            else
            {
                ActionBar ab = Parent as ActionBar;
                if (ab != null)
                {
                    ab.RegisterHideDropDown(this);

                    // The flag keeps the handler from being attached twice. Since it is attached
                    // after Show, the first event it sees is the panel hiding, which unregisters
                    // it from the ActionBar.
                    if (!m_NeedUnregister)
                    {
                        m_DropDown.VisibleChanged += new EventHandler(DropDown_VisibleChanged);
                        m_NeedUnregister = true;
                    }
                }
            }
		}

        internal void HideDropDown()
        {
            // Removing the handler first keeps the hide from triggering UnregisterActionBarHide.
            m_DropDown.VisibleChanged -= new EventHandler(DropDown_VisibleChanged);
            m_NeedUnregister = false;
            m_DropDown.HideAll();
        }

		void UnregisterActionBarHide()
		{
			if (m_NeedUnregister)
			{
				m_DropDown.VisibleChanged -= DropDown_VisibleChanged;
				ActionBar ab = Parent as ActionBar;
				if (ab != null)
				{
					ab.UnregisterHideDropDown(this);
				}
				m_NeedUnregister = false;
			}
		}

		void DropDown_VisibleChanged(object sender, EventArgs e)
		{
			UnregisterActionBarHide();
		}

		void DragTimer_Tick(object sender, EventArgs e)
		{
			m_DragTimer.Dispose();
			m_DragTimer = null;

			ShowDropDown();
		}

		protected override void OnDragLeave(EventArgs e)
		{
			if (m_DragTimer != null)
			{
				m_DragTimer.Dispose();
				m_DragTimer = null;
			}

            if (m_DropDown.Visible)
            {
                // An open panel closes after its auto-hide delay unless the pointer moves into it.
                m_DropDown.AutoHideOnLeave();
            }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			m_Pressed = true;
			Invalidate();

			// A press toggles the panel.
			if (m_DropDown.Visible)
			{
				HideDropDown();
			}
			else
			{
				ShowDropDown();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_Pressed = false;
			Invalidate();
		}
		#endregion

		#region ILayoutControl

		public string CellChildName
		{
			get { return null; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{ }

		public void LoadItem(PatternInstanceElement elem)
		{
			Tag = elem;
			UpdateActions();
		}

		PatternInstanceElement m_DragStartElement;
		Point m_DragStartPoint;
		object m_DoubleClickControl;
		DateTime m_DoubleClickTime;

		void UpdateActions()
		{
			ActionBar.GeneralUpdateActions(m_DropDown.Controls, 1, (PatternInstanceElement)Tag, (c) =>
				{
					c.MouseDown += actionItem_MouseDown;
					c.MouseMove += actionItem_MouseMove;
					c.MouseLeave += actionItem_MouseLeave;
					c.MouseUp += actionItem_MouseUp;
				},
				(c, last) =>
				{
					// The first action goes MARGIN below the top, and each later one goes MARGIN +
					// 1 below the previous one. Slot 0 of the panel's controls holds the
					// drop-point bar.
					c.Top = last == m_DropDown.Controls[0] ? ScreenDPI.ScaleHeight(DropDown.MARGIN) : last.Bottom + ScreenDPI.ScaleHeight(DropDown.MARGIN + 1);
					c.Left = ScreenDPI.ScaleWidth(DropDown.MARGIN);
				}
			);
			// Rebuilt controls cannot pair with a click recorded earlier.
			m_DoubleClickControl = null;
			m_DropDown.FixSize();
			m_DropDown.CheckSelection();
		}

		void actionItem_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Stops the timer, so the dropdown stays around
				UnregisterActionBarHide();
				SetSelectedControl(sender as Control);
			}

			if (sender is ILayoutControl)
			{
				m_DragStartElement = ((Control)sender).Tag as PatternInstanceElement;
				m_DragStartPoint = e.Location;
			}
		}

		private void actionItem_MouseLeave(object sender, EventArgs e)
		{
			m_DragStartElement = null;
		}

		void actionItem_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_DragStartElement != null)
			{
				if ((e.Button & MouseButtons.Left) == 0)
				{
					m_DragStartElement = null;
					return;
				}

				// A drag starts once the pointer moves more than 5 pixels on either axis with the
				// left button held.
				if (Math.Abs(m_DragStartPoint.X - e.X) > 5 || Math.Abs(m_DragStartPoint.Y - e.Y) > 5)
				{
					CallDragAction(m_DragStartElement);
					m_DragStartElement = null;
				}
			}
		}

		void actionItem_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// A second left release on the same LayoutActionItem within 500 ms counts as a
				// double click. For example, releases at 0 and 400 ms dispatch the go-to-event
				// command, while a second release at 600 ms is recorded as a new first click.
				if (m_DoubleClickControl != null)
				{
					if (m_DoubleClickControl.Equals(sender) && ((Control)sender).Tag is PatternInstanceElement &&
						((PatternInstanceElement)((Control)sender).Tag).Type == "LayoutActionItem")
					{
						if (DateTime.Now.Subtract(m_DoubleClickTime).TotalMilliseconds <= 500)
						{
							SetSelectedControl((Control)sender);
							UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_GoToEvent);
							return;
						}
					}

					m_DoubleClickControl = null;
				}

				if (m_DoubleClickControl == null)
				{
					m_DoubleClickControl = sender;
					m_DoubleClickTime = DateTime.Now;
				}
			}
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{ }
		#endregion
		#region ILayoutCustomProperties Members

		public object Properties
		{
			get { return new ControlProperties(Jalnora.Patterns.WorkWithDevices.Resources.Strings.GroupType, this); }
		}
		#endregion
        #region IActionBarSelectionContainer
        public bool SelectPath(PatternInstanceElement[] path, int index)
        {
            // First tries the controls already loaded. If path[index] is not among them, rebuilds
            // the actions once and retries, opening the panel on success.
            if (ActionBar.TrySelectPath(path, index, m_DropDown.Controls, SetSelectedControl))
            {
                ShowDropDown();
                return true;
            }

            // We may be able to expand the path, it depends if the action inside were loaded in memory
            foreach (Control c in m_DropDown.Controls)
            {
                if (c.Tag == path[index])
                {
                    // Already loaded, nothing more to expand
                    return false;
                }
            }

            UpdateActions();

            // try again
            if (ActionBar.TrySelectPath(path, index, m_DropDown.Controls, SetSelectedControl))
            {
                ShowDropDown();
                return true;
            }

            return false;
        }

        public void ClearSelection()
        {
            m_DropDown.SetSelectedControl(null);
        }

		private void SetSelectedControl(Control control)
		{
			m_DropDown.SetSelectedControl(control);
			CallActionBar((a) => a.SetSelection(control, this));
		}

		public PatternInstanceElement GetSelectedElement()
		{
			return m_DropDown.GetSelectedElement();
		}
        #endregion

		public void DragMode()
		{
			// Starts the panel's auto-hide, so it closes on its own unless a drag or a child panel
			// keeps it open.
			m_DropDown.AutoHideOnLeave();
		}
	}
}
