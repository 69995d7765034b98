/*
 * Gives controls inside a layout a designer that draws a small select-parent icon above the
 * top-right corner of the selected control and sends drag-and-drop to the parent's designer.
 * Clicking the icon walks up the parent chain to the nearest ILayoutRoot, which selects the parent
 * on a left click or shows a context menu on a right click. Hovering over the icon shows a delayed
 * tooltip. Drag events go to the parent designer when it implements IDragControlDesigner;
 * designers such as the section and grid ones override these handlers and receive forwarded events
 * through their Child methods.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Common.Helpers.GDI;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TableChildControlDesigner : ControlDesigner
	{
		#region SelectParentGlyph

		private class SelectParentGlyph : Glyph
		{
			private BehaviorService m_BehaviorService;
			private Control m_Control;
			private bool m_Enabled;

			public SelectParentGlyph(BehaviorService behaviorService, Control control)
				: base(new ClickBehavior())
			{
				m_BehaviorService = behaviorService;
				m_Control = control;
			}

			/// <summary>
			/// True only when the control is sited and currently selected in the selection service.
			/// </summary>
			private bool Enabled
			{
				get
				{
					if (m_Control.Site == null)
						return false;
					ISelectionService selection = (ISelectionService)m_Control.Site.GetService(typeof(ISelectionService));
					return selection.GetComponentSelected(m_Control);
				}
			}

			public override void Paint(PaintEventArgs pe)
			{
				// Caches the result because GetHitTest reads m_Enabled, so the icon responds to
				// the mouse only after a paint has drawn it.
				m_Enabled = this.Enabled;
				if (m_Enabled)
					pe.Graphics.DrawImageUnscaled(Icons.SelectParent, this.Bounds.Location);
			}

			public override Rectangle Bounds
			{
				get
				{
					// The icon is 14x14, placed SELECT_PARENT_X_FROM_RIGHT pixels left of the
					// control's right edge and 7 pixels above its top. For example, a control at
					// adorner point (100, 50) with width 200 gets the icon at (278, 43).
					Point location = m_BehaviorService.ControlToAdornerWindow(m_Control);
					location.X += m_Control.Width - SELECT_PARENT_X_FROM_RIGHT;
					location.Y -= 7;
					Size size = new Size(14, 14);
					return new Rectangle(location, size);
				}
			}

			public override Cursor GetHitTest(Point p)
			{
				if (m_Enabled && Bounds.Contains(p))
					return Cursors.Hand;
				return null;
			}

			#region ClickBehavior

			/// <summary>
			/// Each glyph creates its own ClickBehavior, with its own tooltip and timer.
			/// </summary>
			public class ClickBehavior : Behavior
			{
				private readonly ToolTip m_ToolTip = new System.Windows.Forms.ToolTip();
				private int TOOLTIP_TIME = 5000;
				//This time interval must be greater than the Delay of the Tooltip to appear properly
				private int SHOW_DELAY = 800;

				private MouseButtons m_ClickButton = MouseButtons.None;
				private Timer m_ToolTipTimer;
				public override bool OnMouseDown(Glyph g, MouseButtons button, Point mouseLoc)
				{
					// Records the button so that mouse-up acts only when the same button is
					// released.
					m_ClickButton = button;
					return true;
				}

				public override bool OnMouseUp(Glyph g, MouseButtons button)
				{
					if (button == m_ClickButton)
					{
						Control control = ((SelectParentGlyph)g).m_Control;
						ILayoutRoot root = null;
						// Starts the walk at the control itself, so a control that is itself an
						// ILayoutRoot handles the click.
						for (Control c = control; c != null; c = c.Parent)
						{
							root = c as ILayoutRoot;
							if (root != null)
								break;
						}
						if (root != null)
						{
							if (button == MouseButtons.Left)
								root.SelectParent(control);
							else if (button == MouseButtons.Right)
								root.ShowContextMenu(control, Cursor.Position);
						}
					}
					// Always reports the event as handled, whether or not a root was found.
					return true;
				}

				public override bool OnMouseEnter(Glyph g)
				{
					// The timer is created on the first hover and reused; each entry restarts it
					// and stores the hovered control in Tag for the tick.
					if (m_ToolTipTimer == null)
					{
						m_ToolTipTimer = new Timer();
						m_ToolTipTimer.Tick += ToolTipTimer_Tick;
					}
					m_ToolTipTimer.Interval = SHOW_DELAY;
					m_ToolTipTimer.Start();
					m_ToolTipTimer.Tag = ((SelectParentGlyph)g).m_Control;

					return base.OnMouseEnter(g);
				}
				private void ToolTipTimer_Tick(object sender, EventArgs e)
				{
					Control control = UIServices.Environment.MainWindow as Control;
					Control iconControl = m_ToolTipTimer.Tag as Control;

					//declare a point to the reference the control.
					Point screenPoint = iconControl.PointToScreen(Point.Empty);

					// Stops after one tick, so the tooltip is shown once per hover.
					m_ToolTipTimer.Stop();
					m_ToolTipTimer.Tag = null;

					//configure .Offset for the height of the control
					screenPoint.Offset(-control.Left, iconControl.Height - control.Top);
					//Show the tooltip
					m_ToolTip.Show(Strings.SelectParentClickTooltip, control, screenPoint, TOOLTIP_TIME);
				}


				public override bool OnMouseLeave(Glyph g)
				{
					// Resets the button, cancels a pending tooltip and hides a shown one, so a
					// press that left the glyph is never acted on.
					m_ClickButton = MouseButtons.None;
					if (m_ToolTipTimer != null)
					{
						m_ToolTipTimer.Tag = null;
						m_ToolTipTimer.Stop();
					}
					m_ToolTip.Hide(UIServices.Environment.MainWindow);
					return base.OnMouseLeave(g);
				}
			}
			#endregion

		}

		#endregion

		/// <summary>
		/// The distance from the control's right edge to the icon's left side.
		/// </summary>
		internal const int SELECT_PARENT_X_FROM_RIGHT = 22;
		public static GlyphCollection AddGlyphs(GlyphCollection collection, GlyphSelectionType selectionType, BehaviorService behaviorService, Control control)
		{
			// Adds the icon only for a selected control whose parent is not the designer's root
			// component, and inserts it at index 0, ahead of the base glyphs.
			if (selectionType != GlyphSelectionType.NotSelected)
			{
				IDesignerHost host = control.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
				bool isRoot = (host != null && host.RootComponent == control.Parent);
				if (!isRoot)
				{
					collection.Insert(0, new SelectParentGlyph(behaviorService, control));
				}
			}
			return collection;
		}

		#region Overrides of ControlDesigner
		public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
		{
			return AddGlyphs(base.GetGlyphs(selectionType), selectionType, this.BehaviorService, this.Control);
		}
		#endregion

		#region Drag & Drop

		/// <summary>
		/// Finds the parent's designer through IDesignerHost. It returns null when the control has
		/// no parent or site, or when the parent's designer does not implement
		/// IDragControlDesigner.
		/// </summary>
		private IDragControlDesigner ParentDesigner
		{
			get
			{
				if (Control.Parent != null && Control.Site != null)
				{
					IDesignerHost host = Control.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (host != null)
						return host.GetDesigner(Control.Parent) as IDragControlDesigner;
				}
				return null;
			}
		}

		protected override void OnDragEnter(DragEventArgs de)
		{
			// Without a parent drag designer, enter and over refuse the drag with
			// DragDropEffects.None, and leave and drop do nothing.
			IDragControlDesigner designer = this.ParentDesigner;
			if (designer != null)
			{
				designer.ChildDragEnter(de);
			}
			else
				de.Effect = DragDropEffects.None;
		}

		protected override void OnDragOver(DragEventArgs de)
		{
			IDragControlDesigner designer = this.ParentDesigner;
			if (designer != null)
			{
				designer.ChildDragOver(de);
			}
			else
				de.Effect = DragDropEffects.None;
		}

		protected override void OnDragLeave(EventArgs e)
		{
			IDragControlDesigner designer = this.ParentDesigner;
			if (designer != null)
			{
				designer.ChildDragLeave(e);
			}
		}

		protected override void OnDragDrop(DragEventArgs de)
		{
			IDragControlDesigner designer = this.ParentDesigner;
			if (designer != null)
			{
				designer.ChildDragDrop(de);
			}
		}
	
		#endregion
}
}
