/*
 * Shows the actions of either the application bar or one selected action group as a horizontal
 * strip of controls, and lets the user select, insert, reorder and delete them. UpdateActions
 * reads the current group element and hands it to GeneralUpdateActions, which reuses, creates or
 * removes controls by the element each one is tagged with. Toolbox drops and internal drags turn
 * into custom commands dispatched through the site, which the handler registered for CustomCommand
 * turns into element changes via DropAction. Selection is shared with nested group controls
 * through m_ActionBarSelectionContainer and m_SelectedControl, and m_Selection carries the
 * properties object shown for the selected control.
 */
using GDI = Jalnora.Common.Helpers.GDI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Jalnora.Architecture.UI.Framework.Editors;
using System.ComponentModel.Design;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWithDevices.Editor.Virtuals;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Common.Properties;
using Jalnora.Client.Common.Helpers;
using Jalnora.Common.Helpers.GDI;
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Architecture.UI.Framework.Helper;
using ToolboxItem = System.Drawing.Design.ToolboxItem;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Location;
using Jalnora.Common.Collections;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Interop;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ActionBar : Panel, IEditorDelegatorChild, IEditorWithState, IEditorWithEvents, ICommandTarget, ISelectionContainer, IToolboxItemsDescriptor, ILayoutCustomProperties, IActionBarSelectionContainer
	{
		/// <summary>
		/// Small button that paints a white down-pointing triangle on its parent's color; clicking
		/// it opens the action group menu.
		/// </summary>
		private class DropTriangle : Control
		{
			/// <summary>
			/// Fill with the parent's color rather than the control's own, so the button blends
			/// into the bar.
			/// </summary>
			protected override void OnPaintBackground(PaintEventArgs e)
			{
				using (SolidBrush brush = new SolidBrush(Parent.BackColor))
				{
					e.Graphics.FillRectangle(brush, e.ClipRectangle);
				}
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				// Triangle corners (5,5), (10,5) and (7,8), each scaled for DPI, fit inside the
				// 13x13 button.
				e.Graphics.FillPolygon(Brushes.White, new Point[] { new Point(GDI.ScreenDPI.ScaleWidth(5), GDI.ScreenDPI.ScaleHeight(5)), new Point(GDI.ScreenDPI.ScaleWidth(10), GDI.ScreenDPI.ScaleHeight(5)), new Point(GDI.ScreenDPI.ScaleWidth(7), GDI.ScreenDPI.ScaleHeight(8)) });
			}
		}

		/// <summary>
		/// Marker type only: ValidToolboxDrop and DropAction recognise it by type and create an
		/// "actionGroup" child.
		/// </summary>
		private class ToolboxGroupItem : ToolboxItem
		{
		}

		/// <summary>
		/// Wraps an element that is already on the bar while it is being dragged; DropAction clones
		/// that element's wrapper at the drop position.
		/// </summary>
		private class ToolboxActionGroupItem : ToolboxItem
		{
			private PatternInstanceElement m_Elem;

			public ToolboxActionGroupItem(PatternInstanceElement elem)
			{
				this.m_Elem = elem;
			}

			public PatternInstanceElement Element
			{
				get { return this.m_Elem; }
			}
		}

		/// <summary>
		/// Host editor; its ReadOnly flag gates every editing path in this class.
		/// </summary>
		private readonly BaseEditor m_Site;
		private readonly PatternInstanceElement m_LayoutRoot;
		private readonly IPatternElementFactory m_Factory;
		/// <summary>
		/// Whether an application bar exists; without one and without a selected group, the bar has
		/// no target to edit.
		/// </summary>
		private readonly bool m_HasAppBar;

		internal const int DROP_POINT_WIDTH = 3;
		internal const int HEIGHT = 30;
		/// <summary>
		/// The three fixed controls added in InitializeComponents (drop point, selector, label)
		/// take indices 0 to 2, so item controls start at index 3; this must match that method.
		/// </summary>
		const int INITIAL_CONTROL_COUNT = 3;
		/// <summary>
		/// Pixels the mouse must move, on either axis with the left button held, before an item
		/// drag begins.
		/// </summary>
		internal const int DRAG_START_DISTANCE = 5;

		internal const int SPACE = 5;
		/// <summary>
		/// Milliseconds allowed between two left-button releases on the same action button for them
		/// to count as a double-click.
		/// </summary>
		internal const double DOUBLE_CLICK_TIME = 500;

		/// <summary>
		/// Thin black bar shown during drag-over at the position where a drop would insert.
		/// </summary>
		private Control m_rectDropPoint;
		private Label m_labelActionBar;
		private Control m_buttonActionSelector;

		/// <summary>
		/// Null means the bar shows the layout's "actionBar" element; otherwise the group whose
		/// items are shown.
		/// </summary>
		PatternInstanceElement m_SelectedGroup;

		/// <summary>
		/// Holds the command handlers registered in InitializeCommands; Exec and QueryState
		/// delegate to it.
		/// </summary>
		private readonly CommandTargetChain m_Commands = new CommandTargetChain();
		private readonly Selection m_Selection = new Selection();

		/// <summary>
		/// Set on mouse-down when editable; a non-null value means a drag may start on the next
		/// qualifying mouse move.
		/// </summary>
		PatternInstanceElement m_DragStartElement;
		Point m_DragStartPoint;

		/// <summary>
		/// Lazily fetched "actionBar" element, kept once found by ActionGroupElement.
		/// </summary>
		PatternInstanceElement m_ActionBarElement;
		/// <summary>
		/// Container (this bar or a nested group control) that currently owns the selection;
		/// switching containers clears the old one.
		/// </summary>
		IActionBarSelectionContainer m_ActionBarSelectionContainer;
		/// <summary>
		/// Group dropdown that is currently open, closed whenever the selected control changes.
		/// </summary>
		ActionBarGroupControl m_DropDown;
		object m_DoubleClickControl;
		DateTime m_DoubleClickTime;
		/// <summary>
		/// Client point of the last right-click, used by OnInsertAction to choose where the new
		/// action goes.
		/// </summary>
		Point m_ContextClickPoint;
		/// <summary>
		/// Selected control, outlined in OnPaint; the bar itself means the group or application bar
		/// is selected.
		/// </summary>
		Control m_SelectedControl;

		/// <summary>
		/// The fixed controls must exist before UpdateActions, which sets the label text and
		/// appends item controls after them.
		/// </summary>
		public ActionBar(BaseEditor site, PatternInstanceElement layoutRoot, IPatternElementFactory factory, bool hasAppBar)
		{
			this.m_Site = site;
			this.m_LayoutRoot = layoutRoot;
			this.m_Factory = factory;
			this.m_HasAppBar = hasAppBar;
			InitializeComponents();
			UpdateActions();
			InitializeCommands();
			m_Selection.SelectionChanged += new EventHandler(m_Selection_SelectionChanged);
		}

		public bool HasApplicationBar
		{
			get { return m_HasAppBar; }
		}

		/// <summary>
		/// The order of the three Controls.Add calls fixes the indices that INITIAL_CONTROL_COUNT
		/// and Application_Idle depend on.
		/// </summary>
		void InitializeComponents()
		{
			m_rectDropPoint = new Control();
			m_rectDropPoint.BackColor = Color.Black;
			m_rectDropPoint.Size = new Size(GDI.ScreenDPI.ScaleWidth(DROP_POINT_WIDTH), GDI.ScreenDPI.ScaleHeight(HEIGHT));
			m_rectDropPoint.Visible = false;
			Controls.Add(m_rectDropPoint);

			m_buttonActionSelector = new DropTriangle();
			m_buttonActionSelector.Location = new Point(GDI.ScreenDPI.ScaleWidth(5), GDI.ScreenDPI.ScaleHeight(9));
			m_buttonActionSelector.Size = new Size(GDI.ScreenDPI.ScaleWidth(13), GDI.ScreenDPI.ScaleHeight(13));
			m_buttonActionSelector.MouseClick += new MouseEventHandler(ActionSelector_MouseClick);
			Controls.Add(m_buttonActionSelector);

			m_labelActionBar = new Label();
			m_labelActionBar.AutoSize = true;
			m_labelActionBar.ForeColor = Color.White;
            m_labelActionBar.Text = m_HasAppBar ? Strings.MTApplicationBar : Strings.NoActionGroupSelected;
			m_labelActionBar.Location = new Point(GDI.ScreenDPI.ScaleWidth(18), GDI.ScreenDPI.ScaleHeight(7));
			m_labelActionBar.MouseClick += new MouseEventHandler(ActionBar_MouseClick);

			Controls.Add(m_labelActionBar);
			// AutoScroll lets overflowing items scroll sideways; ActionBar_SizeChanged grows the
			// bar to make room for the scroll bar.
			AutoScroll = true;
			AllowDrop = true;
			BackColor = SystemColors.AppWorkspace;
			Height = GDI.ScreenDPI.ScaleHeight(HEIGHT);
			DragOver += new DragEventHandler(ActionBar_DragOver);
			DragDrop += new DragEventHandler(ActionBar_DragDrop);
			DragLeave += new EventHandler(ActionBar_DragLeave);
			SizeChanged += new EventHandler(ActionBar_SizeChanged);
			MouseClick += new MouseEventHandler(ActionBar_MouseClick);
			// Runs once; Application_Idle removes its own handler after the first pass.
			Application.Idle += new EventHandler(Application_Idle);
		}

		private void ActionSelector_MouseClick(object sender, MouseEventArgs e)
		{
			// The bar is passed as the command target, so the menu's commands reach this bar's
			// handlers.
			UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_ActionGroupMenu", ((Control)sender).PointToScreen(e.Location), this);                
		}
        
		private void Application_Idle(object sender, EventArgs e)
		{
            // Places controls on the actionbar once new controls have been created and they know their Right property.
			for (int i = Controls.IndexOf(m_labelActionBar) + 1; i < Controls.Count; i++)
			{
				// Each control sits SPACE to the right of the one before it; with the label's
				// Right at 80 and 100% scaling, the next control's Left is 85.
				Controls[i].Left = Controls[i - 1].Right + GDI.ScreenDPI.ScaleWidth(SPACE);
			}
			Application.Idle -= Application_Idle;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The selection outline is drawn after the base painting so it ends up on top.
			DrawSelectionRectangle(e.Graphics, m_SelectedControl);
		}

		/// <summary>
		/// For the bar itself, draws a dotted border just inside its edges; for a child, a dotted
		/// box around its bounds grown by one pixel plus a small white handle at the top-left.
		/// Example: bounds (20,4,60,22) become (19,3,62,24), and the handle is a 4x4 square at
		/// (16,1).
		/// </summary>
		internal static void DrawSelectionRectangle(Graphics g, Control c)
		{
			if (c == null)
			{
				return;
			}
			using (Pen pen = new Pen(Color.Black))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				if (c is ActionBar)
				{
					g.DrawRectangle(pen, 0, 0, c.Width - 1, c.Height - 1);
				}
				else
				{
					Rectangle r = c.Bounds;
					r.Inflate(1, 1);
					g.DrawRectangle(pen, r);
					r.X -= 3;
					r.Y -= 2;
					r.Width = 4;
					r.Height = 4;
					g.FillRectangle(Brushes.White, r);
					g.DrawRectangle(Pens.Black, r);
				}
			}
		}        
        
		/// <summary>
		/// Each command pairs an executor with a query that sets visibility and enablement;
		/// CustomCommand has no query.
		/// </summary>
		private void InitializeCommands()
		{			
            m_Commands.AddCommand(CommandKeys.Core.Delete, OnDelete, QueryDelete);
            m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertAction, OnInsertAction, QueryInsertAction);
            m_Commands.AddCommand(CommandKeys.Patterns.WWD_GoToEvent, OnGoToEvent, QueryGoToEvent);
            m_Commands.AddCommand(CommandKeys.Patterns.WWD_SelectActionGroup, OnSelectActionGroup, QuerySelectActionGroup);
            m_Commands.AddCommand(CommandKeys.Patterns.WWD_AddActionGroup, OnAddActionGroup, QueryAddActionGroup);            
            m_Commands.AddCommand(CommandKeys.Patterns.WWD_DeleteActionGroup, OnDeleteActionGroup, QueryDeleteActionGroup);            

            m_Commands.AddCommand(CommandKeys.Patterns.CustomCommand, ExecuteCustomCommand);
        }
        
		public PatternInstanceElement SelectedGroup
		{
			get { return m_SelectedGroup; }			
		}

		/// <summary>
		/// Sets the label, stores the current group element in Tag and rebuilds the item controls.
		/// Tag is what GetSelectionPath and the SelectedElement setter compare against to recognise
		/// the bar's own element.
		/// </summary>
		void UpdateActions()
        {
            if (m_SelectedGroup == null)
            {
                m_labelActionBar.Text = m_HasAppBar ? Strings.MTApplicationBar : Strings.NoActionGroupSelected;
            }
            else
            {
                m_labelActionBar.Text = m_SelectedGroup.Attributes.GetPropertyValue<string>("controlName");
            }
            Tag = ActionGroupElement;
			// With no group selected, the "actionBar" children are shown; if that element is
			// missing, GeneralUpdateActions removes every item control.
			PatternInstanceElement actionGroup = m_SelectedGroup ?? m_LayoutRoot.SelectSingleElement("actionBar");
			// Mouse handlers are attached only to newly created controls, since reused controls
			// keep theirs; positioning puts each control 4 pixels down and SPACE after its
			// predecessor, so the first item follows the label at index 2.
			GeneralUpdateActions(Controls, INITIAL_CONTROL_COUNT, actionGroup, (Control c) =>
			{
				c.MouseDown += new MouseEventHandler(actionItem_MouseDown);
				c.MouseMove += new MouseEventHandler(actionItem_MouseMove);
				c.MouseLeave += new EventHandler(actionItem_MouseLeave);
				c.MouseUp += new MouseEventHandler(actionItem_MouseUp);
			}, (Control c, Control last) =>
			{
				c.Top = GDI.ScreenDPI.ScaleHeight(4);
				c.Left = last.Right + GDI.ScreenDPI.ScaleWidth(SPACE);
			});
			// Controls may have been replaced, so a pending first click must not pair with a click
			// after the rebuild.
			m_DoubleClickControl = null;
			// Item widths may have changed, so the height is recalculated for a possible scroll
			// bar.
			ActionBar_SizeChanged(null, null);
			Invalidate();
		}

		
		/// <summary>
		/// Reconciles the controls from initialControlCount onward with the children of
		/// actionGroup. Controls are matched by the element they are tagged with and reused, new
		/// ones are created by element type, every one is reloaded and moved to its element's
		/// order, and unmatched ones are removed. Example: items [A,B] and group now [B,C]: B is
		/// reused at the first item index, C is created after it, and A is removed.
		/// </summary>
		internal static void GeneralUpdateActions(Control.ControlCollection controls, int initialControlCount, PatternInstanceElement actionGroup, Action<Control> addEvents, Action<Control, Control> setPosition)
		{
			Dictionary<PatternInstanceElement, Control> keep = new Dictionary<PatternInstanceElement, Control>();
			for (int i = initialControlCount; i < controls.Count; i++)
			{
				Control c = controls[i];
				PatternInstanceElement el = c.Tag as PatternInstanceElement;
				if (el != null)
				{
					// Dictionary.Add throws if two controls are tagged with the same element;
					// controls with no element tag are left untouched.
					keep.Add(el, c);
				}
			}
			if (actionGroup != null)
			{
				int index = initialControlCount;
				foreach (PatternInstanceElement groupItem in actionGroup.Children)
				{
					// Only wrappers holding exactly one child produce a control; empty or
					// multi-child wrappers are skipped.
					if (groupItem.Children.Count == 1)
					{
						PatternInstanceElement item = groupItem.Children[0];
						Control c;
						if (keep.TryGetValue(item, out c))
						{
							keep.Remove(item);
						}
						else
						{
							if (item.Type == "LayoutActionItem")
							{
								c = new ActionBarButton();
							}
							else if (item.Type == "LayoutSearch")
							{
								c = new SearchControl();
							}
							else if (item.Type == "LayoutDataItem")
							{
								c = new ActionBarAttributeControl();
							}
							else if (item.Type == "LayoutActionGroup")
							{
								c = new ActionBarGroupControl();
							}
							// Types other than the four listed leave c null, so no control is
							// added.
							if (c != null)
							{
								addEvents(c);
								controls.Add(c);
							}
						}
						if (c != null)
						{
							((ILayoutControl)c).LoadItem(item);
							c.Height = GDI.ScreenDPI.ScaleHeight(22);
							setPosition(c, index == 0 ? null : controls[index - 1]);
							// index advances only for items that got a control, which keeps
							// control order equal to element order.
							controls.SetChildIndex(c, index++);
						}
					}
				}
			}
			// Whatever is left in keep belongs to elements that are no longer in the group.
			foreach (Control c in keep.Values)
			{
				controls.Remove(c);
			}
		}

		/// <summary>
		/// The left button selects; any button arms a drag when editable, but the drag only starts
		/// while the left button is held.
		/// </summary>
		void actionItem_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SetSelectedControl(sender as Control);
			}
			if (!m_Site.ReadOnly && sender is ILayoutControl)
			{
				m_DragStartElement = ((Control)sender).Tag as PatternInstanceElement;
				m_DragStartPoint = e.Location;
			}
		}

		void actionItem_MouseLeave(object sender, EventArgs e)
		{
			m_DragStartElement = null;
		}

		/// <summary>
		/// Example: down at (10,10) and a move to (16,10) gives a distance of 6, which is more than
		/// 5, so the drag starts; clearing the field afterwards stops it from starting again.
		/// </summary>
		void actionItem_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_DragStartElement != null)
			{
				if ((e.Button & MouseButtons.Left) == MouseButtons.None)
				{
					m_DragStartElement = null;
				}
				else if (Math.Abs(m_DragStartPoint.X - e.X) > DRAG_START_DISTANCE || Math.Abs(m_DragStartPoint.Y - e.Y) > DRAG_START_DISTANCE)
				{
					CallDragAction(m_DragStartElement);
					m_DragStartElement = null;
				}
			}
		}

		/// <summary>
		/// Places item (a wrapper) right after the wrapper that holds previousItem, or first when
		/// previousItem is null. Example: if previousItem's wrapper is at index 1, the target is
		/// index 2, and item moves to the slot currently held by that sibling unless it is already
		/// there.
		/// </summary>
		static void MoveChildItem(PatternInstanceElement item, PatternInstanceElement previousItem)
		{
			int previousIndex = previousItem == null ? 0 : (previousItem.Parent.Index + 1);
			if (item.Index != previousIndex)
			{
				BaseEditorHelper.MoveElementTo(item, item.Parent.Children[previousIndex]);
			}
		}

		
		/// <summary>
		/// Creates an "item" wrapper with one typed child, the two-level shape GeneralUpdateActions
		/// expects, positions the wrapper, and returns the inner child.
		/// </summary>
		static PatternInstanceElement NewChildItem(IPatternElementFactory factory, PatternInstanceElement parent, string childTypeName, PatternInstanceElement previousItem)
		{
			PatternInstanceElement mainChild = factory.AddNewElement(parent, "item");
			PatternInstanceElement actionItem = factory.AddNewElement(mainChild, childTypeName);
			MoveChildItem(mainChild, previousItem);
			return actionItem;
		}

		
		/// <summary>
		/// The event name is quoted if needed before being stored as the new action's onClickEvent
		/// reference.
		/// </summary>
		public static PatternInstanceElement NewActionItem(IPatternElementFactory factory, PatternInstanceElement parent, string eventName, PatternInstanceElement previousItem)
		{
			PatternInstanceElement actionItem = NewChildItem(factory, parent, "action", previousItem);
			GxEventReference gxAction = new GxEventReference(actionItem.AddQuotesIfNeeded(eventName));
			actionItem.Attributes.SetPropertyValue("onClickEvent", gxAction);
			return actionItem;
		}

		/// <summary>
		/// Compares the last control's right edge with the width; SetChildIndex keeps the last item
		/// at the end, and with no items the label is last. At 100% scaling the height is 30, or 30
		/// plus the system scroll bar height when items overflow.
		/// </summary>
		void ActionBar_SizeChanged(object sender, EventArgs e)
		{
			SuspendLayout();
			if (Controls.Count > 0 && Controls[Controls.Count - 1].Right > Width)
			{
				Height = GDI.ScreenDPI.ScaleHeight(HEIGHT) + SystemInformation.HorizontalScrollBarHeight;
			}
			else
			{
				Height = GDI.ScreenDPI.ScaleHeight(HEIGHT);
			}
			ResumeLayout();

		}

		protected override void WndProc(ref Message m)
		{
			// Before each message is handled, ShowScrollBar with false keeps the scroll bar named
			// by its second argument hidden, even though AutoScroll is on.
			NativeMethods.ShowScrollBar(Handle, 1, false);
			base.WndProc(ref m);			
		}

		/// <summary>
		/// The effect stays unset, so the drop is refused, when the site is read-only or the data
		/// is not an accepted toolbox item.
		/// </summary>
		void ActionBar_DragOver(object sender, DragEventArgs e)
		{
			if (!m_Site.ReadOnly && _ValidToolboxDrop(e.Data.GetData("System.Drawing.Design.ToolboxItem")))
			{
				e.Effect = DragDropEffects.Move;
				Control previousInsertPoint = GetPreviousInsertPoint(e);
				// The indicator sits just right of the control the drop would follow:
				// ScaleWidth(2)/2 is 1 pixel at 100%.
				m_rectDropPoint.Left = previousInsertPoint.Right + GDI.ScreenDPI.ScaleWidth(2) / 2;
				m_rectDropPoint.Visible = true;
			}
		}

		private Control GetPreviousInsertPoint(DragEventArgs e)
		{
			Point pt = PointToClient(new Point(e.X, e.Y));
			return GetPreviousInsertPoint(pt);
		}

		/// <summary>
		/// Walks the item controls in order and stops at the first whose horizontal midpoint is
		/// right of pt. Example: items with midpoints 50 and 95 and pt.X 60 give the first item. If
		/// no item qualifies the label is returned; its Tag holds no element, so the new item goes
		/// first.
		/// </summary>
		private Control GetPreviousInsertPoint(Point pt)
		{
			Control previousInsertPoint = m_labelActionBar;
			foreach (Control control in Controls)
			{
				if (control is ILayoutControl)
				{
					if (pt.X < (control.Left + control.Width / 2))
					{
						break;
					}
					previousInsertPoint = control;
				}
			}
			return previousInsertPoint;
		}

		void ActionBar_DragLeave(object sender, EventArgs e)
		{
			m_rectDropPoint.Visible = false;
		}
		
		/// <summary>
		/// The indicator is hidden before the read-only check so it never stays visible after a
		/// refused drop.
		/// </summary>
		void ActionBar_DragDrop(object sender, DragEventArgs e)
		{
			m_rectDropPoint.Visible = false;
			if (m_Site.ReadOnly)
			{
				return;
			}
			ToolboxItem toolboxItem = e.Data.GetData("System.Drawing.Design.ToolboxItem") as ToolboxItem;
			if (_ValidToolboxDrop(toolboxItem))
			{
				Control previousInsertPoint = GetPreviousInsertPoint(e);
				CallDropAction(ActionGroupElement, toolboxItem, (PatternInstanceElement)previousInsertPoint.Tag);
			}
		}

		/// <summary>
		/// Moves of existing items are applied directly. New toolbox items are dispatched as a
		/// LayoutAddAction custom command through the site after raising EditorFocusChanged; the
		/// handler registered for CustomCommand processes that command.
		/// </summary>
		internal void CallDropAction(PatternInstanceElement parent, ToolboxItem toolboxItem, PatternInstanceElement previousItem)
		{
			if (toolboxItem is ToolboxActionGroupItem)
			{
				SelectedElement = DropAction(m_Factory, parent, toolboxItem, previousItem);
			}
			else
			{
				TriggerEditorFocusChanged();
				UIServices.CommandDispatcher.Dispatch(m_Site, CommandKeys.Patterns.CustomCommand, new CommandData(PatternCustomCommand.LayoutAddAction, parent, toolboxItem, previousItem));
			}
		}

		/// <summary>
		/// The drag itself runs in the LayoutDragAction branch of ExecuteCustomCommand, reached
		/// through the site's dispatcher.
		/// </summary>
		internal void CallDragAction(PatternInstanceElement actionItem)
		{
			TriggerEditorFocusChanged();
			UIServices.CommandDispatcher.Dispatch(m_Site, CommandKeys.Patterns.CustomCommand, new CommandData(PatternCustomCommand.LayoutDragAction, actionItem));
		}

		/// <summary>
		/// Returns the selected group, or else the "actionBar" element fetched from the factory
		/// once and then reused.
		/// </summary>
		private PatternInstanceElement ActionGroupElement
		{
			get
			{
				if (m_SelectedGroup != null)
				{
					return m_SelectedGroup;
				}
				if (m_ActionBarElement == null)
				{
					m_ActionBarElement = m_Factory.GetElementWeak(m_LayoutRoot, "actionBar");
				}
				return m_ActionBarElement;
			}
		}

		/// <summary>
		/// Selecting the bar always reapplies, so its properties object, which depends on the
		/// selected group, is refreshed after a group change.
		/// </summary>
		void SetSelectedControl(Control control)
		{
			if (control == this || control != m_SelectedControl)
			{
				SetSelection(control, this);
				SetContextClickControl(control);
			}
		}

		/// <summary>
		/// Only one container holds a selection at a time; handing it to another clears the
		/// previous one's selected control.
		/// </summary>
		void SetSelectionContainer(IActionBarSelectionContainer asc)
		{
			if (m_ActionBarSelectionContainer != asc)
			{
				if (m_ActionBarSelectionContainer != null)
				{
					m_ActionBarSelectionContainer.ClearSelection();
				}
				m_ActionBarSelectionContainer = asc;
			}
		}

		/// <summary>
		/// Controls that do not provide custom properties take over the container but leave the
		/// property selection unchanged.
		/// </summary>
		internal void SetSelection(object control, IActionBarSelectionContainer asc)
		{
			SetSelectionContainer(asc);
			ILayoutCustomProperties propControl = control as ILayoutCustomProperties;
			if (propControl != null)
			{
				m_Selection.SetSelection(GetProperties(propControl), null);
			}
		}

		/// <summary>
		/// Copies the site's read-only state onto ControlProperties so the property view follows
		/// it.
		/// </summary>
		object GetProperties(ILayoutCustomProperties propControl)
		{
			object props = propControl.Properties;
			if (props is ControlProperties)
			{
				((ControlProperties)props).ReadOnly = m_Site.ReadOnly;
			}
			return props;
		}

		/// <summary>
		/// Hidden when nothing or only the bar is selected, because the bar itself cannot be
		/// deleted this way.
		/// </summary>
		bool QueryDelete(CommandData cmdData, ref CommandStatus status)
		{
			Control c = m_SelectedControl;
			if (c == null || c == this)
			{
				status.State = CommandState.Invisible;
			}
			else
			{
				status.Enable(!m_Site.ReadOnly);
			}
			return true;
		}

		/// <summary>
		/// Removes the selected control's wrapper element, and only when that wrapper has the
		/// LayoutActionGroupItem type and a parent; false reports the command as not handled.
		/// </summary>
		bool OnDelete(CommandData cmdData)
		{
			Control c = m_SelectedControl;
			if (c == null || m_Site.ReadOnly)
			{
				return false;
			}
			PatternInstanceElement actionItem = c.Tag as PatternInstanceElement;
			if (actionItem == null)
			{
				return false;
			}
			PatternInstanceElement groupItem = actionItem.Parent;
			if (groupItem == null || groupItem.Parent == null || groupItem.Type != "LayoutActionGroupItem")
			{
				return false;
			}
			groupItem.Parent.Children.RemoveElement(groupItem);
			return true;
		}

		/// <summary>
		/// Lists the element's valid events; the chosen name is quoted if needed, registered as a
		/// user event on the element and returned, or null is returned on cancel.
		/// </summary>
		public static string InsertAction(Control container, PatternInstanceElement element)
		{
			using (SelectEventDialog dlg = new SelectEventDialog(element.GetValidEventNames()) { StartPosition = FormStartPosition.CenterParent })
			{
				if (dlg.ShowDialog(container) == DialogResult.OK)
				{
					string eventName = element.AddQuotesIfNeeded(dlg.EventName);
					element.AddUserEvent(eventName);
					return eventName;
				}
			}
			return null;
		}

		public static bool GoToEvent(PatternInstanceElement elem, BaseEditor site)
		{
			return GoToEvent(elem, site, null);
		}

		/// <summary>
		/// When no event name is given, it is taken from the element type: an action item uses
		/// onClickEvent, a web layout uses only an image's eventGX, a grid uses defaultAction, and
		/// a textblock, image or data item uses controlName plus ".Tap", or ".ControlValueChanged"
		/// for an editable data item. Example: data item "Name" with readonly "False" resolves to
		/// "Name.ControlValueChanged".
		/// </summary>
		public static bool GoToEvent(PatternInstanceElement elem, BaseEditor site, string eventName)
		{
			if (elem == null)
			{
				return false;
			}
			if (eventName == null)
			{
				if (elem.Type == "LayoutActionItem")
				{
					eventName = elem.Attributes.GetPropertyValueString("onClickEvent");
				}
				else if (WebLayoutHandler.IsWebLayout(elem))
				{
					if (elem.Type == "LayoutImage")
					{
						eventName = elem.Attributes.GetPropertyValueString("eventGX");
					}
					else
					{
						return false;
					}
				}
				else if (elem.Type == "LayoutGrid")
				{
					eventName = elem.Attributes.GetPropertyValueString("defaultAction");
				}
				else if (elem.Type == "LayoutTextblock" || elem.Type == "LayoutImage" || elem.Type == "LayoutDataItem")
				{
					bool isclick = true;
					string cName = elem.Attributes.GetPropertyValue<string>("controlName");
					if (elem.Type == "LayoutDataItem")
					{
						// Only the exact string "True" counts as read-only; a null or any other
						// value selects the value-changed event.
						isclick = elem.Attributes.GetPropertyValue<string>("readonly") == "True";
					}
					eventName = cName + (isclick ? ".Tap" : ".ControlValueChanged");
				}
				else
				{
					return false;
				}
			}
			IPositionable positionable = site as IPositionable;
			if (positionable != null)
			{
				PatternInstanceElement panelElem = LayoutReferenceHelper.GetPanelElement(elem);
				// A grid's "<default>" action moves to the "detail" sibling of its List panel
				// instead of opening events.
				if (eventName == "<default>" && elem.Type == "LayoutGrid")
				{
					if (panelElem != null && panelElem.Parent != null && panelElem.Type == "List")
					{
						panelElem = panelElem.Parent.SelectSingleElement("detail");
						if (panelElem != null)
						{
							(site as IPositionable).CurrentPosition = new PatternElementPosition(panelElem);
						}
					}
				}
				else
				{
					if (String.IsNullOrEmpty(eventName) || (eventName == "<none>" && elem.Type == "LayoutActionItem"))
					{
						using (NewEventDialog dlg = new NewEventDialog())
						{
							if (dlg.ShowDialog(site) == DialogResult.OK)
							{
								eventName = elem.AddQuotesIfNeeded(dlg.EventName);
								elem.Attributes.SetPropertyValue("onClickEvent", new GxEventReference(eventName));
							}
							else
							{
								return true;
							}
						}
					}
					PatternElementEventPosition position = new PatternElementEventPosition(panelElem, eventName);
					position.SetPart(typeof(VirtualEventsPart).GUID);//Ahora se abre VirtualEventsPart
					// Fragment editors open the document at the events part; other positionable
					// sites only move their current position.
					if (site is PatternFragmentEditor)
					{
						UIServices.DocumentManager.OpenDocument(site.Document.Object, OpenDocumentOptions.ObjectVersionPart(position.Part, position));
					}
					else
					{
						(site as IPositionable).CurrentPosition = position;
					}
				}
			}
			// Returns true even when the site cannot be positioned and nothing happened.
			return true;
		}

		/// <summary>
		/// Insert position comes from the last right-click point, so this command follows the
		/// context menu that raised it.
		/// </summary>
		bool OnInsertAction(CommandData cmdData)
		{
			string eventName = InsertAction(this, m_LayoutRoot);
			if (eventName != null)
			{				
				Control previousInsertPoint = GetPreviousInsertPoint(m_ContextClickPoint);
				NewActionItem(m_Factory, ActionGroupElement, eventName, (PatternInstanceElement)previousInsertPoint.Tag);
			}
			return true;
		}

		/// <summary>
		/// Hidden when there is neither an application bar nor a selected group, since there is
		/// nothing to insert into.
		/// </summary>
		bool QueryInsertAction(CommandData cmdData, ref CommandStatus status)
		{
			if (!m_HasAppBar && m_SelectedGroup == null)
			{
				status.State = CommandState.Invisible;
			}
			else
			{
				status.Enable(!m_Site.ReadOnly);
			}
			return true;
		}

		bool OnGoToEvent(CommandData cmdData)
		{
			return GoToEvent(ContextMenuGetGoToEventActionItem(), m_Site);
		}

		bool QueryGoToEvent(CommandData cmdData, ref CommandStatus status)
		{			
			status.State = ContextMenuGetGoToEventActionItem() != null ? CommandState.Enabled : CommandState.Invisible;
			return true;
		}

		/// <summary>
		/// The first parameter is the group element to show; no parameters return the bar to the
		/// application bar or no-group state.
		/// </summary>
		bool OnSelectActionGroup(CommandData cmdData)
		{
			if (cmdData.Parameters == null || cmdData.Parameters.Length == 0)
			{
				SetSelectedGroup(null);
			}
			else
			{				
				SetSelectedGroup(cmdData.Parameters[0] as PatternInstanceElement);
			}
			SetSelectedControl(this);
			return true;
		}

		/// <summary>
		/// Always rebuilds, even when the same group is set again.
		/// </summary>
		void SetSelectedGroup(PatternInstanceElement group)
		{
			m_SelectedGroup = group;
			UpdateActions();
		}

		bool QuerySelectActionGroup(CommandData cmdData, ref CommandStatus status)
		{
			if (!m_HasAppBar && m_LayoutRoot.SelectElements("actionGroups/actionGroup") == null)
			{
				status.State = CommandState.Invisible;
			}
			else
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		bool QueryAddActionGroup(CommandData cmdData, ref CommandStatus status)
		{
			status.Enable(!m_Site.ReadOnly);
			return true;
		}
        
		/// <summary>
		/// Creates the "actionGroups" container if the layout lacks one, then adds a group, shows
		/// it and selects the bar.
		/// </summary>
		bool OnAddActionGroup(CommandData cmdData)
		{
			PatternInstanceElement groups = m_LayoutRoot.SelectSingleElement("actionGroups");
			if (groups == null)
			{
				groups = m_Factory.AddNewElement(m_LayoutRoot, "actionGroups");
			}
			SetSelectedGroup(m_Factory.AddNewElement(groups, "actionGroup"));
			SetSelectedControl(this);
			return true;
		}

		bool QueryDeleteActionGroup(CommandData cmdData, ref CommandStatus status)
		{
			status.Enable(!m_Site.ReadOnly && m_SelectedGroup != null);
			return true;
		}

		bool OnDeleteActionGroup(CommandData cmdData)
		{
			if (m_SelectedGroup != null)
			{
				string ctrlName = m_SelectedGroup.Attributes.GetPropertyValue<string>("controlName");
				m_SelectedGroup.Parent.Children.RemoveElement(m_SelectedGroup);
				if (ctrlName != null)
				{
					PatternInstanceElement cell = m_LayoutRoot.SelectSingleElement(String.Format(".//{0}/{1}[@{2}='{3}']", "cell", "actiongroup", "controlName", ctrlName));
					if (cell != null)
					{
						cell.Parent.Children.RemoveElement(cell);
					}
				}
				SetSelectedGroup(null);
				SetSelectedControl(this);
			}
			return true;
		}

		/// <summary>
		/// Closes any open group dropdown and repaints so the outline moves to the new control.
		/// </summary>
		void SetContextClickControl(Control itemControl)
		{
			if (m_DropDown != null)
			{
				m_DropDown.HideDropDown();
				m_DropDown = null;
			}
			m_SelectedControl = itemControl;
			Invalidate();
		}

		internal void RegisterHideDropDown(ActionBarGroupControl dropDown)
		{
			m_DropDown = dropDown;
		}

		internal void UnregisterHideDropDown(ActionBarGroupControl dropDown)
		{
			m_DropDown = null;
		}

		/// <summary>
		/// Left releases detect double-clicks on action buttons, and a right release selects the
		/// control and opens the layout menu. Example: two releases on the same action button 400
		/// ms apart dispatch GoToEvent; 600 ms apart, the second release starts a new first click.
		/// </summary>
		void actionItem_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (m_DoubleClickControl != null)
				{
					if (m_DoubleClickControl.Equals(sender) && ((Control)sender).Tag is PatternInstanceElement && ((PatternInstanceElement)((Control)sender).Tag).Type == "LayoutActionItem")
					{
						if (DateTime.Now.Subtract(m_DoubleClickTime).TotalMilliseconds <= DOUBLE_CLICK_TIME)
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
			else if (e.Button == MouseButtons.Right)
			{
				SetSelectedControl((Control)sender);
				Point locationOnScreen = m_SelectedControl.PointToScreen(e.Location);
				// Stored in bar client coordinates so GetPreviousInsertPoint can compare it with
				// item positions.
				m_ContextClickPoint = PointToClient(locationOnScreen);
				UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_LayoutContext", locationOnScreen);
			}
		}

		/// <summary>
		/// Clears the selection in the current container and in the bar, then takes keyboard focus.
		/// </summary>
		public void DoLostFocus()
		{
			SetSelectionContainer(null);
			SetContextClickControl(null);
			Focus();
		}

		/// <summary>
		/// A left click selects the bar itself, showing the group or application bar properties; a
		/// right click clears the selection before opening the menu at the click.
		/// </summary>
		private void ActionBar_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SetSelectedControl(this);
				Focus();
			}
			else if (e.Button == MouseButtons.Right)
			{
				DoLostFocus();
				m_ContextClickPoint = e.Location;
				Point locationOnScreen = PointToScreen(e.Location);
				UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_LayoutContext", locationOnScreen);
			}
		}

		/// <summary>
		/// Only an action item selected in the current container qualifies; QueryGoToEvent and
		/// OnGoToEvent both rely on it.
		/// </summary>
		public PatternInstanceElement ContextMenuGetGoToEventActionItem()
		{
			if (m_ActionBarSelectionContainer != null)
			{
				PatternInstanceElement elem = m_ActionBarSelectionContainer.GetSelectedElement();
				if (elem != null && (elem.Type == "LayoutActionItem"))
				{
					return elem;
				}
			}
			return null;
		}

		/// <summary>
		/// Parameters are laid out as [0] command kind, [1] parent or dragged element, [2] toolbox
		/// item and [3] previous item. With no editable target the command is still reported as
		/// handled.
		/// </summary>
		bool ExecuteCustomCommand(CommandData cmdData)
		{
			if (cmdData.Parameters.Length == 0 || !(cmdData.Parameters[0] is PatternCustomCommand))
			{
				return false;
			}
			if (!m_HasAppBar && m_SelectedGroup == null)
			{
				return true;
			}
			PatternCustomCommand pcc = (PatternCustomCommand)cmdData.Parameters[0];
			switch (pcc)
			{
				case PatternCustomCommand.LayoutAddAction:
					{
						PatternInstanceElement parent = cmdData.Parameters[1] as PatternInstanceElement;
						object toolboxItem = cmdData.Parameters[2];
						PatternInstanceElement previousItem = cmdData.Parameters[3] as PatternInstanceElement;
						SelectedElement = DropAction(m_Factory, parent, toolboxItem, previousItem);
						return true;
					}
				case PatternCustomCommand.LayoutDragAction:
					{
						PatternInstanceElement actionItem = cmdData.Parameters[1] as PatternInstanceElement;
						PatternInstanceElement sel = SelectedElement;
						if (m_ActionBarSelectionContainer != null)
						{
							m_ActionBarSelectionContainer.DragMode();
						}
						// DoDragDrop returns only after the drop ends. Any effect other than None
						// means the drop target already placed a clone, so the original wrapper is
						// removed, which makes the drop a move; otherwise the earlier selection is
						// restored.
						Object data = new DataObject("System.Drawing.Design.ToolboxItem", new ToolboxActionGroupItem(actionItem));
						DragDropEffects result = DoDragDrop(data, DragDropEffects.Move);
						if (DragDropEffects.None != result)
						{
							PatternInstanceElement wrapper = actionItem.Parent;
							wrapper.Parent.Children.RemoveElement(wrapper);
						}
						else
						{
							SelectedElement = sel;
						}
						return true;
					}
				default:
					return false;
			}
		}

		/// <summary>
		/// Chooses the action by toolbox item type and returns the new inner element, or null. A
		/// new-button item or an unnamed action item prompts for an event, search and group items
		/// create typed children, and a dragged item is cloned into the target.
		/// </summary>
		PatternInstanceElement DropAction(IPatternElementFactory factory, PatternInstanceElement parent, object toolboxItem, PatternInstanceElement previousItem)
		{
			ToolboxNewItem newItem = toolboxItem as ToolboxNewItem;
			if (newItem != null && newItem.InsertCommand == PatternCustomCommand.LayoutInsertActionItem)
			{
				string eventName = InsertAction(this, LayoutReferenceHelper.GetLayoutElement(parent));
				if (eventName != null)
				{
					PatternInstanceElement actionItem = NewActionItem(factory, parent, eventName, previousItem);
					return actionItem;
				}
			}
			ToolboxActionItem actionToolboxItem = toolboxItem as ToolboxActionItem;
			if (actionToolboxItem != null)
			{
				string eventName = actionToolboxItem.ActionName;
				if (eventName == null)
				{
					eventName = InsertAction(this, LayoutReferenceHelper.GetLayoutElement(parent));
				}
				if (eventName != null)
				{
					PatternInstanceElement actionItem = NewActionItem(factory, parent, eventName, previousItem);
					return actionItem;
				}
				return null;
			}
            
			ToolboxSearchItem searchItem = toolboxItem as ToolboxSearchItem;
			if (searchItem != null)
			{
				return NewChildItem(factory, parent, "search", previousItem);
			}

			ToolboxGroupItem groupItem = toolboxItem as ToolboxGroupItem;
			if (groupItem != null)
			{
				return NewChildItem(factory, parent, "actionGroup", previousItem);
			}

            ToolboxActionGroupItem actionGroupItem = toolboxItem as ToolboxActionGroupItem;
            if (actionGroupItem != null)
            {
                // The wrapper, not the inner element, is cloned so the two-level shape is kept;
                // the drag branch removes the original afterwards.
                PatternInstanceElement actionItem = actionGroupItem.Element.Parent;
                actionItem = actionItem.CreateClone(parent);
                parent.Children.AddElement(actionItem);
				MoveChildItem(actionItem, previousItem);
                return actionItem.Children[0];
            }
            
			return null;
		}

		#region IEditorDelegated Members

		public event EventHandler EditorFocusChanged;

		void TriggerEditorFocusChanged()
		{
			if (EditorFocusChanged != null)
			{
				EditorFocusChanged(this, EventArgs.Empty);
			}
		}

		public void OnTriggerFocus()
		{
			TriggerEditorFocusChanged();
		}

		#endregion

		#region ICommandTarget Members

		/// <summary>
		/// Commands not registered in m_Commands are left to the chain's own behavior.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			return m_Commands.Exec(cmdKey, cmdData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return m_Commands.QueryState(cmdKey, cmdData, ref status);
		}
		#endregion

		#region ISelectionContainer Members

		public int Count
		{
			get { return m_Selection.Count; }
		}

		public object SelectedObject
		{
			get { return m_Selection.SelectedObject; }
		}

		public System.Collections.ICollection SelectedObjects
		{
			get { return m_Selection.SelectedObjects; }
		}

		public System.Collections.ICollection ObjectsToSave
		{
			get { return m_Selection.ObjectsToSave; }
		}

		public bool KeepSelection
		{
			get { return m_Selection.KeepSelection; }
		}

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Re-raised with the bar as sender so listeners see the bar, not the inner Selection.
		/// </summary>
		void m_Selection_SelectionChanged(object sender, EventArgs e)
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(this, EventArgs.Empty);
			}
		}

		public object Context
		{
			get { return m_Selection.Context; }
		}

		#endregion

		#region IActionBarSelectionContainer Members

		public PatternInstanceElement RootElement
		{
			get { return m_LayoutRoot; }
		}

		/// <summary>
		/// Reads the element of the selected control in the current container. Setting null clears
		/// the selection; setting an element switches to the group that owns it, then selects the
		/// bar if the element is that group, or else follows its path down the controls and clears
		/// the selection if that fails.
		/// </summary>
		public PatternInstanceElement SelectedElement
		{
			get
			{
				if (m_ActionBarSelectionContainer == null)
				{
					return null;
				}
				return m_ActionBarSelectionContainer.GetSelectedElement();
			}
			set
			{
				if (value == null)
				{
					SetSelectedControl(null);
					return;
				}
				PatternInstanceElement newGroup = GetActionGroup(value);
				if (m_SelectedGroup != newGroup)
				{
					// Group must be selected before setting path.
					SetSelectedGroup(newGroup);
				}
				if (Tag == value)
				{
					SetSelectedControl(this);
				}
				else
				{
					PatternInstanceElement[] path = GetSelectionPath(value);
					if (path == null || !SelectPath(path, 0))
					{
						SetSelectedControl(null);
					}
				}
			}
		}

		/// <summary>
		/// Builds the chain from elem up to, but not including, the bar's element, skipping wrapper
		/// elements because controls are tagged with the inner ones. Example: group G &gt; wrapper
		/// &gt; nested group N &gt; wrapper &gt; action A gives [N, A].
		/// </summary>
		PatternInstanceElement[] GetSelectionPath(PatternInstanceElement elem)
		{
			List<PatternInstanceElement> res = new List<PatternInstanceElement>();
			res.Add(elem);
			elem = elem.Parent;
			while (elem != null && elem != Tag)
			{
				if (elem.Type != "LayoutActionGroupItem")
				{
					res.Insert(0, elem);
				}
				elem = elem.Parent;
			}
			return res.ToArray();
		}

		/// <summary>
		/// Walks up until an element whose parent is of type LayoutActionGroups; reaching a Layout
		/// element or the root gives null, meaning the application bar.
		/// </summary>
		PatternInstanceElement GetActionGroup(PatternInstanceElement elem)
		{
			while (elem != null && elem.Parent != null && elem.Type != "Layout")
			{
				if (elem.Parent.Type == "LayoutActionGroups")
				{
					return elem;
				}
				elem = elem.Parent;
			}
			return null;
		}
		#endregion

		/// <summary>
		/// Stops a call that arrives while an update is running from rebuilding again.
		/// </summary>
		bool m_Updating = false;
		/// <summary>
		/// Rebuilds the items and then restores the selection captured before the rebuild.
		/// </summary>
		public bool UpdateControl()
		{
			if (!m_Updating)
			{
				try
				{
					m_Updating = true;

					PatternInstanceElement sel = SelectedElement;
					UpdateActions();
					SelectedElement = sel;
				}
				finally
				{
					m_Updating = false;
				}
			}
			return true;
		}

		/// <summary>
		/// With no application bar and no selected group there is no target, so every drop is
		/// refused.
		/// </summary>
		internal bool _ValidToolboxDrop(object x)
		{
			if (!m_HasAppBar && m_SelectedGroup == null)
			{
				return false;
			}
			return ActionBar.ValidToolboxDrop(x);
		}

		/// <summary>
		/// Accepts new-button items, action items, group markers and dragged items.
		/// </summary>
		internal static bool ValidToolboxDrop(object x)
		{
			if ((x is ToolboxNewItem && ((ToolboxNewItem)x).InsertCommand == PatternCustomCommand.LayoutInsertActionItem) || x is ToolboxActionItem || x is ToolboxGroupItem || x is ToolboxActionGroupItem)
			{
				return true;
			}
			return false;
		}
        
		#region IToolboxItemsDescriptor Members

		public ICategoryDescriptor[] m_Categories;

		/// <summary>
		/// Null hides the toolbox items when the site is read-only or there is no target; the
		/// Button and Group categories are built once and then reused.
		/// </summary>
		public ICategoryDescriptor[] Categories
		{
			get
			{
				if (m_Site.ReadOnly || (!m_HasAppBar && m_SelectedGroup == null))
				{
					return null;
				}
				if (m_Categories == null)
				{
					SpecificationRoot spec = WorkWithDevicesPattern.Definition.InstanceSpecification;
					List<CategoryDescriptor> cats = new List<CategoryDescriptor>();
					cats.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Controls));
					cats[0].Add(new ToolboxWinItem("Button", new ToolboxNewItem(PatternCustomCommand.LayoutInsertActionItem), spec.FindSpecificationType("LayoutActionItem").Icon));

					cats.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Containers));
					cats[1].Add(new ToolboxWinItem("Group", new ToolboxGroupItem(), spec.FindSpecificationType("LayoutActionGroup").Icon));
					m_Categories = cats.ToArray();
				}
				return m_Categories;
			}
		}

		public IToolboxItem DefaultItem
		{
			get { return null; }
		}
		#endregion

		#region ILayoutCustomProperties Members

		/// <summary>
		/// A new properties object is returned on each call, labelled as either a group or the
		/// application bar.
		/// </summary>
		public object Properties
		{
			get
			{
				if (!m_HasAppBar && m_SelectedGroup == null)
				{
					return null;
				}
                    
				return new ControlProperties((m_SelectedGroup != null ? Strings.GroupType : Strings.MTApplicationBar), this);
			}
		}

		#endregion

		/// <summary>
		/// Finds the control tagged with path[index]. If more path remains, the search continues
		/// inside that control, which must itself be a selection container; otherwise that control
		/// is selected. Example: for [N, A] at index 0, N's control receives SelectPath with index
		/// 1.
		/// </summary>
		internal static bool TrySelectPath(PatternInstanceElement[] path, int index, Control.ControlCollection controls, Action<Control> setSelectedControl)
		{
			foreach (Control groupOrImageIndicator in controls)
			{
				if (groupOrImageIndicator.Tag == path[index])
				{
					++index;
					if (path.Length > index)
					{
						IActionBarSelectionContainer asc = groupOrImageIndicator as IActionBarSelectionContainer;
						if (asc != null)
						{
							return asc.SelectPath(path, index);
						}
						return false;
					}
					setSelectedControl(groupOrImageIndicator);
					return true;
				}
			}
			return false;
		}
		#region IActionBarSelectionContainer Members

		/// <summary>
		/// If the first attempt fails and no control carries path[index], the element may have just
		/// been added, so the bar rebuilds and tries once more; if such a control exists, the
		/// failure was deeper down and false is returned without a rebuild.
		/// </summary>
		public bool SelectPath(PatternInstanceElement[] path, int index)
		{
			if (TrySelectPath(path, index, Controls, SetSelectedControl))
			{
				return true;
			}
            
			foreach (Control groupOrImageIndicator in this.Controls)
			{
				if (groupOrImageIndicator.Tag == path[index])
				{
					return false;
				}
			}
			UpdateActions();
			return TrySelectPath(path, index, Controls, SetSelectedControl);
		}

		public void ClearSelection()
		{
			SetContextClickControl(null);
		}

		/// <summary>
		/// The element comes from the selected control's Tag; the bar's own Tag is its group
		/// element.
		/// </summary>
		public PatternInstanceElement GetSelectedElement()
		{
			Control c = m_SelectedControl;
			if (c != null)
			{
				return c.Tag as PatternInstanceElement;
			}
			return null;
		}
		#endregion
        

		public void DragMode()
		{
			
		}
	}
}
