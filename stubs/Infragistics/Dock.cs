// Stand-in for Infragistics.Win.UltraWinDock: a dock manager that shows each dock area as a panel docked to a
// side of its host form, with the area's panes as tabs, and MDI panes as MDI child windows of the host.
// Only the members the IDE shell calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Each area here is a single panel with one tab strip. The strip holds every open control pane
	/// of the area's groups, with nested groups flattened, so ChildPaneStyle never splits panes as
	/// it does in Infragistics. An area whose DockedLocation is Floating is docked to the top of
	/// the host rather than shown in a floating window.
	/// </summary>
	public enum DockedLocation { Floating = 0, DockedLeft = 1, DockedRight = 2, DockedBottom = 3, DockedTop = 4 }
	public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup, SlidingGroup }
	public enum PaneButton { Close, Pin, Maximize, Menu }
	public enum AnimationSpeed { Immediate, Fast, Medium, Slow }
	public enum DragWindowStyle { Standard, LayeredWindow, LayeredWindowWithIndicators }
	public enum WindowStyle { Standard, VisualStudio2005, VisualStudio2008 }
	public enum NavigatorStyle { Standard, VisualStudio2005, VisualStudio2008 }

	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}

	public class PaneButtonEventArgs : EventArgs
	{
		public PaneButtonEventArgs(DockableControlPane pane, PaneButton button) { Pane = pane; Button = button; }
		public DockableControlPane Pane { get; private set; }
		public PaneButton Button { get; private set; }
	}
	public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

	public class NavigatorSettings
	{
		public DefaultableBoolean IsPreviewVisible { get; set; }
		public NavigatorStyle NavigatorStyle { get; set; }
	}

	public class PaneSettings
	{
		AppearanceBase m_Appearance = new Appearance();
		public AppearanceBase Appearance { get { return m_Appearance; } set { m_Appearance = value; } }
	}

	/// <summary>A pane: a control pane or a group of panes.</summary>
	public abstract class DockablePaneBase
	{
		protected DockablePaneBase(string key) { Key = key ?? string.Empty; }

		public string Key { get; set; }
		public Size Size { get; set; }
		public DockableGroupPane ParentDocked { get; internal set; }
		/// <summary>
		/// Always null here, since no pane ever floats. In Infragistics it gives the floating group
		/// of a pane that floats.
		/// </summary>
		public DockableGroupPane ParentFloating { get { return null; } }

		internal DockAreaPane Area
		{
			get
			{
				DockablePaneBase pane = this;
				while (pane != null && !(pane is DockAreaPane))
					pane = pane.ParentDocked;
				return pane as DockAreaPane;
			}
		}

		internal UltraDockManager Manager
		{
			get { DockAreaPane area = Area; return area == null ? null : area.Manager; }
		}

		internal void Relayout()
		{
			UltraDockManager manager = Manager;
			if (manager != null)
				manager.LayoutArea(Area);
		}
	}

	public class DockablePanesCollection : IEnumerable<DockablePaneBase>
	{
		readonly List<DockablePaneBase> m_Panes = new List<DockablePaneBase>();
		readonly DockableGroupPane m_Owner;

		internal DockablePanesCollection(DockableGroupPane owner) { m_Owner = owner; }

		public int Count { get { return m_Panes.Count; } }
		public DockablePaneBase this[int index] { get { return m_Panes[index]; } }

		public void Add(DockablePaneBase pane)
		{
			if (pane.ParentDocked != null)
				pane.ParentDocked.Panes.Remove(pane);
			pane.ParentDocked = m_Owner;
			m_Panes.Add(pane);
			m_Owner.Relayout();
		}

		public void Remove(DockablePaneBase pane)
		{
			if (m_Panes.Remove(pane))
			{
				pane.ParentDocked = null;
				m_Owner.Relayout();
			}
		}

		public int IndexOf(string key) { return m_Panes.FindIndex(p => p.Key == key); }
		public IEnumerator<DockablePaneBase> GetEnumerator() { return m_Panes.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class DockableGroupPane : DockablePaneBase
	{
		readonly DockablePanesCollection m_Panes;
		int m_SelectedTabIndex;

		public DockableGroupPane(string key) : base(key)
		{
			m_Panes = new DockablePanesCollection(this);
		}

		public DockablePanesCollection Panes { get { return m_Panes; } }
		public ChildPaneStyle ChildPaneStyle { get; set; }

		public int SelectedTabIndex
		{
			get { return m_SelectedTabIndex; }
			set
			{
				m_SelectedTabIndex = value;
				if (value >= 0 && value < m_Panes.Count)
				{
					DockableControlPane pane = m_Panes[value] as DockableControlPane;
					if (pane != null && pane.Manager != null)
						pane.Manager.Select(pane);
				}
			}
		}
	}

	/// <summary>The top group of one side of the host; shown as a panel docked to that side.</summary>
	public class DockAreaPane : DockableGroupPane
	{
		public DockAreaPane(DockedLocation location, string key) : base(key)
		{
			DockedLocation = location;
			// This size is applied only when LayoutArea first makes the area's panel, so later
			// changes to Size do not resize a shown area as they do in Infragistics.
			Size = new Size(200, 200);
		}

		public DockedLocation DockedLocation { get; private set; }
		public Point FloatingLocation { get; set; }
		internal UltraDockManager Manager { get; set; }
		internal Panel Host { get; set; }

		/// <summary>The element of the area on screen, or null while it is not shown.</summary>
		public UIElement Element
		{
			get { return Host == null || Host.IsDisposed ? null : new UIElement(Host); }
		}
	}

	/// <summary>A pane that holds one control.</summary>
	public class DockableControlPane : DockablePaneBase
	{
		readonly PaneSettings m_Settings = new PaneSettings();
		bool m_Pinned = true;

		public DockableControlPane() : this(Guid.NewGuid().ToString(), string.Empty, null) { }

		public DockableControlPane(string key, string text, Control control) : base(key)
		{
			Text = text;
			Control = control;
		}

		public Control Control { get; set; }
		public string Text { get; set; }
		public PaneSettings Settings { get { return m_Settings; } }
		/// <summary>
		/// FlyoutSize is stored and never read here, because no pane is ever shown as a flyout.
		/// </summary>
		public Size FlyoutSize { get; set; }
		public bool Closed { get; private set; }
		public DockAreaPane DockAreaPane { get { return Area; } }
		internal DockableWindow Window { get; set; }

		public bool Pinned
		{
			get { return m_Pinned; }
			// Only stored: setting it to false does not move the pane to an auto-hide tab as
			// Infragistics does, and the pane stays shown where it was.
			set { m_Pinned = value; }
		}

		bool m_IsMdiChild;
		public bool IsMdiChild
		{
			get { return m_IsMdiChild; }
			set { m_IsMdiChild = value; Relayout(); }
		}

		/// <summary>True while the pane is in a shown area and not closed.</summary>
		public bool IsVisible
		{
			get { return !Closed && Area != null && Area.Manager != null; }
		}

		public bool IsInView { get { return IsVisible; } }

		public void Pin() { Pinned = true; }

		public void Show()
		{
			Closed = false;
			Relayout();
		}

		public void Activate()
		{
			if (Manager != null)
				Manager.Select(this);
		}

		public void Close() { Close(false); }

		/// <summary>Hides the pane; it stays in its group and shows again on Show.</summary>
		public void Close(bool raiseEvents)
		{
			Closed = true;
			Relayout();
		}
	}

	public class DockAreasCollection : IEnumerable<DockAreaPane>
	{
		readonly List<DockAreaPane> m_Areas = new List<DockAreaPane>();
		readonly UltraDockManager m_Manager;

		internal DockAreasCollection(UltraDockManager manager) { m_Manager = manager; }

		public int Count { get { return m_Areas.Count; } }

		public void Add(DockAreaPane area)
		{
			if (m_Areas.Contains(area))
				return;
			m_Areas.Add(area);
			area.Manager = m_Manager;
			m_Manager.LayoutArea(area);
		}

		public bool Contains(DockAreaPane area) { return m_Areas.Contains(area); }

		internal void Remove(DockAreaPane area)
		{
			m_Areas.Remove(area);
			m_Manager.RemoveHost(area);
			area.Manager = null;
		}

		public void Clear()
		{
			foreach (DockAreaPane area in m_Areas.ToArray())
				Remove(area);
		}

		public IEnumerator<DockAreaPane> GetEnumerator() { return m_Areas.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class ControlPanesCollection : IEnumerable<DockableControlPane>
	{
		readonly UltraDockManager m_Manager;
		internal ControlPanesCollection(UltraDockManager manager) { m_Manager = manager; }

		/// <summary>Takes the pane out of its group; an area left empty leaves the manager.</summary>
		public void Remove(DockableControlPane pane)
		{
			DockAreaPane area = pane.Area;
			if (pane.ParentDocked != null)
				pane.ParentDocked.Panes.Remove(pane);
			m_Manager.RemoveWindow(pane);
			if (area != null && area.Panes.Count == 0 && m_Manager.DockAreas.Contains(area))
				m_Manager.DockAreas.Remove(area);
		}

		public IEnumerator<DockableControlPane> GetEnumerator() { return m_Manager.AllControlPanes().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The window that shows one pane's control.</summary>
	public class DockableWindow : Panel
	{
		public DockableWindow(DockableControlPane pane)
		{
			Pane = pane;
			Dock = DockStyle.Fill;
		}

		public DockableControlPane Pane { get; private set; }
	}

	/// <summary>The panel of one docked area.</summary>
	public class WindowDockingArea : Panel
	{
	}

	public class PaneCaptionUIElement : UIElement
	{
		public PaneCaptionUIElement(Control control) : base(control) { }
	}

	public class UnpinnedTabArea : Control
	{
		public UltraDockManager Owner { get; set; }
	}

	public class AutoHideControl : Control
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>Lays the areas out on the host form.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		readonly DockAreasCollection m_Areas;
		readonly ControlPanesCollection m_ControlPanes;
		readonly NavigatorSettings m_NavigatorSettings = new NavigatorSettings();

		public UltraDockManager()
		{
			m_Areas = new DockAreasCollection(this);
			m_ControlPanes = new ControlPanesCollection(this);
		}

		public UltraDockManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		protected UltraDockManager(SerializationInfo info, StreamingContext context) : this() { }

		public Control HostControl { get; set; }
		/// <summary>
		/// AnimationSpeed, DragWindowStyle, WindowStyle, NavigatorSettings and each pane's
		/// Settings.Appearance are stored but change nothing here. In Infragistics they set how
		/// panes slide, drag and are drawn.
		/// </summary>
		public AnimationSpeed AnimationSpeed { get; set; }
		public DragWindowStyle DragWindowStyle { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public NavigatorSettings NavigatorSettings { get { return m_NavigatorSettings; } }
		public DockAreasCollection DockAreas { get { return m_Areas; } }
		public ControlPanesCollection ControlPanes { get { return m_ControlPanes; } }

		public event PaneButtonEventHandler AfterPaneButtonClick;

		/// <summary>
		/// Never called by this stub, whereas Infragistics invokes these as the mouse crosses its
		/// elements. AfterPaneButtonClick is raised here only by Hide in a tab's menu and by a user
		/// closing an MDI pane's window.
		/// </summary>
		protected virtual void OnMouseEnterElement(UIElementEventArgs e) { }
		protected virtual void OnMouseLeaveElement(UIElementEventArgs e) { }

		protected virtual void OnAfterPaneButtonClick(PaneButtonEventArgs e)
		{
			if (AfterPaneButtonClick != null)
				AfterPaneButtonClick(this, e);
		}

		public DockablePaneBase PaneFromKey(string key)
		{
			foreach (DockAreaPane area in m_Areas)
			{
				DockablePaneBase found = Find(area, key);
				if (found != null)
					return found;
			}
			return null;
		}

		static DockablePaneBase Find(DockableGroupPane group, string key)
		{
			foreach (DockablePaneBase pane in group.Panes)
			{
				if (pane.Key == key)
					return pane;
				DockableGroupPane inner = pane as DockableGroupPane;
				if (inner != null)
				{
					DockablePaneBase found = Find(inner, key);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		internal IEnumerable<DockableControlPane> AllControlPanes()
		{
			List<DockableControlPane> panes = new List<DockableControlPane>();
			foreach (DockAreaPane area in m_Areas)
				Collect(area, panes);
			return panes;
		}

		static void Collect(DockableGroupPane group, List<DockableControlPane> panes)
		{
			foreach (DockablePaneBase pane in group.Panes)
			{
				DockableControlPane control = pane as DockableControlPane;
				if (control != null)
					panes.Add(control);
				else if (pane is DockableGroupPane)
					Collect((DockableGroupPane)pane, panes);
			}
		}

		static DockStyle ToDock(DockedLocation location)
		{
			switch (location)
			{
				case DockedLocation.DockedLeft: return DockStyle.Left;
				case DockedLocation.DockedRight: return DockStyle.Right;
				case DockedLocation.DockedBottom: return DockStyle.Bottom;
				default: return DockStyle.Top;
			}
		}

		/// <summary>Shows an area's open panes: docked ones as tabs of its panel, MDI ones as MDI children.</summary>
		internal void LayoutArea(DockAreaPane area)
		{
			if (area == null || area.Manager != this || HostControl == null)
				return;
			List<DockableControlPane> panes = new List<DockableControlPane>();
			Collect(area, panes);

			List<DockableControlPane> docked = new List<DockableControlPane>();
			foreach (DockableControlPane pane in panes)
			{
				if (pane.Closed || pane.Control == null)
					RemoveWindow(pane);
				else if (pane.IsMdiChild && HostControl is Form && ((Form)HostControl).IsMdiContainer)
					ShowMdi(pane);
				else
					docked.Add(pane);
			}

			if (docked.Count == 0)
			{
				RemoveHost(area);
				return;
			}

			if (area.Host == null || area.Host.IsDisposed)
			{
				WindowDockingArea host = new WindowDockingArea();
				host.Name = area.Key;
				host.Dock = ToDock(area.DockedLocation);
				host.Size = area.Size;
				TabControl tabs = new TabControl();
				tabs.Dock = DockStyle.Fill;
				tabs.Alignment = TabAlignment.Bottom;
				tabs.ContextMenuStrip = CreatePaneMenu(tabs);
				host.Controls.Add(tabs);
				area.Host = host;
				HostControl.Controls.Add(host);
				// The areas dock inside the toolbars and status bar, and the MDI client fills what is left.
				host.BringToFront();
				foreach (Control c in new ArrayList(HostControl.Controls))
					if (c is Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupControl)
						c.BringToFront();
				foreach (Control c in HostControl.Controls)
					if (c is MdiClient)
						c.BringToFront();
			}

			TabControl tabControl = (TabControl)area.Host.Controls[0];
			tabControl.SuspendLayout();
			foreach (TabPage page in new ArrayList(tabControl.TabPages))
			{
				DockableWindow window = page.Controls.Count > 0 ? page.Controls[0] as DockableWindow : null;
				if (window == null || !docked.Contains(window.Pane))
					tabControl.TabPages.Remove(page);
			}
			foreach (DockableControlPane pane in docked)
			{
				DockableWindow window = WindowOf(pane);
				if (window.Parent == null || !(window.Parent is TabPage) || window.Parent.Parent != tabControl)
				{
					TabPage page = new TabPage(pane.Text);
					page.Controls.Add(window);
					tabControl.TabPages.Add(page);
				}
				window.Parent.Text = pane.Text;
			}
			tabControl.ResumeLayout(true);
		}

		/// <summary>The menu of a pane's tab: Hide closes the pane and then reports it, as its close button does.</summary>
		ContextMenuStrip CreatePaneMenu(TabControl tabs)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			string text = Resources.Customizer.GetCustomizedString("ContextMenuHide") ?? "Hide";
			menu.Items.Add(text, null, (s, e) =>
			{
				TabPage page = tabs.SelectedTab;
				DockableWindow window = page == null || page.Controls.Count == 0 ? null : page.Controls[0] as DockableWindow;
				if (window == null)
					return;
				window.Pane.Close();
				OnAfterPaneButtonClick(new PaneButtonEventArgs(window.Pane, PaneButton.Close));
			});
			return menu;
		}

		DockableWindow WindowOf(DockableControlPane pane)
		{
			if (pane.Window == null || pane.Window.IsDisposed)
				pane.Window = new DockableWindow(pane);
			Form mdiForm = pane.Window.Parent as Form;
			if (mdiForm != null)
			{
				mdiForm.Controls.Remove(pane.Window);
				mdiForm.FormClosing -= MdiForm_FormClosing;
				mdiForm.Close();
			}
			if (pane.Control.Parent != pane.Window)
			{
				pane.Control.Dock = DockStyle.Fill;
				pane.Window.Controls.Add(pane.Control);
			}
			return pane.Window;
		}

		void ShowMdi(DockableControlPane pane)
		{
			if (pane.Window != null && pane.Window.Parent is Form)
				return;
			DockableWindow window = WindowOf(pane);
			if (window.Parent != null)
				window.Parent.Controls.Remove(window);
			Form form = new Form();
			form.Text = pane.Text;
			form.Tag = pane;
			form.Controls.Add(window);
			form.MdiParent = (Form)HostControl;
			form.FormClosing += MdiForm_FormClosing;
			form.Show();
		}

		/// <summary>Closing an MDI pane's window closes the pane.</summary>
		void MdiForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Form form = (Form)sender;
			DockableControlPane pane = form.Tag as DockableControlPane;
			if (pane == null || e.CloseReason != CloseReason.UserClosing)
				return;
			form.Controls.Clear();
			pane.Window = null;
			pane.Close();
			OnAfterPaneButtonClick(new PaneButtonEventArgs(pane, PaneButton.Close));
		}

		internal void RemoveWindow(DockableControlPane pane)
		{
			if (pane.Window == null)
				return;
			Control parent = pane.Window.Parent;
			if (parent != null)
				parent.Controls.Remove(pane.Window);
			Form form = parent as Form;
			if (form != null)
			{
				form.FormClosing -= MdiForm_FormClosing;
				form.Close();
			}
			TabPage page = parent as TabPage;
			if (page != null && page.Parent != null)
				page.Parent.Controls.Remove(page);
		}

		internal void RemoveHost(DockAreaPane area)
		{
			if (area.Host == null)
				return;
			if (area.Host.Parent != null)
				area.Host.Parent.Controls.Remove(area.Host);
			area.Host = null;
		}

		internal void Select(DockableControlPane pane)
		{
			if (pane.Window == null)
				return;
			Form form = pane.Window.Parent as Form;
			if (form != null)
			{
				form.Activate();
				return;
			}
			TabPage page = pane.Window.Parent as TabPage;
			TabControl tabs = page == null ? null : page.Parent as TabControl;
			if (tabs != null)
				tabs.SelectedTab = page;
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
