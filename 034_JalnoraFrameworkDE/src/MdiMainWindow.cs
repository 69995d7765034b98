/*
 * Main window of a desktop application: a tabbed MDI form with docked and auto-hiding tool
 * windows, toolbars and a status bar, whose layout is saved as XML to the user's application-data
 * folder on closing and restored on start. Tool windows are registered as descriptors keyed by
 * their Guid. Until the workspace is built they are only recorded; RestoreWorkspace or
 * InitializeWorkspace then creates the dock areas and places the visible ones, and after that each
 * addition creates its pane at once. Panes created here take the tool window's Guid string as key,
 * which is how the show, pin, close, rename and icon handlers find them again. The static Start
 * wires services, packages, command routing and menus, registers the first tool windows and
 * restores the workspace before Main runs the message loop, and dialogs and drop-downs shown
 * through this window route key presses to the menu manager's shortcuts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinDock;
using System.Xml;
using Infragistics.Win.UltraWinTabbedMdi;
using Jalnora.FrameworkDE.Controls;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Common.Controls.Basic;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Exceptions;
using System.Text;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Helpers.Interop;
using Infragistics.Win;
using Jalnora.FrameworkDE.Resources;

namespace Jalnora.FrameworkDE
{
  /// <summary>
  /// Summary description for MdiMainWindow.
  /// </summary>
  public class MdiMainWindow : Form, IMemento
  {
	/// <summary>
	/// Win32 message that turns a window's redrawing off (wParam 0) or back on (wParam 1);
	/// StopPainting and ContinuePainting send it to this form's handle.
	/// </summary>
	const Int32 WM_SETREDRAW = 11;

	
	/// <summary>
	/// Designer-created strips, one per side, where the tabs of unpinned (auto-hidden) panes of
	/// dockManager appear, together with the control that hosts a flown-out pane; all of them are
	/// owned by dockManager.
	/// </summary>
	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaLeft;
	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaRight;
	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaTop;
	private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaBottom;
	private Infragistics.Win.UltraWinDock.AutoHideControl _Form1AutoHideControl;
	/// <summary>
	/// Hosts the docked, floating and MDI tool-window panes; its DockAreas are the top-level areas
	/// written to and read back from the workspace XML.
	/// </summary>
	protected DockManager dockManager;
	/// <summary>
	/// Shows MDI child forms as tabs; its TabFromPoint, ActiveTab and tab Close calls drive
	/// middle-click closing, drag-hover activation and CloseCurrentTab.
	/// </summary>
	protected TabbedMdiManager tabbedMdiManager;

    /// <summary>
	/// Required designer variable.
	/// </summary>
		
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Designer-created dock strips for the toolbars on each side of the form, all bound to
	/// toolBarManager.
	/// </summary>
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MdiMainWindow_Toolbars_Dock_Area_Top;
	/// <summary>
	/// Owns the toolbars, including the main menu bar; their position, visibility and per-tool
	/// visibility are saved under the Toolbars node of the workspace.
	/// </summary>
	private ToolBarManager toolBarManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MdiMainWindow_Toolbars_Dock_Area_Bottom;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MdiMainWindow_Toolbars_Dock_Area_Left;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MdiMainWindow_Toolbars_Dock_Area_Right;
	private Jalnora.FrameworkDE.Controls.GxStatusBar gxStatusBar1;

	/// <summary>
	/// False until RestoreWorkspace or InitializeWorkspace finishes; while false, adding or showing
	/// a tool window only updates its descriptor, because the default dock areas may not exist yet.
	/// </summary>
	private bool workspaceInitialized;
	/// <summary>
	/// Built over toolBarManager in the constructor; shortcut keys from dialogs and drop-downs are
	/// resolved through it.
	/// </summary>
	private MenuManager m_Menu;
	/// <summary>
	/// Set while ShortcutManagement_KeyDown is running, so a key event raised again from inside a
	/// menu action is ignored instead of being handled twice.
	/// </summary>
	private bool m_HandlingKeyDownEvent;
	/// <summary>
	/// Dialogs shown through ShowModalDialog, innermost on top; the constructor pushes null as a
	/// permanent bottom element so CurrentModalControl's Peek returns null instead of throwing when
	/// no dialog is open.
	/// </summary>
	private Stack<Control> m_ModalWindows = new Stack<Control>();

	/// <summary>
	/// Hides Form.Menu, so code typed as MdiMainWindow gets the MenuManager while code holding a
	/// plain Form reference still sees the base property.
	/// </summary>
	public new MenuManager Menu
	{
	    get { return m_Menu; }
	}

	public ToolBarManager ToolBarManager
	{
	    get { return toolBarManager; }
	}

	public DockManager DockManager
	{
	    get { return dockManager; }
	}
	
	public MdiMainWindow() : base()
	{
	  // InitializeComponent must come first: the MenuManager, the event hooks and
	  // InitializeMdiTabbedManager below all use the managers it creates.
	  this.InitializeComponent();
	  m_Menu = new MenuManager(this.toolBarManager);
          this.Closing += MdiMainWindow_Closing;

      InitializeMdiTabbedManager();

	  this.dockManager.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(dockManager_AfterPaneButtonClick);

      this.ControlAdded += MdiMainWindow_ControlAdded;
      this.ControlRemoved += MdiMainWindow_ControlRemoved;

      // One shared timer serves drag-hover activation: about 300 ms after the cursor settles on an
      // inactive tab during a drag, that tab is activated.
      dragoverTabTimer = new Timer();
      dragoverTabTimer.Interval = 300;
      dragoverTabTimer.Tick += dragoverTabTimer_Tick;
      
      // Permanent null bottom for the modal stack; ShowModalDialog pushes and pops above it.
      m_ModalWindows.Push(null);
	}

      /// <summary>
      /// Undoes the subscriptions made in MdiMainWindow_ControlAdded when the tabbed MDI manager
      /// removes a tab group control; removing with a new delegate works because delegates compare
      /// equal by target and method.
      /// </summary>
      void MdiMainWindow_ControlRemoved(object sender, ControlEventArgs e)
      {
          if (e.Control is MdiTabGroupControl)
          {
              e.Control.MouseClick -= new MouseEventHandler(MdiTabGroupControl_MouseClick);
              e.Control.DragOver -= new System.Windows.Forms.DragEventHandler(MdiTabGroupControl_DragOver);
          }
      }

      /// <summary>
      /// Tab group controls are created by the tabbed MDI manager as children of this form; each
      /// one is hooked here for middle-click closing, selection tracking and drag-hover activation.
      /// </summary>
      void MdiMainWindow_ControlAdded(object sender, ControlEventArgs e)
      {
          if (e.Control is MdiTabGroupControl)
          {
              e.Control.MouseClick += new MouseEventHandler(MdiTabGroupControl_MouseClick);

              // Without AllowDrop the control raises no DragOver events, so drag-hover activation
              // would never start.
              e.Control.AllowDrop = true;
              e.Control.DragOver += new System.Windows.Forms.DragEventHandler(MdiTabGroupControl_DragOver);
          }
      }


      /// <summary>
      /// One-shot tick: the timer stops itself, then activates the tab only if the cursor is still
      /// over the same tab that DragOver stored in Tag when it started the timer.
      /// </summary>
      private void dragoverTabTimer_Tick(object sender, EventArgs e)
      {
          dragoverTabTimer.Stop();

          // Cursor.Position is already in screen coordinates, which is what TabFromPoint is given
          // throughout this class.
          MdiTab tab = tabbedMdiManager.TabFromPoint(Cursor.Position);
          if (tab != null && tab == dragoverTabTimer.Tag)
              tab.Activate();
      }

      /// <summary>
      /// Tag holds the tab under the cursor during a drag, or null when the cursor is over no tab.
      /// </summary>
      private Timer dragoverTabTimer;

      /// <summary>
      /// Raised repeatedly while something is dragged over a tab group. The timer restarts only
      /// when the tab under the cursor changes, so moving inside one tab doesn't reset it; e.g.
      /// hovering tab B while A is active starts the timer, and staying on B lets the tick activate
      /// it.
      /// </summary>
      private void MdiTabGroupControl_DragOver(object sender, DragEventArgs e)
      {
          Control c = sender as Control;
          if (c == null)
              return;

          // DragEventArgs X and Y are screen coordinates already, unlike the MouseEventArgs
          // location in the click handler, which needs PointToScreen.
          Point screenPoint = new Point(e.X, e.Y);
          MdiTab tab = tabbedMdiManager.TabFromPoint(screenPoint);

          if (tab != dragoverTabTimer.Tag)
          {
              dragoverTabTimer.Stop();

              // Remembers the new tab, null included, so leaving every tab stops the timer and
              // clears the target.
              dragoverTabTimer.Tag = tab;

              if (tab != null)
              {
                  // The active tab needs no activation, so no timer is started for it.
                  if (tabbedMdiManager.ActiveTab != tab)
                      dragoverTabTimer.Start();
              }
          }
      }

      private void MdiTabGroupControl_MouseClick(object sender, MouseEventArgs e)
      {
          Control c = sender as Control;
          if (c == null)
              return;

          // MouseEventArgs locations are relative to the tab group control, so they are converted
          // to screen coordinates before TabFromPoint.
          Point screenPoint = c.PointToScreen(e.Location);
          MdiTab tab = tabbedMdiManager.TabFromPoint(screenPoint);

          if (tab == null)
              return;

          // A middle click closes the tab under the cursor and does nothing else.
          if (e.Button == MouseButtons.Middle)
          {
              tab.Close();
              return;
          }

          // Any other button makes the tab's document object the current selection, passed as both
          // arguments of OnSelectChange, provided the tab's form is a document view that has a
          // document.
          IDocumentView docView = tab.Form as IDocumentView;
          if (docView != null)
          {
              IGxDocument doc = docView.Document;
              if (doc != null)
                  UIServices.TrackSelection.OnSelectChange(doc.Object, doc.Object);
          }
      }

  /// <summary>
  /// The main dock area for each DockedLocation, keyed by that enum value; filled by
  /// InitializeMissingDockingAreas or by LoadPanes from the workspace, and read by GetDefaultArea
  /// when tool windows are placed. A later area for the same location replaces the earlier entry.
  /// </summary>
  private System.Collections.Hashtable m_DefaultDockedAreas = new System.Collections.Hashtable();

      /// <summary>
      /// Runs before the Closing event: base.OnClosing raises it, and its handler writes the
      /// workspace, so the list built here is ready when WritePane decides which MDI panes to save
      /// as visible.
      /// </summary>
      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
          m_OnClosingMDIVisiblePanes = new List<string>();

          // Only the direct children of the default areas are checked; MDI panes inside nested
          // groups are not recorded here.
          foreach (DockAreaPane area in m_DefaultDockedAreas.Values)
          {
              foreach (DockablePaneBase pane in area.Panes)
              {
                  DockableControlPane mdiPane = (pane as DockableControlPane);
                  if (mdiPane != null && mdiPane.IsMdiChild && mdiPane.IsInView)
                      m_OnClosingMDIVisiblePanes.Add(mdiPane.Key);
              } 
          }

          base.OnClosing(e);
      }

      /// <summary>
      /// Null until the form starts closing; WritePane checks for null, so a memento written before
      /// closing uses the pin-based visibility test for every pane.
      /// </summary>
      private List<string> m_OnClosingMDIVisiblePanes;

	#region Docking
	/// <summary>
	/// Reacts only to the Close button of a pane hosting an AbstractToolWindow: the tool window is
	/// told it closed, and when RemoveOnClose is set it is unregistered entirely; otherwise its
	/// descriptor stays, so ShowToolWindow can bring the pane back later.
	/// </summary>
	private void dockManager_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
	{
	    if (e.Button == PaneButton.Close)
	    {
	        GxDockableControlPane pane = e.Pane as GxDockableControlPane;
	        if (pane != null)
	        {
	            AbstractToolWindow toolWindow = pane.Control as AbstractToolWindow;
	            if (toolWindow != null)
	            {
	                toolWindow.OnClose();
	                if (toolWindow.RemoveOnClose)
	                    this.OnToolWindowRemoved(toolWindow);
	            }
	        }
	    }
	}
	#endregion

    /// <summary>
    /// Set only for the duration of DropDownControl, and null otherwise.
    /// </summary>
    private Control m_CurrentDropDownControl;
    protected Control CurrentDropDownControl
    {
        get
        {
            return m_CurrentDropDownControl;
        }
    }

      /// <summary>
      /// Calls nest: only the first of several StopPainting calls suspends redrawing, and each call
      /// must be matched by one ContinuePainting.
      /// </summary>
      public void StopPainting()
      {
          cantStops++;

          if (cantStops == 1)
              NativeMethods.SendMessage(Handle, WM_SETREDRAW, 0, 0);
      }

      /// <summary>
      /// Redrawing resumes only when the count returns to zero; e.g. Stop, Stop, Continue leaves
      /// the count at 1 and the form frozen, and the second Continue sends the message, invalidates
      /// the form with its children and updates it so the skipped paints happen at once.
      /// </summary>
      public void ContinuePainting()
      {
          cantStops--;

          if (cantStops == 0)
          {
              NativeMethods.SendMessage(Handle, WM_SETREDRAW, 1, 0);
              this.Invalidate(true);
              this.Update();
          }
      }

      /// <summary>
      /// The running main window, assigned in Start; static so other code can reach it without a
      /// reference.
      /// </summary>
      static MdiMainWindow g_Environment;
      public static MdiMainWindow Environment
      {
          get { return g_Environment; }
          set { g_Environment = value; }
      }

      /// <summary>
      /// Number of StopPainting calls not yet matched by ContinuePainting.
      /// </summary>
      private int cantStops;

      /// <summary>
      /// Used for a fresh workspace: builds the four default areas and places every registered tool
      /// window marked visible.
      /// </summary>
      public void InitializeDockingAreas()
      {
          InitializeMissingDockingAreas(true);
      }

      // Inicializo los DockareaPane que falten, en la configuracion actual. Esto es util
      // por ejemplo cuando se quiere cargar el workspace y se encuentra alguna pane que no
      // esta inicializada.
      private void InitializeMissingDockingAreas(bool addDefaultToolwindows)
      {
          // Each side is created only when no area for that location is known yet, so after a
          // workspace load only the sides missing from the file are added; the left, bottom and
          // right areas show their panes as tab groups.
          DockAreaPane leftArea = GetDefaultArea(DockedLocation.DockedLeft);
          if (leftArea == null)
          {
              leftArea = new DockAreaPane(DockedLocation.DockedLeft, "LeftArea");
              leftArea.ChildPaneStyle = ChildPaneStyle.TabGroup;
              m_DefaultDockedAreas[DockedLocation.DockedLeft] = leftArea;
              this.dockManager.DockAreas.Add(leftArea);
          }

          DockAreaPane bottomArea = GetDefaultArea(DockedLocation.DockedBottom);
          if (bottomArea == null)
          {
              bottomArea = new DockAreaPane(DockedLocation.DockedBottom, "BottomArea");
              bottomArea.ChildPaneStyle = ChildPaneStyle.TabGroup;
              m_DefaultDockedAreas[DockedLocation.DockedBottom] = bottomArea;
              this.dockManager.DockAreas.Add(bottomArea);
          }

          DockAreaPane rightArea = GetDefaultArea(DockedLocation.DockedRight);
          if (rightArea == null)
          {
              rightArea = new DockAreaPane(DockedLocation.DockedRight, "RightArea");
              rightArea.ChildPaneStyle = ChildPaneStyle.TabGroup;
              m_DefaultDockedAreas[DockedLocation.DockedRight] = rightArea;
              this.dockManager.DockAreas.Add(rightArea);
          }
          
          // The top area is also where MDI tool windows are placed; it keeps the default child
          // pane style.
          DockAreaPane topArea = GetDefaultArea(DockedLocation.DockedTop);
          if (topArea == null)
          {
              // Adding the area can change the window state, so it is saved first and put back
              // afterwards, as LoadPanes does for the loaded areas.
              FormWindowState state = this.WindowState;

              topArea = new DockAreaPane(DockedLocation.DockedTop, "TopArea");
              m_DefaultDockedAreas[DockedLocation.DockedTop] = topArea;
              this.dockManager.DockAreas.Add(topArea);

              if (state != this.WindowState)
                  this.WindowState = state;
          }

          // With the flag set, each registered descriptor marked Visible gets a pane in its
          // default area, and MDI ones are flagged as MDI children; RestoreWorkspace passes false
          // because the loaded layout has already placed its panes.
          if (addDefaultToolwindows)
          {
              foreach (ToolWindowDescriptor desc in toolWindows.Values)
              {
                  if (desc.Visible)
                  {
                      DockableControlPane pane = this.AddPane(desc.Window, desc.Location);
                      if (desc.Location == MdiMainWindow.ToolDockedLocation.MDI)
                          pane.IsMdiChild = true;
                  }
              }
          }
      }

      /// <summary>
      /// Returns null when no area for the location has been created, since the Hashtable indexer
      /// yields null for a missing key.
      /// </summary>
      private DockAreaPane GetDefaultArea(DockedLocation location)
      {
          return m_DefaultDockedAreas[location] as DockAreaPane;
      }

      /// <summary>
      /// Keeps a pane's caption and image in step with its tool window; a tool window that does not
      /// implement IToolChange arrives as null and is ignored.
      /// </summary>
      private void SubscribeToolChange(IToolChange toolchange)
      {
          if (toolchange != null)
          {
              toolchange.ToolNameChanged += new ToolNameChangeHandler(MdiMainWindow_ToolNameChanged);
              toolchange.IconChanged += new IconChangeHandler(MdiMainWindow_IconChanged);
          }
      }

      /// <summary>
      /// Mirror of SubscribeToolChange, called when a pane can't be added and when a tool window is
      /// removed.
      /// </summary>
      private void UnsubscribeToolChange(IToolChange toolchange)
      {
          if (toolchange != null)
          {
              toolchange.ToolNameChanged -= new ToolNameChangeHandler(MdiMainWindow_ToolNameChanged);
              toolchange.IconChanged -= new IconChangeHandler(MdiMainWindow_IconChanged);
          }
      }

      /// <summary>
      /// Agrega una toolwindow en el DockableGroupPane indicado.
      /// </summary>
      /// <param name="toolWindow">Toolwindow a agregar</param>
      /// <param name="dockableGroupPane">DockableGroupPane en el que se quiere agregar</param>
      /// <returns></returns>
      private DockableControlPane AddPane(IToolWindow toolWindow, DockableGroupPane dockableGroupPane, bool mdi)
      {
          // Returns null when either argument is null, which includes the case where
          // GetDefaultArea found no area for the location.
          if (toolWindow != null && dockableGroupPane != null)
          {
              DockableControlPane pane = MdiMainWindow.CreatePane(toolWindow);
              this.SubscribeToolChange(toolWindow as IToolChange);
              // Non-MDI panes take their size from the tool window's control, start unpinned
              // (auto-hidden) and fly out at that same size; MDI panes keep the sizes CreatePane
              // gives them.
              if (!mdi)
              {
                  pane.Size = (toolWindow.Control).Size;
                  DockAreaPane dockAreaPane = dockableGroupPane as DockAreaPane;
                  if (dockAreaPane != null) // Ajusta el tamaño del área del dockablegrouppane contenedor al nuevo pane insertado.
                  {
                      Size paneSize = pane.Size;

                      // The area is set to the pane's full size when either dimension is larger: a
                      // 300x200 pane in a 250x400 area makes the area 300x200, so its height
                      // shrinks as well.
                      if (paneSize.Width > dockAreaPane.Size.Width || paneSize.Height > dockAreaPane.Size.Height)
                          dockAreaPane.Size = new Size(pane.Size.Width, pane.Size.Height);
                  }

                  pane.FlyoutSize = (toolWindow.Control).Size;
                  pane.Pinned = false;
              }

              // If the group rejects the pane, the change subscriptions are undone and the error
              // is logged, but the pane is still returned to the caller without a parent group.
              try
              {
                  dockableGroupPane.Panes.Add(pane);
              }
              catch (Exception e)
              {
                  this.UnsubscribeToolChange(toolWindow as IToolChange);
                  ExceptionManager.LogException(e);
              }

              return pane;
          }

          return null;
      }

      /// <summary>
      /// Maps a tool-window location to its default area: Navigator has no dock pane and gives
      /// null, and MDI panes are kept in the top area and flagged as MDI children by the callers.
      /// </summary>
      private DockableControlPane AddPane(IToolWindow toolWindow, ToolDockedLocation dockedLocation)
      {
          if (dockedLocation == ToolDockedLocation.Navigator)
              return null;

          ToolDockedLocation location = dockedLocation == ToolDockedLocation.MDI ? ToolDockedLocation.DockedTop : dockedLocation;


          // The cast keeps the numeric value, so each ToolDockedLocation number must match the
          // DockedLocation member it stands for.
          DockAreaPane area = this.GetDefaultArea((DockedLocation)location);
          return this.AddPane(toolWindow, area, dockedLocation == ToolDockedLocation.MDI);
      }

      /// <summary>
      /// Pane keys are the tool window's Guid string, set in CreatePane, so PaneFromKey finds the
      /// pane to retitle; a tool window without a pane is ignored.
      /// </summary>
      private void MdiMainWindow_ToolNameChanged(object sender, string oldName)
      {
          IToolWindow toolWindow = sender as IToolWindow;
          if (toolWindow != null)
          {
              DockableControlPane pane = this.dockManager.PaneFromKey(toolWindow.Id.ToString()) as DockableControlPane;
              if (pane != null)
                  pane.Text = toolWindow.ToolName;
          }
      }
      
      /// <summary>
      /// Same lookup as the name handler; a tool window whose icon became null leaves its pane
      /// without an image.
      /// </summary>
      private void MdiMainWindow_IconChanged(object sender, Icon oldIcon)
      {
          IToolWindow toolWindow = sender as IToolWindow;
          if (toolWindow != null)
          {
              DockableControlPane pane = this.dockManager.PaneFromKey(toolWindow.Id.ToString()) as DockableControlPane;
              if (pane != null)
                  (pane.Settings.Appearance.Image) = toolWindow.Icon == null ? null : GdiHelper.ToBitmap(toolWindow.Icon);
          }
      }

      /// <summary>
      /// Every registered tool window by Guid, whether or not it has a pane at the moment;
      /// registering the same Guid again replaces the earlier descriptor.
      /// </summary>
      private Dictionary<Guid, ToolWindowDescriptor> toolWindows = new Dictionary<Guid, ToolWindowDescriptor>();

      /// <summary>
      /// The pane's key is the tool window's Guid string, which every PaneFromKey lookup in this
      /// class relies on; the image is set from Bitmap only when the tool window has an Icon.
      /// </summary>
      private static DockableControlPane CreatePane(IToolWindow toolWindow)
      {
          GxDockableControlPane pane = new GxDockableControlPane(toolWindow.Id.ToString(), toolWindow.ToolName, toolWindow.Control);
          if (toolWindow.Icon != null)
          {
              Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
              appearance.Image = toolWindow.Bitmap;
              pane.Settings.Appearance = appearance;
          }

          return pane;
      }

      /// <summary>
      /// Entry point for other classes of the assembly; runs the full unregistration in
      /// OnToolWindowRemoved.
      /// </summary>
      internal void RemoveToolWindow(IToolWindow toolWindow)
      {
          OnToolWindowRemoved(toolWindow);
      }

      public event ToolWindowEventHandler ToolWindowAdded;
      /// <summary>
      /// Navigator windows go to the navigator view and produce no pane; any other location is
      /// resolved to its default area, with MDI mapped to the top one, before registering.
      /// </summary>
      private Infragistics.Win.UltraWinDock.DockableControlPane OnToolWindowAdded(IToolWindow toolWindow, ToolDockedLocation location, bool visible)
      {
          Infragistics.Win.UltraWinDock.DockableControlPane pane = null;
          if (location == ToolDockedLocation.Navigator)
          {
              this.OnSendToNavigator(toolWindow);
          }
          else
          {
              ToolDockedLocation area = (location == ToolDockedLocation.MDI) ? ToolDockedLocation.DockedTop : location;

              DockAreaPane dockedArea = this.GetDefaultArea((DockedLocation)area);
              pane = this.OnToolWindowAdded(toolWindow, location, visible, dockedArea);
          }

          return pane;
      }

      private Infragistics.Win.UltraWinDock.DockableControlPane OnToolWindowAdded(IToolWindow toolWindow, ToolDockedLocation location, bool visible, DockableGroupPane dockableGroupPane)
      {
          Infragistics.Win.UltraWinDock.DockableControlPane pane = null;

          if (location == ToolDockedLocation.Navigator)
          {
              this.OnSendToNavigator(toolWindow);
          }
          else
          {
              // The descriptor is stored first, so the tool window is known even when no pane can
              // be made yet.
              ToolWindowDescriptor descriptor = new ToolWindowDescriptor(toolWindow, location);
              descriptor.Visible = visible;
              toolWindows[toolWindow.Id] = descriptor;
              
              // Before the workspace is built only the descriptor is kept and the result is null;
              // InitializeMissingDockingAreas or TryGetDockablePane creates the pane later.
              if (this.workspaceInitialized)
              {
                  pane = this.AddPane(descriptor.Window, descriptor.Location);
                  if (descriptor.Location == MdiMainWindow.ToolDockedLocation.MDI)
                      pane.IsMdiChild = true;
              }

              // ToolWindowAdded is raised whether or not a pane was created, but not for windows
              // sent to the navigator.
              if (ToolWindowAdded != null)
                  ToolWindowAdded(toolWindow);
          }

          return pane;
      }


      /// <summary>
      /// Moves the tool window hosted in the form's pane to the navigator; false when the form is
      /// null, its control is not an IToolWindow, or it is the navigator view itself.
      /// </summary>
      protected bool OnSendToNavigator(MdiChildForm window)
      {
          if (window == null || !this.OnSendToNavigator(window.Pane.Control as IToolWindow))
              return false;

          return true;
      }

      /// <summary>
      /// The navigator view can't be added to itself, so its Guid is refused. Otherwise the window
      /// is first fully unregistered from docking and then added as a navigator bar.
      /// </summary>
      private bool OnSendToNavigator(IToolWindow toolWindow)
      {
          if (toolWindow == null || toolWindow.Id.Equals(ToolWindowsGuid.NavigatorView))
              return false;

          this.OnToolWindowRemoved(toolWindow);
          UIServices.NavigatorView.AddBar(toolWindow);

          return true;
      }

      public event ToolWindowEventHandler ToolWindowRemoved;
      /// <summary>
      /// Unregisters the descriptor, drops change subscriptions, removes and closes an open pane,
      /// raises ToolWindowRemoved and detaches the control from its parent; an id that was never
      /// registered still goes through the remaining steps.
      /// </summary>
      private void OnToolWindowRemoved(IToolWindow toolWindow)
      {
          if (this.toolWindows.ContainsKey(toolWindow.Id))
              this.toolWindows.Remove(toolWindow.Id);

          this.UnsubscribeToolChange(toolWindow as IToolChange);

          // A pane that is already closed is left as it is.
          DockableControlPane pane = this.dockManager.PaneFromKey(toolWindow.Id.ToString()) as DockableControlPane;
          if (pane != null && !pane.Closed)
          {
              DockAreaPane dockAreaPane = pane.DockAreaPane;
              dockManager.ControlPanes.Remove(pane);
              // Si luego de remover el pane del dockmanager, el areapane queda vacio, lo voy a tener
              // que reinsertar de nuevo en el dockmanager.
              if (!dockManager.DockAreas.Contains(dockAreaPane))
                  dockManager.DockAreas.Add(dockAreaPane);
              // Closed only after its area has been put back, so the dock manager keeps the area
              // for later panes.
              pane.Close(true);
          }

          if (ToolWindowRemoved != null)
              ToolWindowRemoved(toolWindow);

          // Por las dudas me aseguro que el parent quede en null, puede ser que cuando estaba siendo insertada como tab
          // dentro del datkmanager (nested controls) hubo algun error y quedo con un parent, aunque yo no quisiera como 
          // he observado pasando con el StartPage.
          if (toolWindow is Control)
              (toolWindow as Control).Parent = null;
      }

      /// <summary>
      /// Visible registration at the given location; the pane appears now if the workspace is
      /// built, otherwise when it is.
      /// </summary>
      public void AddToolWindow(IToolWindow toolWindow, ToolDockedLocation dockedLocation)
      {
          this.OnToolWindowAdded(toolWindow, dockedLocation, true);
      }
      
      public void AddMdiToolWindow(IToolWindow toolWindow)
      {
          this.OnToolWindowAdded(toolWindow, ToolDockedLocation.MDI, true);
      }

      /// <summary>
      /// Lets an MDI tool window be registered hidden, so a new workspace does not show it until
      /// ShowToolWindow is called.
      /// </summary>
      public void AddMdiToolWindow(IToolWindow toolWindow, bool visible)
      {
          this.OnToolWindowAdded(toolWindow, ToolDockedLocation.MDI, visible);
      }

      /// <summary>
      /// Closes the pane when one exists but keeps the descriptor, unlike RemoveToolWindow; false
      /// when no pane has this key.
      /// </summary>
      public virtual bool CloseToolWindow(Guid toolWindowId)
      {
          DockableControlPane pane = this.dockManager.PaneFromKey(toolWindowId.ToString()) as DockableControlPane;
          if (pane != null)
          {
              pane.Close(true);
              return true;
          }

          return false;
      }

      public virtual bool ShowToolWindow(Guid toolWindowId, bool focus)
      {
          // Si es un Control con otro thread apartado, hago un invoke para evitar el cross-thread 
          // exception. 
          if (UIServices.Environment.InvokeRequired)
          {
              // Runs this same method on the environment's UI thread and returns its result
              // unboxed from Invoke.
              ShowToolWindowDelegate shwToolWindowDelegate = new ShowToolWindowDelegate(this.ShowToolWindow);
              object returnValue = UIServices.Environment.Invoke(shwToolWindowDelegate, new object[] { toolWindowId, focus });
              return (bool)returnValue;
          }

          try
          {
              DockableControlPane pane;
              // True with a null pane means the tool window is registered but the workspace isn't
              // built yet; it is only marked visible and counts as shown.
              if (TryGetDockablePane(toolWindowId, out pane))
              {
                  if (pane == null)
                      return true;
              }

              // Reached with a null pane only when the id is not registered.
              if (pane == null)
                  return false;

              pane.Show();
              // With focus false the pane is shown without being activated.
              if (focus)
                  pane.Activate();
          }
          catch (Exception e)
          {
              // Any failure while finding or showing the pane is logged and reported as false.
              ExceptionManager.LogException(e);
              return false;
          }
          
          return true;
      }

      /// <summary>
      /// Finds the pane by key, or creates it from the registered descriptor when the workspace is
      /// built. Returns false only for an unknown id; true with a null pane means creation was
      /// deferred.
      /// </summary>
      private bool TryGetDockablePane(Guid toolWindowId, out DockableControlPane pane)
      {
          pane = this.dockManager.PaneFromKey(toolWindowId.ToString()) as DockableControlPane;
          if (pane == null)
          {
              ToolWindowDescriptor descriptor;
              if (this.toolWindows.TryGetValue(toolWindowId, out descriptor))
              {
                  // Marking the descriptor visible makes InitializeMissingDockingAreas(true)
                  // create its pane when a fresh workspace is built.
                  if (!this.workspaceInitialized)
                  {
                      descriptor.Visible = true;
                      return true;
                  }

                  // The workspace exists but this tool window has no pane, e.g. after it was left
                  // out of a saved layout, so one is made in its default area.
                  pane = this.AddPane(descriptor.Window, descriptor.Location);
                  if (descriptor.Location == MdiMainWindow.ToolDockedLocation.MDI)
                      pane.IsMdiChild = true;
              }
              else
              {
                  System.Diagnostics.Trace.WriteLine("Failed to load ToolWindow : " + toolWindowId.ToString());
                  return false;
              }
          }

          return true;
      }

      /// <summary>
      /// Same lookup and results as ShowToolWindow; the found pane is shown and pinned only when
      /// pin is true, so passing false does not unpin it.
      /// </summary>
      public virtual bool PinToolWindow(Guid toolWindowId, bool pin)
      {
          // Si es un Control con otro thread apartado, hago un invoke para evitar el cross-thread 
          // exception. 
          if (UIServices.Environment.InvokeRequired)
          {
              object returnValue = UIServices.Environment.Invoke(new PinToolWindowDelegate(this.PinToolWindow), new object[] { toolWindowId, pin });
              return (bool)returnValue;
          }

          try
          {
              DockableControlPane pane;
              if (TryGetDockablePane(toolWindowId, out pane))
              {
                  if (pane == null)
                      return true;
              }

              if (pane == null)
                  return false;

              pane.Show();

              if (pin)
                  pane.Pin();
          }
          catch (Exception e)
          {
              ExceptionManager.LogException(e);
              return false;
          }

          return true;
      }

      /// <summary>
      /// Shows the pane without focusing it; the result is the one ShowToolWindow gives.
      /// </summary>
      public virtual bool HighlightToolWindow(Guid toolWindowId)
      {
          if (UIServices.Environment.InvokeRequired)
          {
              object returnValue = UIServices.Environment.Invoke(new HighlightToolWindowDelegate(this.HighlightToolWindow), new object[] {toolWindowId});
              return (bool)returnValue;
          }

          if (!ShowToolWindow(toolWindowId, false))
              return false;

          return true;
      }

      /// <summary>
      /// Delegate types matching the public methods, so Invoke can call them again on the UI
      /// thread.
      /// </summary>
      private delegate bool PinToolWindowDelegate(Guid toolWindowId, bool pin);
      private delegate bool ShowToolWindowDelegate(Guid toolWindowId, bool focus);
      private delegate bool HighlightToolWindowDelegate(Guid toolWindowId);

      /// <summary>
      /// Searches each default area's direct panes for the key and makes a match the area's
      /// selected tab; panes nested inside a group give false.
      /// </summary>
      public virtual bool SelectToolWindow(Guid toolWindowId)
      {
          // Enum.GetValues walks every DockedLocation value; locations without a default area are
          // skipped through the null check.
          foreach (DockedLocation location in Enum.GetValues(typeof(DockedLocation)))
          {
              DockAreaPane pane = this.GetDefaultArea(location);
              if (pane != null)
              {
                  int index = pane.Panes.IndexOf(toolWindowId.ToString());
                  if (index != -1)
                  {
                      pane.SelectedTabIndex = index;
                      return true;
                  }
              }
          }

          return false;
      }

      /// <summary>
      /// Looks only at registered descriptors, so a window that was removed or moved to the
      /// navigator gives false.
      /// </summary>
      public virtual bool TryGetToolWindow(Guid toolWindowId, out IToolWindow window)
      {
          window = null;

          ToolWindowDescriptor descriptor;
          if (this.toolWindows.TryGetValue(toolWindowId, out descriptor))
              window = descriptor.Window;

          return window != null;
      }

      // Inicializar el tabbedMdiManager
      public void InitializeMdiTabbedManager()
      {
          this.tabbedMdiManager.Enabled = true;
      }

      // centraliza el comportamiento para agregar un form dentro de los mdi
      public void AddWindow(MdiChildWindow window, bool toForeground)
      {
          // When the new window is not to be brought forward, the active child is remembered
          // before Show and activated again afterwards, since showing an MDI child makes it the
          // active one.
          Form currentWindow = toForeground ? null : this.ActiveMdiChild;

          window.MdiParent = this;
          window.Show();

          if (toForeground)
          {
              window.Activate();
              ActivateMdiChild(window);
          }
          else if (currentWindow != null)
          {
              currentWindow.Activate();
              this.ActivateMdiChild(currentWindow);
          }
	}


	// Cierra el tab activo.
	public virtual void CloseCurrentTab()
	{
	    if (tabbedMdiManager.ActiveTab != null)
                tabbedMdiManager.ActiveTab.Close();
	}

    /// <summary>
    /// Null when no MDI tab is active.
    /// </summary>
    protected Form CurrentMdiForm
    {
        get
        {
            if (tabbedMdiManager.ActiveTab == null) 
                return null;

            return tabbedMdiManager.ActiveTab.Form;
        }
    }

    /// <summary>
    /// A status bar that is not a Control is ignored.
    /// </summary>
    public void AddStatusBar(IStatusBar statusBar)
    {
        if (statusBar is Control)
            this.Controls.Add(statusBar as Control);
    }

    public GxStatusBar StatusBar
    {
        get { return this.gxStatusBar1; }
    }

    #region IMemento implementation

      /// <summary>
      /// Writes one MainWindow element whose children are Info, Panes, Toolbars and whatever
      /// WriteExtraInfo adds; SetMemento reads them back by path, so the element names here and
      /// there must stay the same.
      /// </summary>
      public void CreateMemento(XmlTextWriter writer)
      {
          XmlWriterHelper xmlHelper = new XmlWriterHelper(writer);

          // MainWindow
          xmlHelper.BeginNode("MainWindow");
          this.WriteMainInfo(writer);
          this.WritePanes(writer);
          this.WriteToolBars(writer);
          this.WriteExtraInfo(writer);
          // Cierro MainWindow
          xmlHelper.EndNode();
      }

    /// <summary>
    /// Hook for derived windows to add their own elements inside MainWindow; LoadExtraInfo receives
    /// that same element on restore.
    /// </summary>
    protected virtual void WriteExtraInfo(XmlTextWriter writer)
    { }

	private void WriteToolBars(XmlTextWriter writer)
	{
	    XmlWriterHelper xmlHelper = new XmlWriterHelper(writer);

	    // Toolbars
	    xmlHelper.BeginNode("Toolbars");
        xmlHelper.WriteAttribute("LockToolbars", this.toolBarManager.LockToolbars);
	    foreach (UltraToolbar toolbar in this.toolBarManager.Toolbars)
	    {
	        xmlHelper.BeginNode("Toolbar");
	        xmlHelper.WriteAttribute("Visible", toolbar.Visible);
	        xmlHelper.WriteAttribute("Name", toolbar.Key);
	        xmlHelper.WriteAttribute("Row", toolbar.DockedRow);
	        xmlHelper.WriteAttribute("Column", toolbar.DockedColumn);
	        // A floating toolbar saves its location and size and no Position; LoadToolBar reads a
	        // missing Position as floating.
	        if (toolbar.DockedPosition == DockedPosition.Floating)
	        {
	            xmlHelper.WriteAttribute("FloatingLocation", toolbar.FloatingLocation);
	            xmlHelper.WriteAttribute("FloatingSize", toolbar.FloatingSize);
	        }
	        else
	        {
	            xmlHelper.WriteAttribute("Position", (int)toolbar.DockedPosition);
	        }
	        // ItemsConfiguration is opened lazily, only for the first tool whose CustomizedVisible
	        // is not Default, so toolbars with no customised tools get no such element.
	        bool isCustomizedVisible = false;
	        foreach (ToolBase tool in toolbar.Tools)
	        {
	            if (tool.CustomizedVisible != DefaultableBoolean.Default)
	            {
	                if (!isCustomizedVisible)
	                {
	                    isCustomizedVisible = true;
	                    xmlHelper.BeginNode("ItemsConfiguration");
	                }
	                xmlHelper.BeginNode("Item");
	                xmlHelper.WriteAttribute("Key",  tool.Key);
	                // Stored as the literal strings that LoadToolBar compares against "true".
	                xmlHelper.WriteAttribute("Visible", tool.CustomizedVisible == DefaultableBoolean.True ? "true" : "false");
	                xmlHelper.EndNode();
	            }
	        }
	        // Closes ItemsConfiguration only if it was opened, keeping the element nesting
	        // balanced.
	        if (isCustomizedVisible)
	            xmlHelper.EndNode();
	        xmlHelper.EndNode();
	    }
	    xmlHelper.EndNode();
	}

	/// <summary>
	/// Saves state, size and position together; LoadMainInfo restores size and position only for a
	/// window that was not minimized.
	/// </summary>
	private void WriteMainInfo(XmlTextWriter writer)
	{
	    XmlWriterHelper xmlHelper = new XmlWriterHelper(writer);

	    xmlHelper.BeginNode("Info");
	    xmlHelper.WriteAttribute("WindowState", this.WindowState);
	    xmlHelper.WriteAttribute("Size", this.Size);
	    xmlHelper.WriteAttribute("Left", this.Left);
	    xmlHelper.WriteAttribute("Top", this.Top);
	    xmlHelper.EndNode();
    }

    private void LoadMainInfo(XmlNode node)
    {
        XmlDocumentHelper xmlHelper = new XmlDocumentHelper(node);
        if (node == null)
        {
            System.Diagnostics.Trace.WriteLine("Failed to load main info");
            return;
        }

		// The WindowState attribute is required: a missing or unknown value throws, and
		// RestoreWorkspace then discards the whole saved layout.
		this.WindowState = (FormWindowState) Enum.Parse(typeof(FormWindowState), node.Attributes["WindowState"].Value);

		// A window saved minimized comes back in the normal state, and in that case the saved size
		// and position are not applied.
		if (this.WindowState == FormWindowState.Minimized)
			this.WindowState = FormWindowState.Normal;
		else
		{
		    Size size;
		    if (xmlHelper.ReadAttribute("Size", out size))
		        this.Size = size;

            int x;
            if (xmlHelper.ReadAttribute("Left", out x))
                this.Left = x;

            int y;
		    if (xmlHelper.ReadAttribute("Top", out y))
		        this.Top = y;
		}
	}

    /// <summary>
    /// Toolbars in the file that this manager doesn't have are skipped by LoadToolBar; LockToolbars
    /// is applied after the toolbars, and only when it parses as a boolean.
    /// </summary>
    private void LoadToolBars(XmlNode toolbars)
    {
        if (toolbars == null)
            return;

        foreach (XmlNode node in toolbars.SelectNodes("Toolbar"))
            LoadToolBar(node);

        XmlAttribute attrib = toolbars.Attributes["LockToolbars"];
        if (attrib != null)
        {
            bool lockToolBars;
            if (bool.TryParse(attrib.Value, out lockToolBars))
                this.toolBarManager.LockToolbars = lockToolBars;
        }
    }


    private void LoadToolBar(XmlNode toolbarNode)
    {
        XmlDocumentHelper xmlHelper = new XmlDocumentHelper(toolbarNode);

        string name;
        xmlHelper.ReadAttribute("Name", out name);

        // Saved toolbars whose name no longer exists are ignored.
        if (this.toolBarManager.Toolbars.Exists(name))
        {
            UltraToolbar toolBar = this.toolBarManager.Toolbars[name];

            int pos;
            // A Position attribute means docked at that position; its absence is how WriteToolBars
            // marks a floating toolbar, whose location and size are then read.
            if (xmlHelper.ReadAttribute("Position", out pos))
            {
                toolBar.DockedPosition = (DockedPosition) pos;
            }
            else
            {
                toolBar.DockedPosition = DockedPosition.Floating;

                Point floatingLocation;
                if (xmlHelper.ReadAttribute("FloatingLocation", out floatingLocation))
                    toolBar.FloatingLocation = floatingLocation;

                Size floatingSize;
                if (xmlHelper.ReadAttribute("FloatingSize", out floatingSize))
                    toolBar.FloatingSize = floatingSize;
            }

            int row;
            if (xmlHelper.ReadAttribute("Row", out row))
                toolBar.DockedRow = row;

            int column;
            if (xmlHelper.ReadAttribute("Column", out column))
                toolBar.DockedColumn = column;

            // Visible defaults to true when the attribute is missing.
            bool visible = true;
            xmlHelper.ReadAttribute("Visible", ref visible);
            toolBar.Visible = visible;
			
            // Collects saved per-tool visibility: items without a Visible attribute are skipped, a
            // repeated Key makes Add throw, and tools not in the file keep their current
            // CustomizedVisible.
            Dictionary<string, DefaultableBoolean> customizedVisible = new Dictionary<string, DefaultableBoolean>();
            foreach (XmlNode node in xmlHelper.CurrentNode.SelectNodes("ItemsConfiguration/Item"))
            {
                if (node.Attributes["Visible"] != null)
                    customizedVisible.Add(node.Attributes["Key"].Value, node.Attributes["Visible"].Value == "true" ? DefaultableBoolean.True : DefaultableBoolean.False);
            }
            foreach (ToolBase tool in toolBar.Tools)
            {
                if (customizedVisible.ContainsKey(tool.Key))
                    tool.CustomizedVisible = customizedVisible[tool.Key];
            }
        }
    }


    /// <summary>
    /// Writes every top-level dock area with its nested panes; an area without a key gets a new
    /// Guid first, so each Area element has the Key that LoadPanes requires.
    /// </summary>
    private void WritePanes(XmlTextWriter writer)
    {
        XmlWriterHelper xmlHelper = new XmlWriterHelper(writer);

        // Layout
        xmlHelper.BeginNode("Panes");
        foreach (DockAreaPane dockAreaPane in dockManager.DockAreas)
        {
            if (dockAreaPane.Key.Length == 0)
                dockAreaPane.Key = Guid.NewGuid().ToString();

            if (dockAreaPane.Key.Length > 0)
            {
                xmlHelper.BeginNode("Area");
                xmlHelper.WriteAttribute("Key", dockAreaPane.Key);
                xmlHelper.WriteAttribute("PaneStyle", dockAreaPane.ChildPaneStyle);
            
                // Uses the hosting control's client size when the area is on screen, otherwise the
                // area's stored Size.
                if (dockAreaPane.Element != null && dockAreaPane.Element.Control != null)
                    xmlHelper.WriteAttribute("Size", dockAreaPane.Element.Control.ClientSize);
                else
                    xmlHelper.WriteAttribute("Size", dockAreaPane.Size);

                xmlHelper.WriteAttribute("SelectedTabIndex", dockAreaPane.SelectedTabIndex);
                xmlHelper.WriteAttribute("DockedLocation", dockAreaPane.DockedLocation);
                xmlHelper.WriteAttribute("FloatingLocation", dockAreaPane.FloatingLocation);
                            
                if (dockAreaPane.ParentDocked != null)
                    xmlHelper.WriteAttribute("ParentDockedKey", dockAreaPane.ParentDocked.Key);
            
                if (dockAreaPane.ParentFloating != null)
                    xmlHelper.WriteAttribute("ParentFloatingKey", dockAreaPane.ParentFloating.Key);
            
                // Child panes are written recursively, groups containing their own Panes element.
                xmlHelper.BeginNode("Panes");
                foreach (DockablePaneBase pane in dockAreaPane.Panes)
                    WritePane(xmlHelper, pane);
            
                xmlHelper.EndNode();
                xmlHelper.EndNode();
            }
        }
        xmlHelper.EndNode();
    }

    /// <summary>
    /// Dispatches on pane kind; panes that are neither control panes nor group panes are not
    /// written.
    /// </summary>
    private void WritePane(XmlWriterHelper xmlHelper, DockablePaneBase pane)
    {
        DockableControlPane controlPane = pane as DockableControlPane;
        if (controlPane != null)
        {
            WritePane(xmlHelper, controlPane);
        }
        else
        {
            DockableGroupPane groupPane = pane as DockableGroupPane;        
            if (groupPane != null)
                WritePane(xmlHelper, groupPane);
        }    
    }

    private void WritePane(XmlWriterHelper xmlHelper, DockableControlPane pane)
    {
        // Only panes whose control is an IToolWindow are saved; the ToolWindow attribute holds its
        // Guid, which LoadControlPane uses to find or create the window again.
        IToolWindow toolWindow = pane.Control as IToolWindow;
        if (toolWindow != null)
        {
            xmlHelper.BeginNode("Pane");
            xmlHelper.WriteAttribute("Type", "Control");            
            if (string.IsNullOrEmpty(pane.Key))
                pane.Key = Guid.NewGuid().ToString();
            xmlHelper.WriteAttribute("Key", pane.Key);
            xmlHelper.WriteAttribute("Size", pane.Size);
            xmlHelper.WriteAttribute("FlyoutSize", pane.FlyoutSize);
            xmlHelper.WriteAttribute("Pinned", pane.Pinned);
            if (pane.ParentDocked != null) 
                xmlHelper.WriteAttribute("ParentDockedKey", pane.ParentDocked.Key);
            if (pane.ParentFloating != null) 
                xmlHelper.WriteAttribute("ParentFloatingKey", pane.ParentFloating.Key);
            xmlHelper.WriteAttribute("ToolWindow", toolWindow.Id.ToString());
            if (pane.IsMdiChild) 
                xmlHelper.WriteAttribute("IsMdi", "true");

            bool isVisible;
            // An MDI pane recorded by OnClosing counts as visible. Any other pane is briefly
            // pinned so IsVisible is read in the pinned state, and then its previous pin state is
            // restored.
            if (pane.IsMdiChild && m_OnClosingMDIVisiblePanes != null && m_OnClosingMDIVisiblePanes.Contains(pane.Key))
            {
                isVisible = true;
            }
            else
            {
                bool oldPinState = pane.Pinned;
                pane.Pinned = true;
                isVisible = pane.IsVisible;
                pane.Pinned = oldPinState;
            }

            xmlHelper.WriteAttribute("IsVisible", isVisible);

            // A failure in one window's extra info is handled without stopping the layout write,
            // and the ExtraInfo element is still closed.
            IExtraInfoContainer extraInfoContainer = toolWindow as IExtraInfoContainer;
            if (extraInfoContainer != null && extraInfoContainer.HasExtraInfo)
            {
                xmlHelper.BeginNode("ExtraInfo");
                try
                {
                    extraInfoContainer.WriteExtraInfo(xmlHelper.Writer);
                }
                catch (Exception e)
                {
                    ExceptionManager.HandleException(e);
                }
                xmlHelper.EndNode();
            }
            xmlHelper.EndNode();
        }
    }

    /// <summary>
    /// Group panes are written with their style and selected tab, then their children recursively;
    /// an empty key is replaced by a new Guid as for control panes.
    /// </summary>
    private void WritePane(XmlWriterHelper xmlHelper, DockableGroupPane pane)
    {
        xmlHelper.BeginNode("Pane");
        xmlHelper.WriteAttribute("Type", "Group");
        if (string.IsNullOrEmpty(pane.Key))
            pane.Key = Guid.NewGuid().ToString();
        xmlHelper.WriteAttribute("Key", pane.Key);
        xmlHelper.WriteAttribute("Size", pane.Size);
        xmlHelper.WriteAttribute("SelectedTabIndex", pane.SelectedTabIndex);
        xmlHelper.WriteAttribute("PaneStyle", pane.ChildPaneStyle);
        if (pane.ParentDocked != null)
            xmlHelper.WriteAttribute("ParentDockedKey", pane.ParentDocked.Key);
        if (pane.ParentFloating != null)
            xmlHelper.WriteAttribute("ParentFloatingKey", pane.ParentFloating.Key);
        
        xmlHelper.BeginNode("Panes");
        foreach (DockablePaneBase child in pane.Panes)
            this.WritePane(xmlHelper, child);
        xmlHelper.EndNode();
        xmlHelper.EndNode();
    }
    
    /// <summary>
    /// A null memento is only traced. Each section is looked up by absolute path, and a missing
    /// node is passed on as null; LoadExtraInfo receives the MainWindow node itself.
    /// </summary>
    public void SetMemento(XmlDocument memento)
    {
        if (memento == null)
        {
            System.Diagnostics.Trace.WriteLine("Failed to load memento");
            return;
        }

        this.LoadMainInfo(memento.SelectSingleNode("/MainWindow/Info"));
        this.LoadPanes(memento.SelectSingleNode("/MainWindow/Panes"));
        this.LoadToolBars(memento.SelectSingleNode("/MainWindow/Toolbars"));
        this.LoadExtraInfo(memento.SelectSingleNode("/MainWindow"));
    }
    
    /// <summary>
    /// Hook paired with WriteExtraInfo for derived windows.
    /// </summary>
    protected virtual void LoadExtraInfo(XmlNode xmlNode)
    { }

      private void LoadPanes(XmlNode panesNode)
      {
          if (panesNode == null)
          {
              System.Diagnostics.Trace.WriteLine("Failed to load panes");
              return;
          }

          XmlNodeList areas = panesNode.SelectNodes("Area");

          // A file without Area elements is treated as corrupt; the exception reaches
          // RestoreWorkspace, which falls back to a fresh workspace.
          if (areas.Count == 0)
          {
              throw new Exception("Can't find areas in workspace");
          }

          FormWindowState state = this.WindowState;

          // Recorro las areas
          foreach (XmlNode areaNode in areas)
          {
              XmlDocumentHelper xmlHelper = new XmlDocumentHelper(areaNode);

              string key;
              // Areas without a Key are skipped. Each loaded area replaces the default area for
              // its docked location, so tool windows placed later go into the restored areas.
              if (xmlHelper.ReadAttribute("Key", out key))
              {
                  object dockedLocation;
                  xmlHelper.ReadEnumAttribute("DockedLocation", typeof(Infragistics.Win.UltraWinDock.DockedLocation), out dockedLocation);

                  DockAreaPane areaPane = new DockAreaPane((DockedLocation) dockedLocation, key);
                  m_DefaultDockedAreas[dockedLocation] = areaPane;

                  Point floatingLocation;
                  if (xmlHelper.ReadAttribute("FloatingLocation", out floatingLocation))
                      areaPane.FloatingLocation = floatingLocation;

                  object paneStyle;
                  xmlHelper.ReadEnumAttribute("PaneStyle", typeof(ChildPaneStyle), out paneStyle);
                  if (paneStyle != null)
                      areaPane.ChildPaneStyle = (ChildPaneStyle)paneStyle;

                  Size size;
                  if (xmlHelper.ReadAttribute("Size", out size))
                      areaPane.Size = size;

                  // The saved index is kept aside and applied only after the area's child panes
                  // exist.
                  int selectedTabIndex;
                  xmlHelper.ReadAttribute("SelectedTabIndex", out selectedTabIndex);

                  // Recorro los panes de cada area, sin importar si es un DockAreaPane, DockAreaPane2
                  // FloatingDockAreaPane
                  XmlNodeList panesList = areaNode.SelectNodes("Panes/Pane");
                  foreach (XmlNode paneNode in panesList)
                      this.LoadPane(paneNode, areaPane, areaPane.DockedLocation);

                  // Luego de cargar los sub-panes, inicializo el tabindex que esta guardado en memento
                  areaPane.SelectedTabIndex = selectedTabIndex;            
                  // The area is added to the dock manager only after its panes are in place.
                  dockManager.DockAreas.Add(areaPane);
              }
          }

          // Restauro el cambio en el WindowState, si se hubiera hecho previamente. Esto
          // evita un problema de repintado, cuando se carga el workspace con el layout
          // grabado.
          if (state != this.WindowState)
              this.WindowState = state;
      }

      /// <summary>
      /// Type "Group" builds a nested group pane; any other or missing Type is loaded as a control
      /// pane.
      /// </summary>
      private void LoadPane(XmlNode paneNode, DockableGroupPane dockableGroupPane, DockedLocation dockedLocation)
      {
          XmlDocumentHelper xmlHelper = new XmlDocumentHelper(paneNode);
          string paneType;
          if (xmlHelper.ReadAttribute("Type", out paneType) && (paneType == "Group"))
              this.LoadGroupPane(xmlHelper, dockableGroupPane, dockedLocation);
          else
              this.LoadControlPane(xmlHelper, dockableGroupPane, dockedLocation);
      }

    /// <summary>
    /// Carga un DockableGroupPane, dentro del DockableGroupPane que le ingresan. 
    /// </summary>
      private void LoadGroupPane(XmlDocumentHelper xmlHelper, DockableGroupPane dockableGroupPane, DockedLocation dockedLocation)
      {
          // A group without Key or Size is skipped together with everything inside it.
          string key;
          if (!xmlHelper.ReadAttribute("Key", out key))
              return;

          Size size;
          if (!xmlHelper.ReadAttribute("Size", out size))
              return;
          
          // Creo el DockableGroupPane.
          DockableGroupPane groupPane = new DockableGroupPane(key);
          groupPane.Size = size;
          
          // Inicializo el PaneStyle. Esto es muy importante, sin no lo tuviera inicializado, ademas de causar efectos
          // graficos feos, lanza una excepcion en la linea: else if (((DockableGroupPane) ctrl.m_combinedPane.WarpDockedPaneTab).ChildPaneStyle == ChildPaneStyle.HasTabGroupButtonsAndDropDownButton))
          // de la classe System.Windows.Forms.Layout.DockingLayout. Este problema se reproduce colocando mas de 1 tabs
          // en la aplicacion y cerrando la aplicacion.
          object paneStyle;
          xmlHelper.ReadEnumAttribute("PaneStyle", typeof(ChildPaneStyle), out paneStyle);
          if (paneStyle != null)
              groupPane.ChildPaneStyle = (ChildPaneStyle)paneStyle;

          // Recorro los panes hijos de este DockableGroupPane.
          XmlNodeList panesList = xmlHelper.CurrentNode.SelectNodes("Panes/Pane");
          foreach (XmlNode paneNode in panesList)
              this.LoadPane(paneNode, groupPane, dockedLocation);

          // Agrego el groupPane dentro del dockabledGroupPane que me ingresan.
          if (groupPane.Panes.Count > 0)
          {
              // An empty group, for example when none of its tool windows could be created, is
              // never added; the saved index is applied only when it is within the loaded
              // children, so index 2 with two children is ignored.
              int selectedTabIndex;
              if (xmlHelper.ReadAttribute("SelectedTabIndex", out selectedTabIndex) && selectedTabIndex < groupPane.Panes.Count)
                  groupPane.SelectedTabIndex = selectedTabIndex;
              
              dockableGroupPane.Panes.Add(groupPane);
          }
      }

    /// <summary>
    /// Carga un ControlPane y lo agrega dentro de un DockableGroupPane.
    /// </summary>
      private void LoadControlPane(XmlDocumentHelper xmlHelper, DockableGroupPane dockableGroupPane, DockedLocation dockedLocation)
      {
          // Key and Size are required; FlyoutSize, Pinned, IsVisible and IsMdi are optional, with
          // pinned false and visible true by default. Only the presence of IsMdi is checked, not
          // its value.
          string key;
          if (!xmlHelper.ReadAttribute("Key", out key))
              return;
        
          Size size;
          if (!xmlHelper.ReadAttribute("Size", out size))
              return;

          Size flyoutSize;
          bool hasFlyoutSize = xmlHelper.ReadAttribute("FlyoutSize", out flyoutSize);

          bool pinned = false;
          xmlHelper.ReadAttribute("Pinned", ref pinned);

          bool isVisible = true;
          xmlHelper.ReadAttribute("IsVisible", ref isVisible);

          string isMdi;
          bool mdi = xmlHelper.ReadAttribute("IsMdi", out isMdi);

          string toolWindowId;
          if (xmlHelper.ReadAttribute("ToolWindow", out toolWindowId))
          {
              ToolWindowDescriptor desc;
              IToolWindow toolWindow = null;

              // A registered tool window is reused; otherwise the tool windows service is asked to
              // create one for the Guid. A malformed id makes new Guid throw, which
              // RestoreWorkspace catches.
              if (toolWindows.TryGetValue(new Guid(toolWindowId), out desc))
                  toolWindow = desc.Window;

              if (toolWindow == null)
                  toolWindow = UIServices.ToolWindows.CreateToolWindow(new Guid(toolWindowId));

              if (toolWindow != null)
              {
                  // Saved extra info is handed to the window before its pane exists; errors are
                  // handled and loading goes on.
                  IExtraInfoContainer extraInfoContainer = toolWindow as IExtraInfoContainer;
                  if (extraInfoContainer != null)
                  {
                      XmlNode extraNode = xmlHelper.CurrentNode.SelectSingleNode("ExtraInfo");
                      if (extraNode != null)
                      {
                          try
                          {
                              extraInfoContainer.ReadExtraInfo(extraNode);
                          }
                          catch (Exception e)
                          {
                              ExceptionManager.HandleException(e);
                          }
                      }
                  }

                  // Si la toolwindow a ser agregada actualmente es parte del NavigatorView
                  // la saco de ahi, ya que la voy a mover a otro lugar propio.
                  DockableControlPane pane = null; 
                  // During RestoreWorkspace workspaceInitialized is still false, so
                  // OnToolWindowAdded only registers the window and returns null, and the pane is
                  // then built below from the saved sizes.
                  if (UIServices.NavigatorView.ContainsBar(toolWindow.Id))
                  {
                      ToolDockedLocation location = mdi ? ToolDockedLocation.MDI : (ToolDockedLocation)dockedLocation;
                      pane = this.OnToolWindowAdded(toolWindow, location, true);
                      UIServices.NavigatorView.RemoveBar(toolWindow);                      
                  }

                  // Builds the pane with the saved size, flyout size and pin state and adds it to
                  // the group being loaded.
                  if (pane == null)
                  {
                      pane = MdiMainWindow.CreatePane(toolWindow);
                      this.SubscribeToolChange(desc as IToolChange);
                      pane.Size = size;
                      if (hasFlyoutSize)
                          pane.FlyoutSize = flyoutSize;
                      pane.Pinned = pinned;
                      dockableGroupPane.Panes.Add(pane);
                      if (mdi)
                          pane.IsMdiChild = true;
                  }
                
                  // A pane saved as hidden is still added to the layout and then closed.
                  if (!isVisible)
                      pane.Close();
              }
          }
      }

    #endregion

	#region Dispose
	
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Disposes the container that owns the designer components, including the dock and toolbar
		// managers created with it.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

#endregion

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
          this.components = new System.ComponentModel.Container();
          Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenuBar");
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Jalnora.FrameworkDE.MdiMainWindow));
          this.dockManager = new Jalnora.FrameworkDE.DockManager(this.components);
          this._Form1UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
          this._Form1UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
          this._Form1UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
          this._Form1UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
          this._Form1AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
          this.tabbedMdiManager = new Jalnora.FrameworkDE.TabbedMdiManager();
          this._MdiMainWindow_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
          this.toolBarManager = new Jalnora.FrameworkDE.ToolBarManager(this.components);
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
          this._MdiMainWindow_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
          this._MdiMainWindow_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
          this.gxStatusBar1 = new Jalnora.FrameworkDE.Controls.GxStatusBar();
          ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.toolBarManager)).BeginInit();
          this.SuspendLayout();
          // 
          // dockManager
          // 
          this.dockManager.HostControl = this;
          this.dockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.Immediate;
          // 
          // _Form1UnpinnedTabAreaLeft
          // 
          resources.ApplyResources(this._Form1UnpinnedTabAreaLeft, "_Form1UnpinnedTabAreaLeft");
          this._Form1UnpinnedTabAreaLeft.Name = "_Form1UnpinnedTabAreaLeft";
          this._Form1UnpinnedTabAreaLeft.Owner = this.dockManager;
          // 
          // _Form1UnpinnedTabAreaRight
          // 
          resources.ApplyResources(this._Form1UnpinnedTabAreaRight, "_Form1UnpinnedTabAreaRight");
          this._Form1UnpinnedTabAreaRight.Name = "_Form1UnpinnedTabAreaRight";
          this._Form1UnpinnedTabAreaRight.Owner = this.dockManager;
          // 
          // _Form1UnpinnedTabAreaTop
          // 
          resources.ApplyResources(this._Form1UnpinnedTabAreaTop, "_Form1UnpinnedTabAreaTop");
          this._Form1UnpinnedTabAreaTop.Name = "_Form1UnpinnedTabAreaTop";
          this._Form1UnpinnedTabAreaTop.Owner = this.dockManager;
          // 
          // _Form1UnpinnedTabAreaBottom
          // 
          resources.ApplyResources(this._Form1UnpinnedTabAreaBottom, "_Form1UnpinnedTabAreaBottom");
          this._Form1UnpinnedTabAreaBottom.Name = "_Form1UnpinnedTabAreaBottom";
          this._Form1UnpinnedTabAreaBottom.Owner = this.dockManager;
          // 
          // _Form1AutoHideControl
          // 
          resources.ApplyResources(this._Form1AutoHideControl, "_Form1AutoHideControl");
          this._Form1AutoHideControl.Name = "_Form1AutoHideControl";
          this._Form1AutoHideControl.Owner = this.dockManager;
          // 
          // tabbedMdiManager
          // 
          this.tabbedMdiManager.MdiParent = this;
          this.tabbedMdiManager.TabGroupSettings.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ToolButton;
          this.tabbedMdiManager.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
          this.tabbedMdiManager.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
          this.tabbedMdiManager.TabGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007RibbonTopCorners;
          this.tabbedMdiManager.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
          this.tabbedMdiManager.TabGroupSettings.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
          this.tabbedMdiManager.TabGroupSettings.TabPadding = new System.Drawing.Size(3, 1);
          this.tabbedMdiManager.TabGroupSettings.InterTabSpacing = ((Infragistics.Win.DefaultableInteger)(-6));
          // 
          // _MdiMainWindow_Toolbars_Dock_Area_Top
          // 
          this._MdiMainWindow_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
          this._MdiMainWindow_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
          this._MdiMainWindow_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
          this._MdiMainWindow_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
          resources.ApplyResources(this._MdiMainWindow_Toolbars_Dock_Area_Top, "_MdiMainWindow_Toolbars_Dock_Area_Top");
          this._MdiMainWindow_Toolbars_Dock_Area_Top.Name = "_MdiMainWindow_Toolbars_Dock_Area_Top";
          this._MdiMainWindow_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolBarManager;
          // 
          // toolBarManager
          // 
          this.toolBarManager.DesignerFlags = 1;
          this.toolBarManager.DockWithinContainer = this;
          this.toolBarManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
          this.toolBarManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAllCustomization;
          this.toolBarManager.ShowFullMenusDelay = 500;
          this.toolBarManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
          ultraToolbar1.DockedColumn = 0;
          ultraToolbar1.DockedRow = 0;
          ultraToolbar1.IsMainMenuBar = true;
          resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
          this.toolBarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
          this.toolBarManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.toolBarManager_ToolValueChanged);
          // 
          // _MdiMainWindow_Toolbars_Dock_Area_Bottom
          // 
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
          resources.ApplyResources(this._MdiMainWindow_Toolbars_Dock_Area_Bottom, "_MdiMainWindow_Toolbars_Dock_Area_Bottom");
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.Name = "_MdiMainWindow_Toolbars_Dock_Area_Bottom";
          this._MdiMainWindow_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolBarManager;
          // 
          // _MdiMainWindow_Toolbars_Dock_Area_Left
          // 
          this._MdiMainWindow_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
          this._MdiMainWindow_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
          this._MdiMainWindow_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
          this._MdiMainWindow_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
          resources.ApplyResources(this._MdiMainWindow_Toolbars_Dock_Area_Left, "_MdiMainWindow_Toolbars_Dock_Area_Left");
          this._MdiMainWindow_Toolbars_Dock_Area_Left.Name = "_MdiMainWindow_Toolbars_Dock_Area_Left";
          this._MdiMainWindow_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolBarManager;
          // 
          // _MdiMainWindow_Toolbars_Dock_Area_Right
          // 
          this._MdiMainWindow_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
          this._MdiMainWindow_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
          this._MdiMainWindow_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
          this._MdiMainWindow_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
          resources.ApplyResources(this._MdiMainWindow_Toolbars_Dock_Area_Right, "_MdiMainWindow_Toolbars_Dock_Area_Right");
          this._MdiMainWindow_Toolbars_Dock_Area_Right.Name = "_MdiMainWindow_Toolbars_Dock_Area_Right";
          this._MdiMainWindow_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolBarManager;
          // 
          // gxStatusBar1
          // 
          resources.ApplyResources(this.gxStatusBar1, "gxStatusBar1");
          this.gxStatusBar1.Name = "gxStatusBar1";
          this.gxStatusBar1.ShowPanels = true;
          // 
          // MdiMainWindow
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this._Form1AutoHideControl);
          this.Controls.Add(this._Form1UnpinnedTabAreaTop);
          this.Controls.Add(this._Form1UnpinnedTabAreaBottom);
          this.Controls.Add(this._Form1UnpinnedTabAreaLeft);
          this.Controls.Add(this._Form1UnpinnedTabAreaRight);
          this.Controls.Add(this._MdiMainWindow_Toolbars_Dock_Area_Left);
          this.Controls.Add(this._MdiMainWindow_Toolbars_Dock_Area_Right);
          this.Controls.Add(this._MdiMainWindow_Toolbars_Dock_Area_Top);
          this.Controls.Add(this._MdiMainWindow_Toolbars_Dock_Area_Bottom);
          this.Controls.Add(this.gxStatusBar1);
          this.IsMdiContainer = true;
          this.Name = "MdiMainWindow";
          this.Load += new System.EventHandler(this.MdiMainWindow_Load);
          ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.tabbedMdiManager)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.toolBarManager)).EndInit();
          this.ResumeLayout(false);

	}
	#endregion

#region Main

	[STAThread]
	static void Main()
	{
		// Start must run before Application.Run so services, packages, menus and the workspace are
		// ready when the form is first shown.
		MdiMainWindow form = new MdiMainWindow();
		Start(form);
		Application.Run(form);
		// The window closed: the packages close (the debugger's ends its session and its socket server's thread).
		Jalnora.Layers.Framework.GeneralPackageManager.Manager.UnloadPackages();
		// And the process ends, its background threads with it (returning from Main, Mono aborts them and waits for
		// their finally blocks: a template precompile's compiler waits 60 s there).
		System.Environment.Exit(0);
	}

	/// <summary>
	/// Sets the window going: it becomes the environment, the packages in the packages folder are
	/// loaded and initialized with the shared services, the menus are built from their
	/// definitions, and the saved workspace is restored.
	/// </summary>
	internal static CommandManager Start(MdiMainWindow form)
	{
		// The shared service manager is made the provider before any service is added, so code
		// that looks services up reaches this manager.
		Jalnora.Layers.Framework.GxServiceManager services = Jalnora.Layers.Framework.GxServiceManager.Services;
		Jalnora.Architecture.Common.Services.Services.Provider = services;
		// Makes this form the static Environment for the rest of the application.
		Environment = form;
		// The window's thread is the UI thread that events of other threads (a debugged program's steps) are sent to.
		Microsoft.Practices.CompositeUI.EventBroker.SubscriptionContext.UIThread = System.Threading.Thread.CurrentThread;

		Jalnora.Layers.Framework.GeneralPackageManager packages = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		Jalnora.Architecture.Common.Packages.PackageManager.Manager = packages;
		// The core package (modules, categories) first, as the business layer's start adds it.
		packages.AddPackage(Jalnora.Architecture.Common.CommonLayer.Package);
		Jalnora.Architecture.Common.Packages.PackagesCatalog catalog = new Jalnora.Architecture.Common.Packages.PackagesCatalog();
		// Loads the packages found by the package manager, filling the catalog passed by
		// reference.
		packages.LoadPackages(true, ref catalog);
		services.AddService(null, new ToolWindowsService(form, packages.Packages));
		services.AddService(null, new ToolsOptionsService(form));
		services.AddService(null, new ProductInfoService());
		KBService kbService = new KBService();
		services.AddService(null, kbService);
		services.AddService(null, new ObjectsService());
		services.AddService(null, new SelectObjectDialogService());
		services.AddService(null, new DocumentManagerService());
		services.AddService(null, new EditorManagerService(packages));
		services.AddService(null, new TrackSelectionService());
		services.AddService(null, new ToolboxService());
		services.AddService(null, new BuildService());
		services.AddService(null, new Jalnora.FrameworkDE.ToolTipService());
		services.AddService(null, new Jalnora.FrameworkDE.MenuService(form));
		services.AddService(null, new Jalnora.Core.UI.Services.HelpService(System.IO.Path.Combine(Application.StartupPath, "Help")));
		// The environment service keeps the form and later receives the command manager.
		EnvironmentService environment = new EnvironmentService(form);
		services.AddService(null, environment);

		// The KB explorer: the model tree service's tool window, docked on the left, and the navigator.
		KBExplorer explorer = new KBExplorer();
		services.AddService(null, new ModelTreeService(explorer));
		services.AddService(null, new NavigatorService(explorer));
		// Before RestoreWorkspace this only registers the explorer's descriptor; its pane is
		// created when the workspace is built.
		form.AddToolWindow(explorer, ToolDockedLocation.DockedLeft);
		// The KB store (120) as the UDM connection manager, as the build tasks' start (Connector) sets it.
		if (Jalnora.Udm.Architecture.Common.UdmConnectionManager.Connection == null)
			Jalnora.Udm.Architecture.Common.UdmConnectionManager.Connection = Jalnora.Udm.Layers.Data.SQL.SQLConnectionManager.Instance;

		// Commands are routed through targets taken from the loaded packages, with extra targets
		// placed before and after them below.
		PackageCommandTargetManager targets = new PackageCommandTargetManager(packages);
		CommandManager commandManager = new CommandManager();
		commandManager.TargetManager = targets;
		environment.CommandManager = commandManager;
		// The core command that opens a knowledge base is the KB service's.
		targets.AfterPackageTargets.Add(kbService);
		// The active document window answers first (its editor's own commands, then Save and Save All).
		targets.BeforePackageTargets.Add(new ActiveWindowCommandTarget(form));
		services.AddService(null, new CommandDispatcherService(form, commandManager));
		// The same target manager updates dynamic menu entries.
		form.Menu.DynamicMenuUpdaters = targets;

		// Menus from each package's declarations are collected first and built in one pass;
		// packages without declarations add nothing.
		MenuBuilder menus = new MenuBuilder(form.Menu, commandManager);
		foreach (Jalnora.Architecture.Common.Packages.IGxPackage package in packages.Packages)
		{
			Jalnora.Packages.Definition.Package declarations = package.GetPackageDeclarations();
			if (declarations != null)
				menus.AddMenus(declarations.Menus, declarations.Commands, declarations.Groups,
					new Jalnora.Architecture.UI.Framework.Helper.DefaultMenuResolver(package.Id, null, StringResources(package)));
		}
		menus.BuildMenus();
		// The start page (UIServices.StartPage), the preferences window with the packages' preferences nodes, and the
		// properties window of what the KB explorer selects.
		services.AddService(null, new StartPageService());
		// Registered like the explorer: placed when the workspace is built.
		form.AddToolWindow(new PreferencesToolWindow(), ToolDockedLocation.DockedLeft);
		form.AddToolWindow(new PropertiesToolWindow(), ToolDockedLocation.DockedRight);
		// The packages initialise once their menus and toolbars stand (they fill their lists in PostInitialize).
		packages.InitializePackages(services);

		// Runs last, so every tool window registered above is known when the saved layout or the
		// default areas are built.
		form.RestoreWorkspace();
		return commandManager;
	}

	/// <summary>
	/// The string resources of a package's assembly, where its menus' and commands' captions are.
	/// </summary>
	private static IEnumerable<Jalnora.Architecture.Common.GxResourceManager> StringResources(Jalnora.Architecture.Common.Packages.IGxPackage package)
	{
		// Lazily yields one resource manager per compiled .resources stream in the package's
		// assembly; the base name is the stream name without its extension, e.g.
		// "Pkg.Strings.resources" gives "Pkg.Strings".
		System.Reflection.Assembly assembly = package.GetType().Assembly;
		foreach (string resource in assembly.GetManifestResourceNames())
		{
			if (resource.EndsWith(".resources"))
				yield return new Jalnora.Architecture.Common.GxResourceManager(new System.Resources.ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly), null);
		}
	}
#endregion

    /// <summary>
    /// A toolbar list's value runs its command through the command manager, as a click does.
    /// </summary>
    public virtual void DispatchCommand(CommandKey cmdKey, CommandData commandData)
    {
        ((CommandManager)((EnvironmentService)UIServices.Environment).CommandManager).Execute(cmdKey, commandData);
    }

    /// <summary>
    /// Only combo lists and color pickers with a value send a command, the value going as the
    /// single element of the CommandData array; RootTool maps each instance of a shared tool to the
    /// same IGxTool.
    /// </summary>
    private void toolBarManager_ToolValueChanged(object sender, ToolEventArgs e)
    {
        IGxTool tool = e.Tool.SharedProps.RootTool as IGxTool;
        if (tool == null || !(tool is ComboList || tool is ColorPicker) || tool.Value == null)
            return;

        DispatchCommand(tool.CommandKey, new CommandData(new object[] { tool.Value }));
    }

    #region Workspace

    /// <summary>
    /// Derived windows can change the file name; the .xml extension and folder are added by
    /// FullWorkspaceFileName.
    /// </summary>
    protected virtual string WorkspaceFileName
    {
        get { return "Workspace"; }
    }

    private string FullWorkspaceFileName
    {
        // For the default name this is Workspace.xml inside PathHelper.UserAppDataPath.
        get { return Path.Combine(PathHelper.UserAppDataPath, WorkspaceFileName + ".xml"); }
    }

    /// <summary>
    /// The default lets closing go on; an override that sets Cancel keeps the window open and skips
    /// saving the workspace.
    /// </summary>
    protected virtual void OnClose(CancelEventArgs e)
    {
        e.Cancel = false;
    }

    private void MdiMainWindow_Closing(object sender, CancelEventArgs e)
    {
        OnClose(e);
        if (e.Cancel)
            return;

        try
        {
            // The layout is written as UTF-16 XML; only I/O errors are logged here, other
            // exceptions leave the handler.
            XmlTextWriter writer = new XmlTextWriter(FullWorkspaceFileName, Encoding.Unicode);
            CreateMemento(writer);
            writer.Flush();
            writer.Close();
        }
        catch (IOException ex)
        {
            ExceptionManager.LogException(ex);
        }
    }

    public void RestoreWorkspace()
    {
        XmlDocument memento = null;
        if (File.Exists(FullWorkspaceFileName))
        {
            try
            {
                memento = new XmlDocument();
                // With no resolver, loading the file resolves no external resources.
                memento.XmlResolver = null;
                memento.Load(FullWorkspaceFileName);
                SetMemento(memento);
                // Adds default areas for sides the file did not contain, without adding the
                // default tool windows again, then selects the start page.
                InitializeMissingDockingAreas(false);
                UIServices.ToolWindows.SelectToolWindow(ToolWindowsGuid.StartPage);
            }
            catch (Exception ex)
            {
                // Any failure discards the partly loaded layout: the default areas and the dock
                // manager's areas are cleared and a fresh workspace is built below.
                ExceptionManager.LogException(ex);
                memento = null;
                m_DefaultDockedAreas.Clear();
                dockManager.DockAreas.Clear();
            }
        }

        if (memento == null)
            InitializeWorkspace();

        // Set after either path, so later tool-window additions create their panes at once.
        workspaceInitialized = true;
    }

    public void InitializeWorkspace()
    {
        // Default layout: the four areas with every visible registered tool window, the start page
        // selected and the window maximized.
        InitializeDockingAreas();
        UIServices.ToolWindows.SelectToolWindow(ToolWindowsGuid.StartPage);
        this.WindowState = FormWindowState.Maximized;
        workspaceInitialized = true;
    }

    #endregion

    #region Modal dialogs and drop downs

    public DialogResult ShowModalDialog(Form dialog, ShowHandler showHandler)
    {
        DialogResult result = DialogResult.None;
        if (dialog != null)
        {
            bool oldKeyPreview = dialog.KeyPreview;
            // Key preview lets the dialog's KeyDown see shortcuts before the focused control; the
            // old setting is restored afterwards.
            dialog.KeyPreview = true;
            dialog.KeyDown += new KeyEventHandler(ShortcutManagement_KeyDown);
            m_ModalWindows.Push(dialog);
            try
            {
                // A show handler, when given, replaces ShowDialog and is called with null.
                if (showHandler != null)
                    result = showHandler(null);
                else
                    result = dialog.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                result = DialogResult.None;
            }
            finally
            {
                // The dialog is disposed whatever the outcome, so callers must not use it after
                // this returns; a failure to show is logged and returns None.
                dialog.Dispose();
                m_ModalWindows.Pop();
                dialog.KeyDown -= new KeyEventHandler(ShortcutManagement_KeyDown);
                dialog.KeyPreview = oldKeyPreview;
            }
        }

        return result;
    }

    /// <summary>
    /// The innermost dialog shown through ShowModalDialog, or null when none is open.
    /// </summary>
    protected Control CurrentModalControl
    {
        get { return m_ModalWindows.Peek(); }
    }

    public void DropDownControl(Control control, System.Windows.Forms.Design.IWindowsFormsEditorService service)
    {
        if (control == null || service == null)
            return;

        bool addedToMainWindow = false;
        Form form = control.FindForm();
        // A control not placed on any form is hosted in this window for the drop-down and removed
        // again afterwards.
        if (form == null)
        {
            addedToMainWindow = true;
            this.Controls.Add(control);
            form = this;
        }

        bool oldKeyPreview = form.KeyPreview;
        form.KeyPreview = true;
        form.KeyDown += new KeyEventHandler(ShortcutManagement_KeyDown);

        // Every 500 ms the timer raises Application.Idle, so idle handlers keep running while the
        // editor service's drop-down is open.
        Timer queryTimer = new Timer();
        queryTimer.Tick += new EventHandler(DropDownQueryTimer_Tick);
        queryTimer.Interval = 500;
        m_CurrentDropDownControl = control;
        queryTimer.Start();
        try
        {
            service.DropDownControl(control);
        }
        catch (Exception ex)
        {
            ExceptionManager.LogException(ex);
        }
        finally
        {
            queryTimer.Stop();
            queryTimer.Tick -= new EventHandler(DropDownQueryTimer_Tick);
            queryTimer.Dispose();
            // Cleanup undoes each setup step, including hosting, key preview and the current
            // drop-down control, even when the drop-down throws.
            if (addedToMainWindow)
                this.Controls.Remove(control);
            m_CurrentDropDownControl = null;
            form.KeyDown -= new KeyEventHandler(ShortcutManagement_KeyDown);
            form.KeyPreview = oldKeyPreview;
        }
    }

    /// <summary>
    /// Static because it uses no state of the window; the timer is the sender.
    /// </summary>
    private static void DropDownQueryTimer_Tick(object sender, EventArgs e)
    {
        Application.RaiseIdle(EventArgs.Empty);
    }

    /// <summary>
    /// Handles a key press from a dialog or drop-down by running the menu action bound to that
    /// shortcut.
    /// </summary>
    private void ShortcutManagement_KeyDown(object sender, KeyEventArgs e)
    {
        if (m_HandlingKeyDownEvent)
            return;

        try
        {
            m_HandlingKeyDownEvent = true;
            // The event is marked handled only when a menu action matched the key and modifiers.
            e.Handled = Menu.TryExecuteMenuActionByShortcut(e.KeyValue, e.Modifiers);
        }
        finally
        {
            m_HandlingKeyDownEvent = false;
        }
    }

    #endregion

    private void MdiMainWindow_Load(object sender, EventArgs e)
    {
        // Loads the localized strings of the third-party toolbar, tabbed MDI, dock and grid
        // components when the window loads.
        InfragisticsResources.LoadUltraToolbarManagerResources();
        InfragisticsResources.LoadUltraWinTabbedMdiResources();
        InfragisticsResources.LoadUltraWinDockManagerResources();
        InfragisticsResources.LoadWinResources();
        InfragisticsResources.LoadWinGridResources();
    }

    /// <summary>
    /// The numbers are cast straight to DockedLocation in AddPane and OnToolWindowAdded and back in
    /// LoadControlPane, which is why they don't follow declaration order; MDI and Navigator have no
    /// dock area and are mapped or handled before any cast.
    /// </summary>
    public enum ToolDockedLocation
    {
        DockedLeft = 1,
        DockedRight = 2,
        DockedTop = 4,
        DockedBottom = 3,
        Float = 0,
        MDI = 5,
        Navigator = 6
    }
  }
}
