/*
 * Runs a layout designer on a design surface. Load builds controls from pattern elements through a
 * designer loader, and designer events are turned back into element changes and refreshes. The
 * m_Context.IgnoreChanges counter is raised around every change the panel makes itself, so the
 * component-change and selection handlers skip those changes. Follow-up work waits for
 * Application.Idle: dropped controls are replaced by elements, queued containers get insert
 * points, and only then does the coalesced data refresh run. Designer selection is mirrored into
 * property objects, the tag navigator, the outliner and tool tips, and a nested capture behavior
 * auto-scrolls during drags.
 */
using Image = System.Drawing.Image;
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design.Behavior;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Specification;
using System.Linq;
using Jalnora.Throughout;
using Jalnora.Architecture.UI.Framework.Helper;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using System.Reflection;
using Jalnora.Common.Location;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Patterns.WorkWithDevices.Annotations.Attributes;
using Jalnora.Common.Language;
using Jalnora.FrameworkDE;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Common.Controls;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWithDevices.External;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Newtonsoft.Json;
using PP = Jalnora.Packages.Patterns;
using Jalnora.WinEditor.DesignerControl.Services;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public partial class LayoutMainPanel : EditorContainerDynamic, IToolboxItemsDescriptor2, ICommandTarget, ISelectionContainer, IOutlinerItemsDescriptor2, IOutlinerSelectionResolver, ILayoutRoot, IPatternFragmentLoader, IFormEditor_ForKeyHandler
	{
		#region Auto scroll on DragDrop

		/// <summary>
		/// Scroll messages go through the Win32 window of the scrollable control, so each message
		/// moves it by one line through its own scroll handling.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// Standard Win32 scroll message identifiers for the vertical and horizontal bars.
		/// </summary>
		private const int WM_VSCROLL = 0x115;
		private const int WM_HSCROLL = 0x114;
		/// <summary>
		/// The line codes line up across axes: LINEUP equals LINELEFT (0) and LINEDOWN equals
		/// LINERIGHT (1). One direction value from GetScrollDirection therefore serves either bar.
		/// </summary>
		private const int SB_LINEUP = 0;
		private const int SB_LINEDOWN = 1;
		private const int SB_LINELEFT = 0;
		private const int SB_LINERIGHT = 1;
		/// <summary>
		/// Local sentinel for "no scrolling on this axis". It is never sent as a message, and a
		/// scroll count of -1 makes the wheel loop run zero times.
		/// </summary>
		private const int SB_NO = -1;

		private const int SPACE = 2;

		/// <summary>
		/// Takes the first child of the control at index 0, which is the design surface view
		/// inserted by LoadAndCreateCanvas, so this must run after that insert. The margin is one
		/// font height, the width of the edge band that triggers scrolling.
		/// </summary>
		private void Initialize_DragDropAutoScroll()
		{
			ScrollableControl scrollableControl = this.Controls[0].Controls[0] as ScrollableControl;
			BehaviorService behaviorService = m_Context.Surface.GetService(typeof(BehaviorService)) as BehaviorService;
			if (behaviorService != null)
				behaviorService.PushCaptureBehavior(new DragDropAutoScrollBehavior(scrollableControl, this.Font.Height));
		}

		/// <summary>
		/// Capture behavior that watches drag events on the designer. While the cursor sits in an
		/// edge band it runs a timer that scrolls with growing speed. Through reflection it also
		/// keeps the dragged item's feedback aligned with the scrolled content.
		/// </summary>
		private class DragDropAutoScrollBehavior : Behavior
		{
			private ScrollableControl m_ScrollableControl;
			/// <summary>
			/// Width in pixels of the band along each client edge that starts auto-scrolling.
			/// </summary>
			private int m_ScrollMargin;
			private Timer m_TimerAutoScroll;
			/// <summary>
			/// Each direction holds SB_LINEUP, SB_LINEDOWN or SB_NO. A direction drops to SB_NO
			/// once its axis stops moving.
			/// </summary>
			private int m_MintHorizontalScrollDirection;
			private int m_MintVerticalScrollDirection;
			/// <summary>
			/// Count of ticks since scrolling started (capped at 40) and the resulting lines per
			/// tick; both are reset when the timer starts.
			/// </summary>
			private int m_MintScrollCount;
			private int m_MintScrollSpeed;

			/// <summary>
			/// Drag source behavior read through reflection on the first drag-over, plus its
			/// private members. All are cleared when the drag ends, so the next drag reads them
			/// again.
			/// </summary>
			private object m_DragBehavior;
			/// <summary>
			/// Initial mouse location converted to content coordinates by adding the scroll offsets
			/// at capture time.
			/// </summary>
			private System.Drawing.Size m_DragBehaviorDelta;
			private FieldInfo m_DragBehaviorField_initialMouseLoc;
			private FieldInfo m_DragBehaviorField_lastFeedbackLocation;
			private MethodInfo m_DragBehaviorMethod_GiveFeedback;

			#region Constructores

			public DragDropAutoScrollBehavior(ScrollableControl scrollableControl, int scrollMargin)
			{
				m_ScrollableControl = scrollableControl;
				m_ScrollMargin = scrollMargin;
				Initialize();
			}

			#endregion

			#region Behavior

			public override void OnDragEnter(Glyph g, DragEventArgs e)
			{
				// Updates the scroll state before the base behavior sees the event, so the timer
				// follows every drag position from the very first one.
				_OnDragOver(e);
				base.OnDragEnter(g, e);
			}

			public override void OnDragOver(Glyph g, DragEventArgs e)
			{
				_OnDragOver(e);
				base.OnDragOver(g, e);
			}

			public override void OnDragDrop(Glyph g, DragEventArgs e)
			{
				// A drop ends the drag, so the timer stops and the reflected drag state is
				// released.
				ClearDragBehavior();

				base.OnDragDrop(g, e);
			}

			public override void OnDragLeave(Glyph g, EventArgs e)
			{
				base.OnDragLeave(g, e);
			}

			public override bool OnMouseMove(Glyph g, System.Windows.Forms.MouseButtons button, Point mouseLoc)
			{
				// A move with no button pressed means no drag is under way, so any running
				// auto-scroll and captured drag state are cleared.
				if (button == MouseButtons.None)
					ClearDragBehavior();

				return base.OnMouseMove(g, button, mouseLoc);
			}

			#endregion

			#region Auto scroll

			private void Initialize()
			{
				// Uses the default WinForms timer interval; each tick scrolls by m_MintScrollSpeed
				// lines.
				m_TimerAutoScroll = new Timer();
				m_TimerAutoScroll.Tick += new EventHandler(TimerAutoScroll_Tick);
			}

			/// <summary>
			/// Stops auto-scrolling and forgets the reflected drag behavior. Both are safe to
			/// repeat when nothing is running.
			/// </summary>
			private void ClearDragBehavior()
			{
				if (m_TimerAutoScroll.Enabled)
					m_TimerAutoScroll.Enabled = false;

				OnDragEnd_GiveFeedback();
			}

			private void _OnDragOver(DragEventArgs e)
			{
				// Drag coordinates are in screen space and are converted to the scrollable
				// control's client space.
				Point loc = m_ScrollableControl.PointToClient(new Point(e.X, e.Y));

				m_MintHorizontalScrollDirection = GetScrollDirection(loc.X, m_ScrollableControl.ClientSize.Width, m_ScrollableControl.HorizontalScroll);
				m_MintVerticalScrollDirection = GetScrollDirection(loc.Y, m_ScrollableControl.ClientSize.Height, m_ScrollableControl.VerticalScroll);

				if (m_MintHorizontalScrollDirection != SB_NO || m_MintVerticalScrollDirection != SB_NO)
				{
					// The speed ramp restarts only when the timer is idle. Continuous drag-over
					// events inside the band keep accelerating the current scroll.
					if (!m_TimerAutoScroll.Enabled)
					{
						m_MintScrollCount = 0;
						m_MintScrollSpeed = 1;
					}

					m_TimerAutoScroll.Enabled = true;
					// e.Data is handed in as the object whose private "sourceBehavior" field is
					// read.
					OnDragOver_GiveFeedback(e.Data);
				}
				else
					m_TimerAutoScroll.Enabled = false;
			}

			/// <summary>
			/// Returns a line code only when there is room to scroll. Example with margin 15 and
			/// size 400: pos 10 with Value &gt; 0 gives SB_LINEUP. Pos 390 gives SB_LINEDOWN only
			/// while Value + 400 &lt; Maximum. Anything else gives SB_NO.
			/// </summary>
			private int GetScrollDirection(int pos, int size, ScrollProperties scroll)
			{
				if (pos <= m_ScrollMargin && scroll.Value > 0)
					return SB_LINEUP;

				if (pos >= size - m_ScrollMargin && scroll.Value + size < scroll.Maximum)
					return SB_LINEDOWN;

				return SB_NO;
			}

			private void TimerAutoScroll_Tick(object sender, EventArgs e)
			{
				// Without a window handle no message can be delivered, so the drag state is
				// cleared instead.
				if (m_ScrollableControl.Handle == IntPtr.Zero)
				{
					ClearDragBehavior();
					return;
				}

				// Sends m_MintScrollSpeed line messages per active axis. If the value did not
				// move, that axis is at its end and is switched off for the rest of this scroll.
				for (int i = 0; i < m_MintScrollSpeed; i++)
				{
					if (m_MintHorizontalScrollDirection != SB_NO)
					{
						int prevValue = m_ScrollableControl.HorizontalScroll.Value;
						SendMessage(m_ScrollableControl.Handle, WM_HSCROLL, (IntPtr)m_MintHorizontalScrollDirection, IntPtr.Zero);

						if (prevValue == m_ScrollableControl.HorizontalScroll.Value)
							m_MintHorizontalScrollDirection = SB_NO;
					}

					if (m_MintVerticalScrollDirection != SB_NO)
					{
						int prevValue = m_ScrollableControl.VerticalScroll.Value;
						SendMessage(m_ScrollableControl.Handle, WM_VSCROLL, (IntPtr)m_MintVerticalScrollDirection, IntPtr.Zero);

						if (prevValue == m_ScrollableControl.VerticalScroll.Value)
							m_MintVerticalScrollDirection = SB_NO;
					}
				}

				// Ramp: the count rises once per tick up to 40, and speed = 1 + count / 10. The
				// speed is 1 line for counts 1–9, 2 lines at 10, and 5 lines from 40 on.
				if (m_MintScrollCount < 40)
				{
					m_MintScrollCount++;
					m_MintScrollSpeed = 1 + (m_MintScrollCount / 10);
				}

				// After scrolling, the drag feedback is moved so it still matches the content
				// under the cursor.
				GiveFeedback();
			}

			#endregion

			#region Drag over feedback

			/// <summary>
			/// Dropping the cached reflection members makes OnDragOver_GiveFeedback look them up
			/// again on the next drag.
			/// </summary>
			private void OnDragEnd_GiveFeedback()
			{
				if (m_DragBehavior != null)
				{
					m_DragBehavior = null;
					m_DragBehaviorField_initialMouseLoc = null;
					m_DragBehaviorField_lastFeedbackLocation = null;
					m_DragBehaviorMethod_GiveFeedback = null;
				}
			}

			/// <summary>
			/// Runs the lookup only once per drag. It reads the non-public "sourceBehavior" field
			/// from the drag data, then that behavior's initialMouseLoc and lastFeedbackLocation
			/// fields and its GiveFeedback method. Any member not found stays null, and the later
			/// steps check for that.
			/// </summary>
			private void OnDragOver_GiveFeedback(object sourceBehavior)
			{
				if (m_DragBehavior == null)
				{
					BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

					FieldInfo field = sourceBehavior.GetType().GetField("sourceBehavior", flags);

					if (field != null)
					{
						m_DragBehavior = field.GetValue(sourceBehavior);
						if (m_DragBehavior != null)
						{
							Type type = m_DragBehavior.GetType();

							m_DragBehaviorField_initialMouseLoc = type.GetField("initialMouseLoc", flags);
							if (m_DragBehaviorField_initialMouseLoc != null)
							{
								Point initialMouseLoc = (Point)m_DragBehaviorField_initialMouseLoc.GetValue(m_DragBehavior);
								// Example: initialMouseLoc (100, 50) with scroll offsets (0, 30)
								// stores a delta of (100, 80) in content coordinates.
								m_DragBehaviorDelta = new System.Drawing.Size(initialMouseLoc.X + m_ScrollableControl.HorizontalScroll.Value,
																			  initialMouseLoc.Y + m_ScrollableControl.VerticalScroll.Value);
							}

							m_DragBehaviorField_lastFeedbackLocation = type.GetField("lastFeedbackLocation", flags);
							m_DragBehaviorMethod_GiveFeedback = type.GetMethod("GiveFeedback", flags);
						}
					}
				}
			}

			/// <summary>
			/// Writes back initialMouseLoc as delta minus the current scroll. With delta (100, 80)
			/// and a vertical scroll of 70 this gives (100, 10). It then clears
			/// lastFeedbackLocation and invokes the behavior's own GiveFeedback.
			/// </summary>
			private void GiveFeedback()
			{
				if (m_DragBehavior != null && m_DragBehaviorField_initialMouseLoc != null)
				{
					try
					{
						Point loc = new Point(m_DragBehaviorDelta.Width - m_ScrollableControl.HorizontalScroll.Value,
											  m_DragBehaviorDelta.Height - m_ScrollableControl.VerticalScroll.Value);

						m_DragBehaviorField_initialMouseLoc.SetValue(m_DragBehavior, loc);

						if (m_DragBehaviorField_lastFeedbackLocation != null && m_DragBehaviorMethod_GiveFeedback != null)
						{
							m_DragBehaviorField_lastFeedbackLocation.SetValue(m_DragBehavior, Point.Empty);
							m_DragBehaviorMethod_GiveFeedback.Invoke(m_DragBehavior, new object[] { this, new GiveFeedbackEventArgs(DragDropEffects.All, false) });
						}
					}
					catch (Exception ex)
					{
						// Any reflection failure is logged and the captured state is dropped, so
						// later ticks no longer try to give feedback.
						ExceptionManager.LogException(ex);
						OnDragEnd_GiveFeedback();
					}
				}
			}

			#endregion
		}

		/// <summary>
		/// Scrolls the view itself: vertical by default, horizontal when Shift is held or no
		/// vertical bar shows. The number of line messages is |Delta| / SmallChange; Delta 120 with
		/// SmallChange 10 gives 12 line messages.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (e.Delta == 0)
				return;

			ScrollableControl scrollableControl = this.Controls[0].Controls[0] as ScrollableControl;

			int dir;
			int wScroll;
			int scrollCount;

			// Shift only switches to horizontal when a horizontal bar is visible; otherwise the
			// vertical bar is still used.
			if (scrollableControl.VerticalScroll.Visible && (ModifierKeys != Keys.Shift || !scrollableControl.HorizontalScroll.Visible))
			{
				dir = (e.Delta > 0 ? SB_LINEUP : SB_LINEDOWN);
				wScroll = WM_VSCROLL;
				scrollCount = Math.Abs(e.Delta) / scrollableControl.VerticalScroll.SmallChange;
			}
			else if (scrollableControl.HorizontalScroll.Visible)
			{
				dir = (e.Delta > 0 ? SB_LINELEFT : SB_LINERIGHT);
				wScroll = WM_HSCROLL;
				scrollCount = Math.Abs(e.Delta) / scrollableControl.HorizontalScroll.SmallChange;
			}
			else
				dir = wScroll = scrollCount = SB_NO;

			for (int i = 0; i < scrollCount; i++)
				SendMessage(scrollableControl.Handle, wScroll, (IntPtr)dir, IntPtr.Zero);
		}
		#endregion

		/// <summary>
		/// Shared editor state (site, configuration, host, surface, factory, layout root and the
		/// IgnoreChanges counter) used by nearly every member.
		/// </summary>
		readonly LayoutEditorContext m_Context;
		readonly LayoutCommandManager m_CommandManager;
		readonly IMessageFilter m_keyHandler;

		ActionBar m_ActionBar;
		TagNavigator m_TagNavigator;
		/// <summary>
		/// Created in LoadAndCreateCanvas. Members that read MainTable need Load to have run first.
		/// </summary>
		LayoutDesignerLoader m_Loader;
		MenuCommandService m_MenuService;
		LayoutEditorManager m_Manager;
		/// <summary>
		/// Attribute sets currently watched for ControlType changes, replaced on each selection
		/// update.
		/// </summary>
		List<PatternInstanceElementAttributes> m_SubscribedAttributesList;

		/// <summary>
		/// Static, so these flags hold for every panel in the process.
		/// </summary>
		static bool disableUpdate;
		static bool disableEnsureInsertPoint;
		/// <summary>
		/// Levels read by componentChange_ComponentChanged: 1 skips everything, 2 only raises
		/// Modified, 3 also queues insert points, and any other value runs the full refresh.
		/// </summary>
		int disableComponentChanged;
		/// <summary>
		/// True while a data refresh is queued on Application.Idle. UpdateControl returns early
		/// while it is set, and RefreshData does not queue a second one.
		/// </summary>
		bool reloadPending;

		Timer m_ToolTipTimer;
		Timer m_ToolTipParentAfterControlNameTimer;
		Timer m_ToolTipParentOnMultipleClickTime;
		int m_ParentOnMultipleClickCount;
		Point m_ParentOnMultipleClickPosition;
		/// <summary>
		/// Control whose tool tip is showing. While set, mouse moves show tips at once instead of
		/// through the delay timer.
		/// </summary>
		Control m_ToolTipCurrentControl;
		/// <summary>
		/// Control dropped from the toolbox and waiting to be replaced by an element on idle. While
		/// it is set, ComponentChanged events are ignored.
		/// </summary>
		Control m_PostAddControl;
		/// <summary>
		/// Control whose addition was refused, waiting to be removed on idle. While it is set,
		/// ComponentAdded and ComponentChanged events are ignored.
		/// </summary>
		Control m_CancelAddControl;

		/// <summary>
		/// Snapshot of one selected control, taken so RestoreSelection can tell whether the same
		/// control still shows the element and whether it moved or was resized.
		/// </summary>
		private class ControlSelectionData
		{
			public Control Control;
			public PatternInstanceElement Element;
			public Point Location;
			public System.Drawing.Size Size;

			public ControlSelectionData(System.Windows.Forms.Control c)
			{
				Control = c;
				Element = c.Tag as PatternInstanceElement;
				Location = c.Location;
				Size = c.Size;
			}
		}

		/// <summary>
		/// Property objects shown for the selection, as opposed to m_LastSelection, which holds the
		/// designer controls as they were.
		/// </summary>
		readonly Selection m_Selection = new Selection();
		List<ControlSelectionData> m_LastSelection = new List<ControlSelectionData>();

		/// <summary>
		/// A static constructor runs once per AppDomain, so the mouse hook is installed once for
		/// all panels.
		/// </summary>
		static LayoutMainPanel()
		{
			LayoutEditor.InstallMouseHook();
		}

		/// <summary>
		/// Starts true, so the first mouse-up seen is swallowed. It is set again after a
		/// named-layout double click so the click sequence does not count that release.
		/// </summary>
		bool m_IgnoreMouseUp = true;

		readonly ToolTip m_ToolTip = new System.Windows.Forms.ToolTip();
		/// <summary>
		/// Timings in milliseconds. A control's tip shows for 5000, and the "select parent" hint
		/// follows after 5000 + 1000 = 6000.
		/// </summary>
		const int COOL_OFF_TIME = 1000;
		const int TOOLTIP_TIME = 5000;
		const int TOOLTIP_PARENT_TIME = 3000;
		const int TOOLTIP_MULTI_CLICK_TIME = 2000;
		/// <summary>
		/// First hover waits 800 ms. During the cool-off after a tip hides, a new target waits only
		/// 200 ms.
		/// </summary>
		const int SHOW_DELAY_FIRST = 800;
		const int SHOW_DELAY_NEXT = 200;

		/// <summary>
		/// Containers waiting for EnsureInsertPoint on the next idle. A non-empty list means the
		/// idle handler is attached.
		/// </summary>
		IList<ILayoutContainer> m_ToEnsureInsertPoint = new List<ILayoutContainer>();

		/// <summary>
		/// Context comes first because the command manager and AddServices use its host. The key
		/// message filter is process-wide and is removed in Dispose.
		/// </summary>
		public LayoutMainPanel(Jalnora.Architecture.UI.Framework.Editors.BaseEditor site, ILayoutEditorConfiguration editorConfig)
		{
			m_Manager = new LayoutEditorManager();
			m_Context = new LayoutEditorContext(site, editorConfig);
			m_CommandManager = new LayoutCommandManager(m_Context);
			m_CommandManager.Initialize();
			AddServices();
			m_keyHandler = new FormKeyHandler(this);
			Application.AddMessageFilter(m_keyHandler);
			this.BackColor = System.Drawing.Color.White;
			this.AllowDrop = true;

			m_Selection.SelectionChanged += new EventHandler(m_Selection_SelectionChanged);
			this.SizeChanged += new EventHandler(LayoutMainPanel_SizeChanged);
		}

		internal LayoutEditorContext EditorContext
		{
			get { return m_Context; }
		}


		void m_Selection_SelectionChanged(object sender, EventArgs e)
		{
			TriggerSelectionChanged();
		}

		void LayoutMainPanel_SizeChanged(object sender, EventArgs e)
		{
			if (m_ActionBar != null)
			{
				// Moves the action bar so its bottom edge meets the panel's bottom after every
				// resize.
				m_ActionBar.Top = this.Height - m_ActionBar.Height;
			}
		}

		/// <summary>
		/// Moves the ControlType subscription from the old attribute sets to the new ones. Passing
		/// null just unsubscribes all, which Dispose relies on.
		/// </summary>
		void SetControlTypeChangedHandlers(List<PatternInstanceElementAttributes> itemAttList)
		{
			// Unsubscribe from item changed, in order to avoid creating new items while deleting or inserting items
			if (m_SubscribedAttributesList != null)
			{
				foreach (PatternInstanceElementAttributes att in m_SubscribedAttributesList)
				{
					att.PropertyValueChanged -= new PropertyValueChangedHandler(elemAtt_PropertyValueChanged);
				}
			}

			m_SubscribedAttributesList = itemAttList;

			// Subscribe to item changed
			if (m_SubscribedAttributesList != null)
			{
				foreach (PatternInstanceElementAttributes att in m_SubscribedAttributesList)
				{
					att.PropertyValueChanged += new PropertyValueChangedHandler(elemAtt_PropertyValueChanged);
				}
			}
		}

		void elemAtt_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			// Only a change of control type raises SelectionChanged, so listeners reload the
			// selected objects.
			if (e.Name == "ControlType")
			{
				TriggerSelectionChanged();
			}
		}

		/// <summary>
		/// Setting null is ignored. If no control shows the element, the setter returns without
		/// touching the selection; with no selection service it still rebuilds the property
		/// objects.
		/// </summary>
		public PatternInstanceElement SelectedElement
		{
			get { return m_Context.GetSelectedElement(); }
			set
			{
				if (value != null)
				{
					ISelectionService selectionService = m_Context.Get<ISelectionService>();
					if (selectionService != null)
					{
						Control control = GetControlWithElement(value);
						if (control != null)
							selectionService.SetSelectedComponents(new object[] { control });
						else
							return;
					}
					UpdateSelection();
				}
			}
		}

		/// <summary>
		/// Rebuilds the property objects from the designer's selected controls. It returns early
		/// when they already match the current set, compared by count and containment. Otherwise it
		/// also re-subscribes ControlType watchers, syncs the action bar, and updates the tag
		/// navigator.
		/// </summary>
		void UpdateSelection()
		{
			SaveSelection();

			List<PatternInstanceElementAttributes> itemAttList = new List<PatternInstanceElementAttributes>();

			System.Collections.ArrayList values = new System.Collections.ArrayList();
			foreach (System.Windows.Forms.Control c in m_Context.GetSelectedControls())
			{
				object p;
				// Controls with their own property object expose it; all others get one from
				// ControlProperties.
				if (c is ILayoutCustomProperties)
					p = (c as ILayoutCustomProperties).Properties;
				else
					p = ControlProperties.GetProperties(c);

				if (p != null)
					values.Add(GetProperties(p));

				if (c is AttributeControl)
				{
					PatternInstanceElement element = (c as AttributeControl).Tag as PatternInstanceElement;

					if (element != null)
						itemAttList.Add(element.Attributes);
				}
			}

			// Same count and every current object found among the new ones means nothing changed,
			// so handlers and the navigator are left alone.
			if (m_Selection.SelectedObjects.Count == values.Count)
			{
				if (m_Selection.SelectedObjects.Cast<object>().All(s => values.Contains(s)))
					return;
			}

			// An empty selection is passed on as null rather than as an empty list.
			if (values.Count == 0)
				values = null;

			m_Selection.SetSelection(values, null);

			SetControlTypeChangedHandlers(itemAttList);

			if (m_ActionBar != null && values != null && values.Count == 1 && values[0] is ControlProperties)
			{
				PatternInstanceElement actionElem = (values[0] as ControlProperties).Element;

				// Selecting an action group block also selects its group in the action bar. For
				// controlName "Main" the query is "actionGroups/actionGroup[@controlName='Main']".
				if (actionElem != null && actionElem.Type == "LayoutActionGroupBlock")
				{
					string controlName = actionElem.Attributes.GetPropertyValueString("controlName");
					PatternInstanceElement actionGroup = m_Context.LayoutRoot.SelectSingleElement(string.Format("{0}/{1}[@{2}='{3}']",
						"actionGroups", "actionGroup", "controlName", controlName));

					m_ActionBar.SelectedElement = actionGroup;
				}
			}


			if (!m_TagNavigatorIgnoreUpdate)
			{
				// Detaching the handler while updating keeps Update from re-entering
				// TagNavigator_SelectionChange.
				m_TagNavigator.SelectionChange -= TagNavigator_SelectionChange;
				Control c = m_Context.GetSelectedControls().FirstOrDefault();
				PatternInstanceElement element = c == null ? null : c.Tag as PatternInstanceElement;

				if (element == null)
					m_TagNavigator.Update(null);
				else
					m_TagNavigator.Update(new TagNavigatorElement(this, element));
				m_TagNavigator.SelectionChange += TagNavigator_SelectionChange;
			}
		}

		/// <summary>
		/// Control and tab properties get the site's read-only flag set in place. Element
		/// attributes are wrapped in ReadOnlyProperties when the site is read-only and are returned
		/// as they are otherwise.
		/// </summary>
		object GetProperties(object p)
		{
			if (p is ControlProperties)
			{
				(p as ControlProperties).ReadOnly = m_Context.Site.ReadOnly;
			}
			else if (p is TabProperties)
			{
				(p as TabProperties).ReadOnly = m_Context.Site.ReadOnly;
			}
			else if (p is PatternInstanceElementAttributes)
			{
				return !m_Context.Site.ReadOnly ? p : new ReadOnlyProperties<PatternInstanceElementAttributes>((PatternInstanceElementAttributes)p);
			}
			return p;
		}

		/// <summary>
		/// Legend box centered on top of r: text size rounded up, plus the image width and a
		/// 2-pixel gap, plus 4 pixels of padding each way. Example at scale 1: text 60x13, image
		/// 16x16, r.X 100, r.Width 200 gives 82x20 at x = 100 + 118 / 2 = 159.
		/// </summary>
		System.Drawing.Rectangle GetLegendRectangle(PatternInstanceElement element, System.Drawing.Rectangle r, System.Drawing.Graphics g, System.Drawing.Image img)
		{
			string line = LayoutReferenceHelper.GetElementText(element);
			SizeF size = g.MeasureString(line, this.Font);

			System.Drawing.Size rectSize = System.Drawing.Size.Ceiling(size);

			if (img != null)
			{
				rectSize.Width += img.Width + ScreenDPI.ScaleWidth(2);
				rectSize.Height = System.Math.Max(rectSize.Height, img.Height);
			}

			rectSize.Width += ScreenDPI.ScaleWidth(4);
			rectSize.Height += ScreenDPI.ScaleWidth(4);
			Point pt = new Point((int)(r.X + (r.Width - rectSize.Width) / 2), r.Y);

			return new System.Drawing.Rectangle(pt, rectSize);
		}

		/// <summary>
		/// Paints straight onto the adorner window: a 3-pixel blue inset border around the control
		/// and a blue legend with the element image and white centered text. Nothing is kept, so
		/// HideHotTracked erases it by invalidation.
		/// </summary>
		void ShowHotTracked(PatternInstanceElement element)
		{
			Control c = GetControlWithElement(element);
			if (c != null)
			{
				BehaviorService bs = LayoutDesignerLoader.GetBehaviorService(m_Context.Host, c);
				if (bs != null)
				{
					Point pt = bs.ControlToAdornerWindow(c);
					System.Drawing.Rectangle r = new System.Drawing.Rectangle(pt, c.Size);

					using (Graphics g = LayoutDesignerLoader.CreateAdornerWindowGraphics(bs))
					{
						Image img = LayoutReferenceHelper.GetElementImage(element);
						System.Drawing.Rectangle rNotes = GetLegendRectangle(element, r, g, img);

						using (Pen myPen = new Pen(Color.Blue, ScreenDPI.ScaleWidth(3)))
						{
							myPen.Alignment = PenAlignment.Inset;
							g.DrawRectangle(myPen, pt.X, pt.Y, c.Width, c.Height);
						}
						g.FillRectangle(Brushes.Blue, rNotes);

						if (img != null)
						{
							Point imgPt = rNotes.Location;
							// The image sits 2 pixels in and is centered vertically. The text area
							// then starts after the image.
							imgPt.Offset(ScreenDPI.ScaleWidth(2), (rNotes.Height - img.Height) / 2);
							g.DrawImage(img, imgPt);
							int offset = img.Width + ScreenDPI.ScaleWidth(2);
							rNotes.X += offset;
							rNotes.Width -= offset;
						}

						using (StringFormat myFormat = new StringFormat(StringFormatFlags.NoClip))
						{
							myFormat.Trimming = StringTrimming.EllipsisCharacter;
							myFormat.Alignment = StringAlignment.Center;
							myFormat.LineAlignment = StringAlignment.Center;

							string line = LayoutReferenceHelper.GetElementText(element);
							g.DrawString(line, this.Font, Brushes.White, rNotes, myFormat);
						}
					}
				}
			}
		}

		/// <summary>
		/// Recomputes the same control and legend rectangles as ShowHotTracked and invalidates
		/// them. Both must use the same geometry or traces of the drawing remain.
		/// </summary>
		void HideHotTracked(PatternInstanceElement element)
		{
			Control c = GetControlWithElement(element);
			if (c != null)
			{
				BehaviorService bs = LayoutDesignerLoader.GetBehaviorService(m_Context.Host, c);
				if (bs != null)
				{
					Point pt = bs.ControlToAdornerWindow(c);
					System.Drawing.Rectangle r = new System.Drawing.Rectangle(pt, c.Size);

					bs.Invalidate(r);
					using (Graphics g = LayoutDesignerLoader.CreateAdornerWindowGraphics(bs))
					{
						Image img = LayoutReferenceHelper.GetElementImage(element);
						System.Drawing.Rectangle rNotes = GetLegendRectangle(element, r, g, img);

						bs.Invalidate(rNotes);
					}
				}
			}
		}

		/// <summary>
		/// Finds the control for an element. An exact Tag match anywhere in the tree wins.
		/// Otherwise the result is the first control, in depth-first order, whose element needs a
		/// control name and has the same controlName. It returns null if neither is found.
		/// </summary>
		Control GetControlWithElement(PatternInstanceElement elem)
		{
			string controlName = null;
			if (LayoutDataItemControlNameResolver.NeedControlName(elem))
				controlName = elem.Attributes.GetPropertyValue<string>("controlName");

			Control controlByName = null;
			return _GetControlWithElement(this, elem, controlName, ref controlByName) ?? controlByName;
		}

		/// <summary>
		/// Depth-first search from control. controlByName is filled at most once, with the first
		/// name match in pre-order, while the search goes on for an exact match.
		/// </summary>
		Control _GetControlWithElement(Control control, PatternInstanceElement elem, string controlName, ref Control controlByName)
		{
			if (elem.Equals(control.Tag))
				return control;

			if (controlByName == null && controlName != null)
			{
				PatternInstanceElement controlElem = control.Tag as PatternInstanceElement;
				if (controlElem != null && LayoutDataItemControlNameResolver.NeedControlName(controlElem) &&
					controlName.Equals(controlElem.Attributes.GetPropertyValue<string>("controlName")))
				{
					controlByName = control;
				}
			}

			foreach (Control child in control.Controls)
			{
				Control m = _GetControlWithElement(child, elem, controlName, ref controlByName);
				if (m != null)
					return m;
			}

			return null;
		}

		public PatternInstanceElement RootElement
		{
			get { return m_Context.LayoutRoot; }
		}

		/// <summary>
		/// Rebuilds the designer controls from the table element. The result is true only if the
		/// table was updated and, when an action bar exists, its update also succeeded. Without a
		/// table it returns false; while disabled or while a reload is pending it returns true at
		/// once.
		/// </summary>
		public bool UpdateControl()
		{
			if (disableUpdate)
				return true;

			if (reloadPending)
				return true;

			bool ret = false;

			try
			{
				// The loader's control changes raise designer events, which the raised counter
				// makes the handlers ignore.
				m_Context.IgnoreChanges++;

				PatternInstanceElement table = m_Context.LayoutRoot.SelectSingleElement("table");
				if (m_Loader != null && m_Loader.MainTable != null && table != null)
				{
					m_Loader.UpdateAll(m_Context.Host, table);
					EnsureInsertPointAll();
					ret = true;
				}

				if (m_ActionBar != null)
				{
					// With ret already false, this stays false whatever the action bar returns.
					ret &= m_ActionBar.UpdateControl();
				}
			}
			finally
			{
				m_Context.IgnoreChanges--;
			}

			// Controls may have been recreated, so the selection is remapped to the controls that
			// now show the same elements.
			RestoreSelection();

			if (UpdateCategories())
				TriggerToolboxItemsChanged();

			return ret;
		}

		/// <summary>
		/// Snapshots the selected controls so RestoreSelection and UpdateSelection can compare
		/// against them.
		/// </summary>
		void SaveSelection()
		{
			m_LastSelection.Clear();

			foreach (Control c in m_Context.GetSelectedControls())
			{
				m_LastSelection.Add(new ControlSelectionData(c));
			}
		}

		/// <summary>
		/// Works only when this panel is the active editor. A missing element, a missing control or
		/// a different control object counts as a general change; the same control moved or resized
		/// counts as a layout change.
		/// </summary>
		void RestoreSelection()
		{
			// Restore selection to controls
			if (ActiveEditor != this)
				return;

			ISelectionService selectionService = m_Context.Get<ISelectionService>();

			if (selectionService != null)
			{
				bool changed = false;
				bool changedGeneral = false;
				System.Collections.ArrayList controls = new System.Collections.ArrayList();

				foreach (ControlSelectionData d in m_LastSelection)
				{
					if (d.Element == null)
					{
						changedGeneral = true;
						continue;
					}

					Control c = GetControlWithElement(d.Element);

					if (c == null)
					{
						changedGeneral = true;
						continue;
					}

					// Replacement controls are still reselected even though the entry counts as a
					// general change.
					controls.Add(c);
					if (!c.Equals(d.Control))
					{
						changedGeneral = true;
						continue;
					}
					else if (c.Location.Equals(d.Location) && c.Size.Equals(d.Size))
						continue;

					changed = true;
				}

				// Have the selection changed?, restore it
				if (changedGeneral || changed)
				{
					try
					{
						m_Context.IgnoreChanges++;

						if (changed)
						{
							// We need to remove the grips
							selectionService.SetSelectedComponents(null, SelectionTypes.Replace);
						}

						// Selection changes made here are ignored by selection_SelectionChanged
						// because the counter is raised.
						selectionService.SetSelectedComponents(controls, SelectionTypes.Replace);
					}
					finally
					{
						m_Context.IgnoreChanges--;
					}

					// A general change needs new property objects; a pure move or resize only
					// needs a fresh snapshot.
					if (changedGeneral)
						UpdateSelection();
					else
						SaveSelection();
				}
			}
		}

		public ICategoryDescriptor[] Categories
		{
			get
			{
				// A read-only site shows no toolbox categories.
				if (m_Context.Site.ReadOnly)
					return null;

				UpdateCategories();

				return m_Categories.ToArray();
			}
		}

		List<CategoryDescriptor> m_Categories;
		/// <summary>
		/// Creates the categories on first use, which counts as changed, then lets the
		/// configuration update them for the current layout. Returns true if either step changed
		/// them.
		/// </summary>
		private bool UpdateCategories()
		{
			bool changed = false;

			SpecificationRoot specification = WorkWithDevicesPattern.Definition.InstanceSpecification;

			if (m_Categories == null)
			{ 
				m_Categories = m_Context.Configuration.CreateCategories(specification, m_Context.Site.Object);
				changed = true;
			}

			changed = m_Context.Configuration.UpdateCategories(m_Categories, specification, m_Context.Site.Object, m_Context.LayoutRoot) || changed;

			return changed;
		}

		public IToolboxItem DefaultItem
		{
			get { return null; }
		}

		public event EventHandler ItemsChanged;
		void TriggerToolboxItemsChanged()
		{
			if (ItemsChanged != null)
				ItemsChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// A command may set UpdateControlNeeded. The flag is cleared after the single rebuild it
		/// triggers.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			bool ret = m_CommandManager.Exec(cmdKey, cmdData);

			if (m_Context.UpdateControlNeeded)
			{
				UpdateControl();
				m_Context.UpdateControlNeeded = false;
			}

			return ret;
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return m_CommandManager.QueryState(cmdKey, cmdData, ref status);
		}

		#region IOutlinerItemsDescriptor2 Members

		public IOutlinerItem MainItem
		{
			get { return new LayoutOutlinerItem(this, m_Context.LayoutRoot); }
		}

		public IOutlinerSelectionResolver SelectionResolver
		{
			get { return this; }
		}

		public bool ReadOnly
		{
			get { return m_Context.Site.ReadOnly; }
		}

		public int SelectionCount
		{
			get
			{
				ISelectionService selectionService = m_Context.Get<ISelectionService>();
				if (selectionService == null)
					return 0;

				return selectionService.SelectionCount;
			}
		}

		/// <summary>
		/// Compares the outliner item's element with each selected control's Tag by reference.
		/// </summary>
		public bool IsSelected(IOutlinerItem item)
		{
			LayoutOutlinerItem outlinerItem = item as LayoutOutlinerItem;
			if (outlinerItem == null)
				return false;

			foreach (Control c in m_Context.GetSelectedControls())
			{
				PatternInstanceElement elem = c.Tag as PatternInstanceElement;
				if (object.ReferenceEquals(elem, outlinerItem.Element))
					return true;
			}

			return false;
		}

		/// <summary>
		/// True when the item's element is the selected element or one of its ancestors.
		/// </summary>
		public bool ItemInSelectionPath(int nDeep, IOutlinerItem item)
		{
			LayoutOutlinerItem outlinerItem = item as LayoutOutlinerItem;
			if (outlinerItem == null)
				return false;

			for (PatternInstanceElement elem = SelectedElement; elem != null; elem = elem.Parent)
			{
				if (object.ReferenceEquals(outlinerItem.Element, elem))
					return true;
			}

			return false;
		}

		public IOutlinerItem SelectionRoot
		{
			get { return MainItem; }
		}

		/// <summary>
		/// Outliner node for one element. Image, text and children are computed on each access from
		/// the element, so the tree follows the current element data.
		/// </summary>
		private class LayoutOutlinerItem : IOutlinerItem_Check, IOutlinerItem_ContextMenu
		{
			LayoutMainPanel m_Panel;
			PatternInstanceElement m_Elem;

			public LayoutOutlinerItem(LayoutMainPanel panel, PatternInstanceElement elem)
			{
				m_Panel = panel;
				m_Elem = elem;
			}

			public PatternInstanceElement Element
			{
				get { return m_Elem; }
			}

			public System.Drawing.Image Image
			{
				get { return LayoutReferenceHelper.GetElementImage(m_Elem); }
			}

			public string Text
			{
				get { return LayoutReferenceHelper.GetElementText(m_Elem); }
			}

			public IOutlinerItem[] Children
			{
				get
				{
					List<IOutlinerItem> list = new List<IOutlinerItem>();

					// For canvas elements, the elements three levels down are listed as direct
					// children. LayoutActionBar, LayoutActionGroup and LayoutSection skip one
					// level; every other type lists its own children.
					if (LayoutReferenceHelper.IsCanvasElement(m_Elem))
					{
						foreach (PatternInstanceElement el1 in m_Elem.Children)
							foreach (PatternInstanceElement el2 in el1.Children)
								foreach (PatternInstanceElement el3 in el2.Children)
									list.Add(new LayoutOutlinerItem(m_Panel, el3));
					}
					else
					{
						if (m_Elem.Type == "LayoutActionBar"
							|| m_Elem.Type == "LayoutActionGroup"
							|| m_Elem.Type == "LayoutSection")
						{
							foreach (PatternInstanceElement elm in m_Elem.Children)
								foreach (PatternInstanceElement elm1 in elm.Children)
									list.Add(new LayoutOutlinerItem(m_Panel, elm1));
						}

						else
						{
							foreach (PatternInstanceElement elem in m_Elem.Children)
								list.Add(new LayoutOutlinerItem(m_Panel, elem));
						}
					}

					return list.ToArray();
				}
			}

			public bool HasChildren
			{
				get
				{
				// A canvas element has children only if some element exists three levels down. The
				// inner return inside the loops exits on the first one found.
				if (LayoutReferenceHelper.IsCanvasElement(m_Elem))

				{
					foreach (PatternInstanceElement el1 in m_Elem.Children)
						foreach (PatternInstanceElement el2 in el1.Children)
							foreach (PatternInstanceElement el3 in el2.Children)
								return true;

							return false;
					}
					else
					{
						return m_Elem.Children.Count > 0;
					}
				}
			}

			public void OnMouseEnter() { }
			public void OnMouseLeave() { }
			public void OnSelect()
			{
				m_Panel.SelectedElement = m_Elem;
			}

			#region IOutlinerItem_Check Members

			public bool HasCheck
			{
				get { return LayoutReferenceHelper.InsideCanvas(m_Elem); }
			}

			/// <summary>
			/// Checked mirrors the parent's DesignerVisible flag inverted. Without a parent it
			/// reads false and setting it does nothing. Setting it rebuilds the controls.
			/// </summary>
			public bool Checked
			{
				get { return m_Elem.Parent != null && !m_Elem.Parent.Attributes.GetPropertyValue<bool>("DesignerVisible"); }
				set
				{
					if (m_Elem.Parent != null)
					{
						m_Elem.Parent.Attributes.SetPropertyValue("DesignerVisible", !value);
						m_Panel.UpdateControl();
					}
				}
			}

			public event EventHandler CheckedChanged;

			private void OnCheckedChanged()
			{
				if (CheckedChanged != null)
					CheckedChanged(this, EventArgs.Empty);
			}

			#endregion

			#region IOutlinerItem_ContextMenu Members

			/// <summary>
			/// Opens the same layout context menu as the designer, with the element's control
			/// selected.
			/// </summary>
			public void ShowContextMenu(System.Drawing.Point pt)
			{
				m_Panel.ShowContextMenu(m_Elem, pt);
			}

			#endregion
		}

		/// <summary>
		/// Breadcrumb node for the tag navigator. It opens menus and draws hot-tracking through the
		/// panel.
		/// </summary>
		private class TagNavigatorElement : TagNavigator.IElement
		{
			LayoutMainPanel m_Panel;
			PatternInstanceElement m_Element;
			TagNavigator.IElement m_Parent;

			public TagNavigatorElement(LayoutMainPanel panel, PatternInstanceElement element)
			{
				m_Panel = panel;
				m_Element = element;
			}

			public PatternInstanceElement Element
			{
				get { return m_Element; }
			}

			/// <summary>
			/// Wrapper element types that are skipped when walking up to a visible breadcrumb
			/// parent.
			/// </summary>
			static bool IsInternal(PatternInstanceElement element)
			{
				return
					element.Type == "LayoutTableRow" ||
					element.Type == "LayoutTableCell" ||
					element.Type == "LayoutTabItem" ||
					element.Type == "LayoutSectionItem";
			}

			/// <summary>
			/// Walks up past the internal wrapper elements and stops at the "Layout" root, which
			/// has no node. A found parent is cached; a null result is recomputed on the next
			/// access.
			/// </summary>
			public TagNavigator.IElement Parent
			{
				get
				{
					if (m_Parent == null)
					{
						PatternInstanceElement parent = m_Element.Parent;
						while (parent != null && IsInternal(parent))
							parent = parent.Parent;

						if (parent != null && parent.Type != "Layout")
							m_Parent = new TagNavigatorElement(m_Panel, parent);
					}

					return m_Parent;
				}
			}

			public System.Drawing.Image Image
			{
				get { return LayoutReferenceHelper.GetElementImage(m_Element); }
			}

			public string DisplayName
			{
				get { return LayoutReferenceHelper.GetElementText(m_Element); }
			}

			public void ShowContextMenu(System.Drawing.Point pt)
			{
				m_Panel.ShowContextMenu(m_Element, pt);
			}

			public void ShowHotTracked()
			{
				m_Panel.ShowHotTracked(m_Element);
			}

			public void HideHotTracked()
			{
				m_Panel.HideHotTracked(m_Element);
			}
		}
		#endregion

		/// <summary>
		/// Selects the nearest ancestor that is a layout container. It does nothing if the walk
		/// reaches null or the root component first. It shows the parent's tip without making it
		/// current, then makes the child current when no tip was current.
		/// </summary>
		public void SelectParent(Control c)
		{
			if (c == null)
			{
				return;
			}
			Control p = c.Parent;

			while (!(p is ILayoutContainer))
			{
				if (p == null || p == m_Context.Host.RootComponent)
				{
					return; // no parent container to select
				}
				p = p.Parent;
			}

			ISelectionService selectionService = m_Context.Get<ISelectionService>();
			if (selectionService != null)
			{
				selectionService.SetSelectedComponents(new object[] { p });

				UpdateSelection();

				ShowToolTip(p, false);
				if (m_ToolTipCurrentControl == null)
				{
					m_ToolTipCurrentControl = c;
				}
			}
		}

		/// <summary>
		/// Opens a context menu only for controls whose Tag is an element.
		/// </summary>
		public void ShowContextMenu(Control c, Point pt)
		{
			PatternInstanceElement elem = c.Tag as PatternInstanceElement;

			if (elem != null)
				ShowContextMenu(c, elem, pt);
		}

		/// <summary>
		/// Order matters: the context loads the element first, the canvas then builds controls from
		/// it, and the designer events are subscribed only after that. The KB subscription is
		/// removed in Dispose.
		/// </summary>
		public void Load(PatternInstanceElement elem, IPatternElementFactory factory)
		{
			m_Context.Load(elem, factory);
			LoadAndCreateCanvas(elem.Caption, elem, factory);
			SuscribeToEvents();
			OnFocusChanged(this);
			elem.Instance.KB.Properties.PropertyValueChanged += KB_PropertyValueChanged;
		}

		/// <summary>
		/// Must be paired with OnEndLoading; the two together hold the counter raised during
		/// loading.
		/// </summary>
		public void OnStartLoading()
		{
			m_Context.IgnoreChanges++;
		}

		public void OnEndLoading()
		{
			m_Context.IgnoreChanges--;
		}

		/// <summary>
		/// A change of IDE language rebuilds the controls so their texts are refreshed.
		/// </summary>
		void KB_PropertyValueChanged(object sender, Common.Properties.PropertyValueChangedArgs e)
		{
			if (e.Name == "IDELanguage")
			{
				UpdateControl();
			}
		}

		/// <summary>
		/// Builds the design surface and wraps it with the tag navigator and, for layouts that have
		/// a parent element, the action bar. All of this runs under IgnoreChanges.
		/// </summary>
		void LoadAndCreateCanvas(string layoutName, PatternInstanceElement layoutRoot, IPatternElementFactory factory)
		{
			m_Context.IgnoreChanges++;

			try
			{
				m_Loader = new LayoutDesignerLoader(layoutRoot, factory, layoutName);
				try
				{
					// Load errors are only traced; setup goes on with whatever controls were
					// created.
					m_Context.Surface.BeginLoad(m_Loader);
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.TraceError(ex.Message);
				}
				// EnsureInsertPointAll only queues containers; calling the idle handler directly
				// processes that queue now, before painting stops.
				EnsureInsertPointAll();
				Application_Idle_EnsureInsertPoint(this, EventArgs.Empty);
				Utils.StopPainting(this);

				Control innerControl = (Control)m_Context.Surface.View;
				innerControl.Dock = DockStyle.Fill;
				this.Controls.Add(innerControl);
				// Keeps the view at index 0, which Initialize_DragDropAutoScroll and OnMouseWheel
				// read.
				this.Controls.SetChildIndex(innerControl, 0);

				this.RootForm.ContextMenu += OnContextMenu;
				this.RootForm.MouseMove += OnMouseMove;
				this.RootForm.MouseLeave += OnMouseLeave;
				this.RootForm.MouseUp += OnMouseUp;
				this.RootForm.DoubleClick += OnDoubleClick;
				this.RootForm.TabSelectionChanged += new EventHandler(RootForm_TabSelectionChanged);

				m_TagNavigator = new TagNavigator();
				m_TagNavigator.Dock = DockStyle.Top;
				m_TagNavigator.SelectionChange += TagNavigator_SelectionChange;
				this.Controls.Add(m_TagNavigator);


				if (layoutRoot.Parent != null)
				{
					m_ActionBar = new ActionBar(m_Context.Site, layoutRoot, factory, m_Context.Configuration.HasApplicationBar);
					m_ActionBar.Dock = DockStyle.Top;
					RegisterInnerEditor(m_ActionBar);
					this.Controls.Add(m_ActionBar);
				}

				Initialize_DragDropAutoScroll();
				Utils.ContinuePainting(this);
			}
			finally
			{
				m_Context.IgnoreChanges--;
			}

			// Runs after the counter is lowered, so the resulting selection change is processed.
			this.Select((Control)m_Loader.MainTable);
		}

		/// <summary>
		/// The flag keeps UpdateSelection from rebuilding the navigator that raised this event.
		/// </summary>
		void TagNavigator_SelectionChange(object sender, EventArgs e)
		{
			TagNavigatorElement elm = m_TagNavigator.SelectedElement as TagNavigatorElement;
			if (elm != null)
			{
				m_TagNavigatorIgnoreUpdate = true;
				SelectedElement = elm.Element;
				m_TagNavigatorIgnoreUpdate = false;
			}
		}

		bool m_TagNavigatorIgnoreUpdate = false;

		/// <summary>
		/// Null when the host's root component is not a RootForm.
		/// </summary>
		public RootForm RootForm
		{
			get { return m_Context.Host.RootComponent as RootForm; }
		}

		/// <summary>
		/// Hit-tests down from the main table at the click point. It records the deepest control
		/// tagged with an element and the deepest table-like container, then opens the menu for the
		/// cell of that table under the click.
		/// </summary>
		void OnContextMenu(object sender, MouseEventArgs e)
		{
			ILayoutItemContainer tableControl = m_Loader.MainTable;

			Control wc = m_Loader.MainTable as Control;
			PatternInstanceElement clickElement = null;
			while (wc != null)
			{
				PatternInstanceElement wce = wc.Tag as Jalnora.Packages.Patterns.Objects.PatternInstanceElement;
				if (wce != null)
					clickElement = wce;
				Point pt = wc.PointToClient(e.Location);
				// Layered containers report their current child at the point; other controls skip
				// invisible children.
				if (wc is ILayoutLayeredContainer)
					wc = ((ILayoutLayeredContainer)wc).GetCurrentChildAtPoint(pt);
				else
					wc = wc.GetChildAtPoint(pt, GetChildAtPointSkip.Invisible);
				CastTable(wc, ref tableControl);
			}

			Point tablePoint = tableControl.PointToClient(e.Location);

			TableLayoutPanelCellPosition clickPosition = tableControl.GetCellPositionAtPoint(tablePoint);

			Control clickControl = GetControlAt(e.Location) ?? m_Loader.MainTable as Control;

			ShowContextMenu(clickControl, e.Location, clickElement, tableControl, clickPosition);
		}

		/// <summary>
		/// Stores the clicked table, element and cell in the context for the menu commands, focuses
		/// the table, and selects the control before opening the menu.
		/// </summary>
		private void ShowContextMenu(Control layoutControl, Point pt, PatternInstanceElement elem, ILayoutItemContainer tableControl, TableLayoutPanelCellPosition pos)
		{
			m_Context.ClickTable = tableControl.Element;
			m_Context.ClickElement = elem;
			m_Context.ClickPosition = pos;
			tableControl.Focus();

			TriggerEditorFocusChanged();
			if (layoutControl != null)
				Select(layoutControl);
			UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_LayoutContext", pt, elem);
		}

		internal void ShowContextMenu(PatternInstanceElement elem, Point pt)
		{
			Control layoutControl = GetControlWithElement(elem);
			ShowContextMenu(layoutControl, elem, pt);
		}

		/// <summary>
		/// Resolves a control to the container that holds cells. A table counts as itself, a table
		/// container counts as its main table, and any item container counts as itself, in that
		/// order of precedence. tableControl is left unchanged when none applies.
		/// </summary>
		private bool CastTable(Control c, ref ILayoutItemContainer tableControl)
		{
			if (c is ILayoutTable)
			{
				tableControl = (ILayoutTable)c;
				return true;
			}
			if (c is ILayoutTableContainer)
			{
				tableControl = ((ILayoutTableContainer)c).MainTable;
				return true;
			}
			if (c is ILayoutItemContainer)
			{
				tableControl = (ILayoutItemContainer)c;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the nearest table-like container at or above the control, falling back to the main
		/// table, and opens the menu at the control's cell in it.
		/// </summary>
		private void ShowContextMenu(Control layoutControl, PatternInstanceElement elem, Point pt)
		{
			ILayoutItemContainer tableControl = m_Loader.MainTable;
			for (Control c = layoutControl; c != null; c = c.Parent)
			{
				if (CastTable(c, ref tableControl))
					break;
			}
			ShowContextMenu(layoutControl, pt, elem, tableControl, tableControl.CellPosition(layoutControl));
		}

		/// <summary>
		/// Sets a resize cursor near a grid's right edge and drives hover tool tips. Moving onto a
		/// new control restarts the delay timer, unless a tip is already current, in which case it
		/// shows at once.
		/// </summary>
		void OnMouseMove(object sender, MouseEventArgs e)
		{
			Control control = GetControlAt(e.Location);

			// Move de resize cursor
			if (control is Grid)
			{
				Grid grid = control as Grid;
				Point location =  grid.PointToClient(e.Location);

				// Within 15 pixels of the grid's right edge the cursor becomes an arrow.
				if (location.X > grid.Width - 15)
					Cursor.Current = System.Windows.Forms.Cursors.Arrow;
				else
					Cursor.Current = System.Windows.Forms.Cursors.Default;
			}

			// With hot tracking off, a move acts as a leave, hiding tips and stopping timers.
			if (!m_Context.HotTrackActive)
			{
				OnMouseLeave(sender, e);
				return;
			}

			if (m_ToolTipTimer == null)
			{
				m_ToolTipTimer = new Timer();
				m_ToolTipTimer.Tick += new EventHandler(ToolTipTimer_Tick);
			}

			int firstDelay = SHOW_DELAY_FIRST;

			// A pending show for the same control keeps its timer running. A running timer with no
			// target is the cool-off after a hide, so the new target gets the short delay.
			if (m_ToolTipTimer.Enabled)
			{
				if (m_ToolTipTimer.Tag == control)
				{
					return; // Don't change target !!!!!
				}
				m_ToolTipTimer.Stop();
				if (m_ToolTipTimer.Tag == null)
				{
					firstDelay = SHOW_DELAY_NEXT;
				}
			}

			if (m_ToolTipCurrentControl == null)
			{
				if (control != null)
				{
					m_ToolTipTimer.Tag = control;
					m_ToolTipTimer.Interval = firstDelay;
					m_ToolTipTimer.Start();
				}
			}
			else
			{
				ShowToolTip(control, true);
			}
		}

		/// <summary>
		/// Hides any tip and cancels a pending show. A running cool-off, whose Tag is null, keeps
		/// running. Both parent-hint timers are stopped.
		/// </summary>
		void OnMouseLeave(object sender, EventArgs e)
		{
			HideToolTip();
			if (m_ToolTipTimer != null && m_ToolTipTimer.Enabled && m_ToolTipTimer.Tag != null)
			{
				m_ToolTipTimer.Tag = null;
				m_ToolTipTimer.Stop();
			}
			if (m_ToolTipParentAfterControlNameTimer != null && m_ToolTipParentAfterControlNameTimer.Enabled)
			{
				m_ToolTipParentAfterControlNameTimer.Stop();
			}
			if (m_ToolTipParentOnMultipleClickTime != null && m_ToolTipParentOnMultipleClickTime.Enabled)
			{
				m_ToolTipParentOnMultipleClickTime.Stop();
			}
		}

		/// <summary>
		/// Counts left clicks for the parent hint. Clicks must come within 2000 ms of the first and
		/// within 20 pixels of it (squared distance under 400). The third such click shows the hint
		/// below the cursor.
		/// </summary>
		void OnMouseUp(object sender, MouseEventArgs e)
		{
			// After double clicking
			if (m_IgnoreMouseUp)
			{
				m_IgnoreMouseUp = false;
				return;
			}

			if (e.Button == MouseButtons.Left)
			{
				// ToolTipParent
				if (m_ToolTipParentOnMultipleClickTime == null)
				{
					m_ToolTipParentOnMultipleClickTime = new Timer();
					m_ToolTipParentOnMultipleClickTime.Tick += new EventHandler(ToolTipParentOnMultipleClickTime_Tick);
				}
				// The window is not extended by later clicks; its timer only stops at the tick.
				if (m_ToolTipParentOnMultipleClickTime.Enabled && SquareDistance(m_ParentOnMultipleClickPosition, Cursor.Position) < 400)
				{
					m_ParentOnMultipleClickCount++;
					if (m_ParentOnMultipleClickCount == 3)
					{
						Point ptScreen = Cursor.Position;
						ptScreen.Offset(0, Cursor.Current.Size.Height / 2);

						_ShowToolTip(ptScreen, UIServices.Environment.MainWindow, Jalnora.Patterns.WorkWithDevices.Resources.Strings.SelectParentTooltip, TOOLTIP_PARENT_TIME);
					}
				}
				else
				{
					if (m_ToolTipParentOnMultipleClickTime.Enabled)
					{
						m_ToolTipParentOnMultipleClickTime.Stop();
					}
					m_ParentOnMultipleClickPosition = Cursor.Position;
					m_ParentOnMultipleClickCount = 1;
					m_ToolTipParentOnMultipleClickTime.Interval = TOOLTIP_MULTI_CLICK_TIME;
					m_ToolTipParentOnMultipleClickTime.Start();
				}

				Control c = GetControlAt(e.Location);

				// NamedLayoutMenu
				if (c is Grid)
				{
					Grid grid = c as Grid;
					Point gridpt = grid.PointToClient(e.Location);

					// A click on the grid's arrow rectangle opens the named-layout menu for that
					// grid.
					if (grid.NamedLayoutRectArrow.Contains(gridpt))
						UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_NamedLayoutMenu", e.Location, grid);
				}
			}
		}

		/// <summary>
		/// Squared distance, compared with squared limits to avoid a square root. (0,0)–(12,15)
		/// gives 369 and counts; (0,0)–(20,0) gives 400 and does not.
		/// </summary>
		int SquareDistance(Point pt1, Point pt2)
		{
			int xDif = pt1.X - pt2.X;
			int yDif = pt1.Y - pt2.Y;
			return xDif * xDif + yDif * yDif;
		}

		void ToolTipParentOnMultipleClickTime_Tick(object sender, EventArgs e)
		{
			m_ToolTipParentOnMultipleClickTime.Stop(); // Toogle until next click
		}

		/// <summary>
		/// A double click on a grid's named-layout label cycles to the next sibling table's layout.
		/// On an HtmlBox it opens or creates that box's form. On any other control it goes to the
		/// element's event.
		/// </summary>
		void OnDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Control c = GetControlAt(e.Location);

				if (c is Grid && (c as Grid).MainTable != null)
				{
					Grid grid = c as Grid;
					Point point = grid.PointToClient(e.Location);

					if (grid.NamedLayoutRect.Contains(point))
					{
						UIServices.Menu.CloseContextMenu();
						m_IgnoreMouseUp = true;

						PatternInstanceElement gridElm = grid.Tag as PatternInstanceElement;
						PatternInstanceElement tableElm = grid.MainTable.Element;

						if (gridElm != null && gridElm.Children.Count > 0)
						{
							// Wraps around: with three tables, index 2 + 1 = 3 is not below 3, so
							// the first layout is used.
							int index = tableElm.Index + 1;

							if (index >= tableElm.Parent.Children.Count)
								index = 0;

							grid.SelectedNamedLayout = PatternTableHelper.GetTableGridLayoutName(tableElm.Parent.Children[index]);
							UpdateControl();
						}

						return;
					}
				}

				if (c is HtmlBox)
				{
					IMultiFormEditor multiForm = m_Context.MultiFormEditor;

					PatternInstanceElement elem = c.Tag as PatternInstanceElement;

					if (multiForm != null && elem != null)
					{
						int formId = elem.Attributes.GetPropertyValue<int>("formId");
						// A formId of 0 means no form exists yet. The new form's id is stored on
						// the element so later double clicks reuse it.
						if (formId == 0)
						{
							HtmlBox htmlBox = c as HtmlBox;
							formId = multiForm.CreateForm(htmlBox.Handler);
							elem.Attributes.SetPropertyValue("formId", formId);
						}

						HideToolTip();
						multiForm.Select(formId);
					}
					return;
				}

				if (c != null)
				{
					PatternInstanceElement clickElement = c.Tag as PatternInstanceElement;
					ActionBar.GoToEvent(clickElement, m_Context.Site);
				}
			}
		}

		/// <summary>
		/// Follows the point down from the main table and returns the deepest layout control on the
		/// way, or null if none.
		/// </summary>
		Control GetControlAt(Point pt)
		{
			Control controlAt = null;
			Control wc = m_Loader.MainTable as Control;
			while (wc != null)
			{
				Point tempPt = wc.PointToClient(pt);

				if (wc is ILayoutLayeredContainer)
				{
					wc = ((ILayoutLayeredContainer)wc).GetCurrentChildAtPoint(tempPt);
				}
				else
				{
					wc = wc.GetChildAtPoint(tempPt, GetChildAtPointSkip.Invisible);
				}
				if (wc is ILayoutControl)
				{
					controlAt = wc;
				}
			}
			return controlAt;
		}

		/// <summary>
		/// Does nothing when the control's tip is already current. A null control hides the tip and
		/// starts the cool-off. A control with an element shows its text for 5000 ms and schedules
		/// the parent hint. changeCurrent false shows a tip without tracking it.
		/// </summary>
		void ShowToolTip(Control layoutControl, bool changeCurrent)
		{
			if (layoutControl != m_ToolTipCurrentControl)
			{
				System.Windows.Forms.IWin32Window win = UIServices.Environment.MainWindow;
				m_ToolTip.Hide(win);

				if (changeCurrent)
				{
					m_ToolTipCurrentControl = layoutControl;
				}

				if (m_ToolTipParentAfterControlNameTimer != null && m_ToolTipParentAfterControlNameTimer.Enabled)
				{
					m_ToolTipParentAfterControlNameTimer.Stop();
				}

				if (layoutControl == null)
				{
					OnHideToolTip();
					if (m_ToolTipParentAfterControlNameTimer != null)
					{
						m_ToolTipParentAfterControlNameTimer.Stop();
					}
				}
				else
				{
					PatternInstanceElement elem = layoutControl.Tag as PatternInstanceElement;
					// Disposed controls and controls without an element get no tip.
					if (elem != null && !layoutControl.IsDisposed)
					{
						String text = LayoutReferenceHelper.GetElementText(elem);
						_ShowToolTip(layoutControl, win, text, TOOLTIP_TIME);
						if (m_ToolTipParentAfterControlNameTimer == null)
						{
							m_ToolTipParentAfterControlNameTimer = new Timer();
							m_ToolTipParentAfterControlNameTimer.Tick += new EventHandler(ToolTipParentAfterControlTimer_Tick);
						}
						m_ToolTipParentAfterControlNameTimer.Interval = TOOLTIP_TIME + COOL_OFF_TIME;
						m_ToolTipParentAfterControlNameTimer.Start();

					}
				}
			}
		}

		/// <summary>
		/// Anchors the tip at the control's bottom-left corner in screen coordinates.
		/// </summary>
		void _ShowToolTip(Control layoutControl, System.Windows.Forms.IWin32Window win, String text, int duration)
		{
			Point pt = layoutControl.PointToScreen(new Point(0, layoutControl.Height));
			_ShowToolTip(pt, win, text, duration);
		}

		/// <summary>
		/// Converts the screen point to coordinates relative to the main window by subtracting its
		/// Left and Top. The window must be a Control.
		/// </summary>
		void _ShowToolTip(Point pt, System.Windows.Forms.IWin32Window win, String text, int duration)
		{
			pt.Offset(-((Control)win).Left, -((Control)win).Top);
			m_ToolTip.Show(text, win, pt, duration);
		}

		/// <summary>
		/// The parent hint appears only if the current control is still selected and is not a
		/// direct child of the root component.
		/// </summary>
		void ToolTipParentAfterControlTimer_Tick(object sender, EventArgs e)
		{
			m_ToolTipParentAfterControlNameTimer.Stop();
			if (m_ToolTipCurrentControl != null)
			{
				if (m_Context.GetSelectedControls().Contains(m_ToolTipCurrentControl))
				{
					if (m_ToolTipCurrentControl.Parent != m_Context.Host.RootComponent)
					{
						_ShowToolTip(m_ToolTipCurrentControl, UIServices.Environment.MainWindow, Jalnora.Patterns.WorkWithDevices.Resources.Strings.SelectParentTooltip, TOOLTIP_PARENT_TIME);
					}
				}
			}
		}

		void HideToolTip()
		{
			ShowToolTip(null, true);
		}

		/// <summary>
		/// Starts a 1000 ms cool-off with no target. Until it ticks, OnMouseMove shows the next tip
		/// after only 200 ms.
		/// </summary>
		void OnHideToolTip()
		{
			if (m_ToolTipTimer.Enabled)
			{
				m_ToolTipTimer.Stop();
			}
			m_ToolTipTimer.Tag = null;

			m_ToolTipTimer.Interval = COOL_OFF_TIME;
			m_ToolTipTimer.Start();
		}

		/// <summary>
		/// A tick with a target shows its tip; a tick during cool-off, with no target, just stops
		/// the timer.
		/// </summary>
		void ToolTipTimer_Tick(object sender, EventArgs e)
		{
			m_ToolTipTimer.Stop();
			if (m_ToolTipTimer.Tag != null)
			{
				ShowToolTip(m_ToolTipTimer.Tag as Control, true);
				m_ToolTipTimer.Tag = null;
			}
		}

		/// <summary>
		/// Unsubscribing passes new delegate instances; that works because delegates with the same
		/// target and method compare equal.
		/// </summary>
		void SuscribeToEvents()
		{
			IComponentChangeService changeService = m_Context.Get<IComponentChangeService>();
			if (changeService != null)
			{
				changeService.ComponentAdded += new ComponentEventHandler(componentChange_ComponentAdded);
				changeService.ComponentAdding += new ComponentEventHandler(componentChange_ComponentAdding);
				changeService.ComponentRemoving += new ComponentEventHandler(componentChange_ComponentRemoving);
				changeService.ComponentRemoved += new ComponentEventHandler(componentChange_ComponentRemoved);
				changeService.ComponentChanged += new ComponentChangedEventHandler(componentChange_ComponentChanged);
			}

			ISelectionService selectionService = this.GetService<ISelectionService>();
			if (selectionService != null)
			{
				selectionService.SelectionChanged += new EventHandler(selection_SelectionChanged);
			}
		}

		void UnsuscribeToEvents()
		{
			IComponentChangeService changeService = m_Context.Get<IComponentChangeService>();
			if (changeService != null)
			{
				changeService.ComponentAdded -= new ComponentEventHandler(componentChange_ComponentAdded);
				changeService.ComponentAdding -= new ComponentEventHandler(componentChange_ComponentAdding);
				changeService.ComponentRemoving -= new ComponentEventHandler(componentChange_ComponentRemoving);
				changeService.ComponentRemoved -= new ComponentEventHandler(componentChange_ComponentRemoved);
				changeService.ComponentChanged -= new ComponentChangedEventHandler(componentChange_ComponentChanged);
			}

			ISelectionService selectionService = this.GetService<ISelectionService>();
			if (selectionService != null)
			{
				selectionService.SelectionChanged -= new EventHandler(selection_SelectionChanged);
			}
		}

		/// <summary>
		/// Ignored during the panel's own changes, while a refused add is pending, and for
		/// NewItemBox placeholders. New tables get a ControlAdded hook so tabs can grow to fit
		/// them.
		/// </summary>
		void componentChange_ComponentAdded(object sender, ComponentEventArgs e)
		{
			if (m_Context.IgnoreChanges > 0 || m_CancelAddControl != null || e.Component is NewItemBox)
			{
				return;
			}
			OnModified();

			if (e.Component is ILayoutTable)
			{
				((Control)e.Component).ControlAdded += Table_ControlAdded;
			}
			OnControlAdded();
			RefreshData();
		}

		/// <summary>
		/// Asks a layout control whether it accepts being added to the site object. Accepted
		/// NewItemBox and non-table layout controls are replaced by an element on idle; refused
		/// ones are removed on idle. Either way, queued refresh and insert-point work is dropped.
		/// </summary>
		void componentChange_ComponentAdding(object sender, ComponentEventArgs e)
		{
			if (m_Context.IgnoreChanges > 0)
			{
				return;
			}

			ILayoutControl element = e.Component as ILayoutControl;
			if (element == null || element.OnControlAdding(m_Context.Site.Object))
			{
				m_CancelAddControl = null;
				// Only one control is held for replacement; a second adding before idle overwrites
				// it.
				if (e.Component is NewItemBox || element != null && !(e.Component is ILayoutTable))
				{
					Application.Idle += new EventHandler(Application_Idle_PostAddControl);
					m_PostAddControl = e.Component as Control;
					RemoveRefreshEvents();
				}
			}
			else
			{
				Application.Idle += new EventHandler(Application_Idle_CancelAddControl);
				m_CancelAddControl = e.Component as Control;
				RemoveRefreshEvents();
			}
		}

		/// <summary>
		/// Detaches both idle handlers, empties the insert-point queue and clears reloadPending, so
		/// no refresh runs until something queues one again.
		/// </summary>
		void RemoveRefreshEvents()
		{
			Application.Idle -= new EventHandler(Application_Idle_EnsureInsertPoint);
			Application.Idle -= new EventHandler(Application_Idle_RefreshData);
			m_ToEnsureInsertPoint.Clear();
			reloadPending = false;
		}

		/// <summary>
		/// Removes the held control from its item container and returns the container's element
		/// with the drop position. If the control is not in an item container, it returns null with
		/// a default position.
		/// </summary>
		PatternInstanceElement RemovePostAddControl(out InsertPosition pos)
		{
			ILayoutItemContainer tableControl = m_PostAddControl.Parent as ILayoutItemContainer;

			if (tableControl == null)
			{
				pos = new InsertPosition();
				return null;
			}

			pos = tableControl.GetDropPosition(m_PostAddControl);
			if (pos == null)
			{
				// Without a drop position from the container, the control's cell is used.
				pos = new InsertPosition(tableControl.CellPosition(m_PostAddControl));
			}

			if (pos.Column == -1 && tableControl.Element != null)
			{
				// A column of -1 is replaced with Set(0, child count, None); with four children
				// that gives Set(0, 4, None).
				pos.Set(0, tableControl.Element.Children.Count, InsertOption.None);
			}

			Select((Control)tableControl);
			tableControl.RemoveControl(m_PostAddControl);

			PatternInstanceElement elem = tableControl.Element;
			reloadPending = false;
			return elem;
		}

		/// <summary>
		/// Unsubscribes first so it runs once. It selects the refused control's parent and takes
		/// the control out of it.
		/// </summary>
		void Application_Idle_CancelAddControl(object sender, EventArgs e)
		{
			Application.Idle -= new EventHandler(Application_Idle_CancelAddControl);
			if (m_CancelAddControl != null)
			{
				if (m_CancelAddControl.Parent != null)
				{
					Select(m_CancelAddControl.Parent);
					m_CancelAddControl.Parent.Controls.Remove(m_CancelAddControl);
				}
			}
			m_CancelAddControl = null;
		}

		/// <summary>
		/// Runs once after a control was dropped from the toolbox: the temporary control is taken
		/// out of its table, and the element it stands for is made at the drop position (a new
		/// item box asks its insert command, other layout controls get an element of their cell
		/// child name, initialized by the control); the layout is then rebuilt from the elements.
		/// </summary>
		void Application_Idle_PostAddControl(object sender, EventArgs e)
		{
			// Unsubscribing first makes this a one-shot handler.
			Application.Idle -= new EventHandler(Application_Idle_PostAddControl);
			Control added = m_PostAddControl;
			if (added == null)
				return;

			InsertPosition pos;
			PatternInstanceElement table = RemovePostAddControl(out pos);
			m_PostAddControl = null;
			if (added.Site != null)
			{
				// The temporary control is no user edit.
				m_Context.IgnoreChanges++;
				try
				{
					m_Context.Host.DestroyComponent(added);
				}
				finally
				{
					m_Context.IgnoreChanges--;
				}
			}
			// Null means the control was not inside an item container, so no element is made.
			if (table == null)
				return;

			NewItemBox newItem = added as NewItemBox;
			if (newItem != null)
			{
				DispatchCustomCommand(newItem.InsertCommand, table, pos, newItem.Factory);
				return;
			}

			ILayoutControl layoutControl = added as ILayoutControl;
			if (layoutControl != null && layoutControl.CellChildName != null)
			{
				// Gets a free cell at the drop position and adds the control's element there,
				// letting the control initialize it.
				PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(m_Context.Factory, table, pos);
				m_Context.Factory.AddNewElement(cell, layoutControl.CellChildName, layoutControl.Initialize);
			}
		}

		void componentChange_ComponentRemoving(object sender, ComponentEventArgs e)
		{

		}

		/// <summary>
		/// Raises Modified, queues insert points on the containers above the removed control,
		/// schedules a refresh and raises ControlRemoved.
		/// </summary>
		void componentChange_ComponentRemoved(object sender, ComponentEventArgs e)
		{
			if (m_Context.IgnoreChanges > 0)
			{
				return;
			}
			OnModified();
			EnsureInsertPointUp(e.Component);
			RefreshData();
			OnControlRemoved();
		}

		void componentChange_ComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			if (m_Context.IgnoreChanges > 0 || m_CancelAddControl != null || m_PostAddControl != null)
			{
				return;
			}
			// disableComponentChanged cuts the reaction short: 1 skips all of it, 2 stops after
			// Modified, and 3 stops after queueing insert points.
			if (disableComponentChanged == 1)
			{
				return;
			}
			OnModified();
			if (disableComponentChanged == 2)
			{
				return;
			}
			EnsureInsertPointUp(e.Component);
			if (disableComponentChanged == 3)
			{
				return;
			}
			RefreshData();
		}

		/// <summary>
		/// Drops the queue and re-queues every container under the main table. Nested containers
		/// come before their parents because children are visited first.
		/// </summary>
		void EnsureInsertPointAll()
		{
			if (m_ToEnsureInsertPoint.Count > 0)
			{
				Application.Idle -= new EventHandler(Application_Idle_EnsureInsertPoint);
				m_ToEnsureInsertPoint.Clear();
			}
			if (m_Loader.MainTable != null)
			{
				EnsureInsertPointRecursive((Control)m_Loader.MainTable);
			}
		}

		void EnsureInsertPointRecursive(Control control)
		{
			foreach (Control child in control.Controls)
			{
				EnsureInsertPointRecursive(child);
			}
			ILayoutContainer lay = control as ILayoutContainer;
			if (lay != null)
			{
				EnsureInsertPoint(lay);
			}
		}

		/// <summary>
		/// Queues every container from the component up to and including the main table.
		/// </summary>
		void EnsureInsertPointUp(object component)
		{
			Control control = component as Control;
			while (control != null && control != m_Loader.MainTable.Parent)
			{
				if (control is ILayoutContainer)
				{
					EnsureInsertPoint(control);
				}
				control = control.Parent;
			}
		}

		/// <summary>
		/// Queues the control if it is a container, otherwise its parent. Controls without a parent
		/// are ignored. The idle handler is attached only when the queue goes from empty to
		/// non-empty, and duplicates are skipped.
		/// </summary>
		void EnsureInsertPoint(object component)
		{
			Control control = component as Control;
			if (control != null && control.Parent != null)
			{
				ILayoutContainer layout = control as ILayoutContainer;
				if (layout == null)
				{
					layout = control.Parent as ILayoutContainer;
				}
				if (layout != null)
				{
					if (m_ToEnsureInsertPoint.Count == 0)
					{
						Application.Idle += new EventHandler(Application_Idle_EnsureInsertPoint);
					}
					if (!m_ToEnsureInsertPoint.Contains(layout))
					{
						m_ToEnsureInsertPoint.Add(layout);
					}
				}
			}
		}

		void Application_Idle_EnsureInsertPoint(object sender, EventArgs e)
		{
			Application.Idle -= new EventHandler(Application_Idle_EnsureInsertPoint);
			// Swapping in a new list means containers queued while this runs go to a fresh queue,
			// which attaches the handler again.
			IList<ILayoutContainer> mockEnsure = m_ToEnsureInsertPoint;
			m_ToEnsureInsertPoint = new List<ILayoutContainer>();
			try
			{
				// Insert-point changes raise designer events that the raised counter suppresses.
				m_Context.IgnoreChanges++;
				if (!disableEnsureInsertPoint)
				{
					foreach (ILayoutContainer lay in mockEnsure)
					{
						lay.EnsureInsertPoint();
					}
				}
			}
			finally
			{
				m_Context.IgnoreChanges--;
			}

			// A refresh that was held back by the queue runs now that the queue is empty.
			if (reloadPending)
				Application_Idle_RefreshData(sender, e);

			RestoreSelection();
		}

		void RootForm_TabSelectionChanged(object sender, EventArgs e)
		{
			UpdateSelection();
		}

		/// <summary>
		/// Selection changes made by the panel itself, while the counter is raised, are not
		/// mirrored.
		/// </summary>
		void selection_SelectionChanged(object sender, EventArgs e)
		{
			if (m_Context.IgnoreChanges == 0)
				UpdateSelection();
		}

		/// <summary>
		/// While the host is loading, only attribute controls get spacing applied. Afterwards, a
		/// control added to a table inside a TabPage makes the tab grow to fit the table.
		/// </summary>
		void Table_ControlAdded(object sender, ControlEventArgs e)
		{
			if (m_Context.Host.Loading)
			{
				if (e.Control != null && e.Control is AttributeControl)
				{
					m_Manager.SetSpacing(e.Control as AttributeControl, m_Loader.MainTable);
				}
				return;
			}

			Control control = e.Control;
			if ((control.Parent != null) && (control.Parent.Parent != null) && (control.Parent.Parent is TabPage))
			{
				ResizeTableOnTab(control.Parent as ILayoutTable);
			}
		}

		/// <summary>
		/// Undocks the table to read its own size and grows the tab to fit plus a margin. A
		/// 500-wide table on a 400-wide tab makes the tab 560 wide. Errors are ignored, and the
		/// table is always docked to Fill again.
		/// </summary>
		void ResizeTableOnTab(ILayoutTable table)
		{
			m_Context.IgnoreChanges++;
			table.Dock = DockStyle.None;
			try
			{
				if (table.Width > table.Parent.Parent.Width)
				{
					table.Parent.Parent.Width = table.Width + 60;
				}
				if (table.Height > table.Parent.Parent.Height)
				{
					table.Parent.Parent.Height = table.Height + 30;
				}
			}
			catch { }
			finally
			{
				table.Dock = DockStyle.Fill;
				m_Context.IgnoreChanges--;
			}
		}

		public event EventHandler Modified;


		public event EventHandler ControlAdded;
		public event EventHandler ControlRemoved;
		/// <summary>
		/// Raised with null event arguments.
		/// </summary>
		public void OnModified()
		{
			if (Modified != null)
				Modified(this, null);
		}

		/// <summary>
		/// Not raised while the host is loading.
		/// </summary>
		private void OnControlAdded()
		{
			if ((this.ControlAdded != null) && (!m_Context.Host.Loading))
			{
				this.ControlAdded(this, null);
			}
		}

		private void OnControlRemoved()
		{
			if ((this.ControlRemoved != null) && (!m_Context.Host.Loading))
			{
				this.ControlRemoved(this, null);
			}
		}

		/// <summary>
		/// Coalesces refresh requests: any number of calls before the next idle give one refresh.
		/// </summary>
		void RefreshData()
		{
			if (reloadPending)
				return;

			reloadPending = true;
			Application.Idle += new EventHandler(Application_Idle_RefreshData);
		}

		/// <summary>
		/// Stays attached and returns while insert points are queued, so the refresh always follows
		/// them. It then dispatches LayoutRefreshData with the loader, reloads toolbox categories
		/// if they changed, and re-syncs the selection.
		/// </summary>
		void Application_Idle_RefreshData(object sender, EventArgs e)
		{
			if (m_ToEnsureInsertPoint.Count > 0)
			{
				return; // Delay until inserpoints validated
			}
			Application.Idle -= new EventHandler(Application_Idle_RefreshData);
			if (!reloadPending)
				return;

			reloadPending = false;
			DispatchCustomCommand(PatternCustomCommand.LayoutRefreshData, m_Loader);

			if (UpdateCategories())
				UIServices.Toolbox.ReloadCategories(this);

			selection_SelectionChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Takes focus for this editor and then dispatches the pattern CustomCommand with the
		/// parameters as command data. The counter stays raised so designer events caused by the
		/// command are ignored.
		/// </summary>
		void DispatchCustomCommand(params object[] parameters)
		{
			m_Context.IgnoreChanges++;
			try
			{
				OnTriggerFocus();
				UIServices.CommandDispatcher.Dispatch(m_Context.Site, CommandKeys.Patterns.CustomCommand, new CommandData(parameters));
			}
			finally
			{
				m_Context.IgnoreChanges--;
			}
		}

		/// <summary>
		/// Removing the toolbox service from the host stops the designer from taking toolbox items.
		/// </summary>
		public void Disable()
		{
			m_Context.Host.RemoveService(typeof(IToolboxService));
		}

		void SelectParentControl(object sender, EventArgs args)
		{
			SelectParent(m_Context.GetSelectedControls().FirstOrDefault());
		}

		/// <summary>
		/// Replaces the host's menu command service with one that handles the select-parent key. It
		/// also registers the other designer services this surface uses. It runs in the
		/// constructor, so the context's host must already exist.
		/// </summary>
		void AddServices()
		{
			m_Context.Host.RemoveService(typeof(IMenuCommandService));
			m_MenuService = new MenuCommandService(m_Context.Host);
			m_MenuService.AddCommand(new MenuCommand(SelectParentControl, FormCommands.KeySelectParent));
			AddService(typeof(IMenuCommandService), m_MenuService);
			AddService(typeof(DesignerOptionService), new MyDesignerOptionService());
			AddService(typeof(System.ComponentModel.Design.Serialization.INameCreationService), new NameCreationService());
			AddService(typeof(System.ComponentModel.Design.Serialization.ComponentSerializationService), new System.ComponentModel.Design.Serialization.CodeDomComponentSerializationService(m_Context.Surface));
			AddService(typeof(System.Drawing.Design.IToolboxService), new ToolboxService());
		}

		public T GetService<T>() where T : class
		{
			return m_Context.Get<T>();
		}

		public System.ComponentModel.IComponent CreateControl(System.Type type)
		{
			return m_Context.Host.CreateComponent(type);
		}

		/// <summary>
		/// Does nothing when the context has no host.
		/// </summary>
		public void AddService(System.Type serviceType, object serviceInstance)
		{
			if (m_Context.Host != null)
				m_Context.Host.AddService(serviceType, serviceInstance);
		}

		/// <summary>
		/// Application.Idle is static, so handlers left attached would keep running against a
		/// disposed panel. All four are removed here. The command-set workaround is cleared before
		/// the loader is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if (m_Context.LayoutRoot != null)
					m_Context.LayoutRoot.Instance.KB.Properties.PropertyValueChanged -= KB_PropertyValueChanged;

				SetControlTypeChangedHandlers(null);

				Application.Idle -= new EventHandler(Application_Idle_PostAddControl);
				Application.Idle -= new EventHandler(Application_Idle_CancelAddControl);
				Application.Idle -= new EventHandler(Application_Idle_EnsureInsertPoint);
				Application.Idle -= new EventHandler(Application_Idle_RefreshData);
				if (m_Context.Host != null)
				{
					UnsuscribeToEvents();
				}
				if (m_Loader != null)
				{
					ClearControlCommandSetWorkaround clearcontrolcmd = new ClearControlCommandSetWorkaround(m_Context.Surface);
					clearcontrolcmd.DoClear();

					m_Loader.Dispose();
				}
				Application.RemoveMessageFilter(m_keyHandler);
				m_Loader = null;
				m_Context.Dispose();
				m_TagNavigator.Release();
				m_Manager = null;
				m_MenuService = null;

			}
		}

		#region IEditorWithState Members

		/// <summary>
		/// The getter reads the selected element of the active editor, which is this panel or the
		/// action bar. The setter sends action bar elements to the action bar. For any other
		/// element it first switches enclosing grids to the right named layout, so the element's
		/// control exists, then selects it.
		/// </summary>
		public IPosition CurrentPosition
		{
			get
			{
				IEditorWithState edit = this.ActiveEditor as IEditorWithState;
				if (edit == null)
					return null;
				PatternInstanceElement elem = edit.SelectedElement;
				if (elem == null)
					return null;
				return new LayoutPatternElementPosition(elem);

			}
			set
			{
				IPatternPosition position = value as IPatternPosition;
				if (position != null)
				{
					PatternInstanceElement elem = position.GetElement(m_Context.LayoutRoot.Instance);
					if (m_ActionBar != null && IsActionBarElement(elem))
					{
						m_ActionBar.SelectedElement = elem;
						OnFocusChanged(m_ActionBar);
					}
					else
					{
						SetGridNamedLayoutPosition(elem);
						this.SelectedElement = elem;
						// Property positions also move the property view to the tracked property.
						if (position is IPropertyPosition)
						{
							UIServices.TrackSelection.OnSelectChange(m_Selection.SelectedObject, m_Selection.ObjectsToSave, position);
							UIServices.ToolWindows.FocusToolWindow(ToolWindowsGuid.PropertiesView);
						}
						else
							OnFocusChanged(this);
					}
				}
			}
		}

		/// <summary>
		/// Collects the named-table ancestors and handles them outermost first, so an outer grid
		/// shows its layout before an inner grid's control is looked up. Each switch rebuilds the
		/// controls.
		/// </summary>
		private void SetGridNamedLayoutPosition(PatternInstanceElement elem)
		{
			List<PatternInstanceElement> namedTables = new List<PatternInstanceElement>();

			while (elem != null)
			{
				if (elem.Type == "LayoutNamedTable")
					namedTables.Add(elem);

				elem = elem.Parent;
			}

			namedTables.Reverse();

			foreach (PatternInstanceElement elm in namedTables)
			{
				Grid grid = GetControlWithElement(elm.Parent) as Grid;

				if (grid != null)
				{
					string gridLayoutName = PatternTableHelper.GetTableGridLayoutName(elm);

					if (grid.SelectedNamedLayout != gridLayoutName)
					{
						grid.SelectedNamedLayout = gridLayoutName;
						UpdateControl();
					}
				}
			}
		}

		/// <summary>
		/// Walks up until the "Layout" root, looking for an action bar or action groups ancestor.
		/// </summary>
		private bool IsActionBarElement(PatternInstanceElement elem)
		{
			while (elem != null && elem.Type != "Layout")
			{
				if (elem.Type == "LayoutActionBar" ||
					elem.Type == "LayoutActionGroups")
				{
					return true;
				}
				elem = elem.Parent;
			}
			return false;
		}

		/// <summary>
		/// Sets focus to this panel and raises the editor focus change.
		/// </summary>
		public void OnTriggerFocus()
		{
			OnFocusChanged(this);
			TriggerEditorFocusChanged();
		}
		#endregion

		/// <summary>
		/// When this panel gains focus the action bar loses it. Focus moving anywhere else clears
		/// the designer selection.
		/// </summary>
		protected override void OnFocusChanged(object sender)
		{
			base.OnFocusChanged(sender);

			if (sender == this)
			{
				if (m_ActionBar != null)
					m_ActionBar.DoLostFocus();
			}
			else
				ClearSelection();
		}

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
		void TriggerSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// A TabPage is made the active page of its Tab, and the Tab itself is selected. The
		/// property objects are rebuilt right after.
		/// </summary>
		public void Select(Control control)
		{
			ISelectionService selsvc = this.GetService<ISelectionService>();

			List<Control> l = new List<Control>();
			if (control is TabPage)
			{
				(control.Parent as Tab).SelectedTab = control as TabPage;
				l.Add(control.Parent);
			}
			else
			{
				l.Add(control);
			}

			selsvc.SetSelectedComponents(l);
			UpdateSelection();
		}

		/// <summary>
		/// Empties the designer selection and rebuilds the property objects, leaving them null.
		/// </summary>
		private void ClearSelection()
		{
			ISelectionService selsvc = this.GetService<ISelectionService>();
			if (selsvc != null)
			{
				selsvc.SetSelectedComponents(null, SelectionTypes.Replace);
				UpdateSelection();
			}
		}

		IPatternElementFactory ILayoutRoot.Factory
		{
			get { return m_Context.Factory; }
		}

		Jalnora.Architecture.UI.Framework.Editors.BaseEditor ILayoutRoot.Site
		{
			get { return m_Context.Site; }
		}

		public object Context
		{
			get { return m_Selection.Context; }
		}

		#region IFormEditor_ForKeyHandler Members

		/// <summary>
		/// Read by the FormKeyHandler created in the constructor to route keys to this editor only
		/// while it contains focus.
		/// </summary>
		bool IFormEditor_ForKeyHandler.ContainsFocus
		{
			get { return this.ContainsFocus; }
		}

		IMenuCommandService IFormEditor_ForKeyHandler.MenuService
		{
			get { return this.GetService<IMenuCommandService>(); }
		}

		ISelectionService IFormEditor_ForKeyHandler.SelectionService
		{
			get { return this.GetService<ISelectionService>(); }
		}

		#endregion
	}
}
