// Stand-in for Infragistics.Win.UltraWinTabbedMdi and UltraWinTabControl: a strip of tabs over the MDI area,
// one tab per MDI child, and a tab control of pages. Only the members the IDE shell calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	public enum ViewStyle { Standard, Office2003, Office2007, VisualStudio2005 }

	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}

	public class TabGroupSettings
	{
		public UIElementButtonStyle TabButtonStyle { get; set; }
		public TabStyle TabStyle { get; set; }
		public TabCloseButtonLocation CloseButtonLocation { get; set; }
		public DefaultableBoolean ShowTabListButton { get; set; }
		public Size TabPadding { get; set; }
		public DefaultableInteger InterTabSpacing { get; set; }
	}

	public class MdiTabSettings
	{
		public DefaultableBoolean DisplayFormIcon { get; set; }
	}

	/// <summary>The tab of one MDI child form.</summary>
	public class MdiTab
	{
		internal MdiTab(Form form) { Form = form; }

		public Form Form { get; private set; }

		public void Activate()
		{
			Form.Activate();
		}

		public void Close()
		{
			Form.Close();
		}
	}

	/// <summary>The strip of tabs shown over the MDI area.</summary>
	public class MdiTabGroupControl : TabControl
	{
		public MdiTabGroupControl()
		{
			Dock = DockStyle.Top;
			Height = 22;
		}
	}

	/// <summary>Shows a tab for each MDI child of MdiParent; picking a tab activates its form.</summary>
	public class UltraTabbedMdiManager : Component, ISupportInitialize
	{
		readonly TabGroupSettings m_TabGroupSettings = new TabGroupSettings();
		readonly MdiTabSettings m_TabSettings = new MdiTabSettings();
		readonly Dictionary<Form, MdiTab> m_Tabs = new Dictionary<Form, MdiTab>();
		Form m_Parent;
		/// <summary>
		/// The manager keeps a single strip for all MDI children. The library's manager can split
		/// the children into several tab groups, each with its own strip of tabs.
		/// </summary>
		MdiTabGroupControl m_Strip;
		bool m_Enabled;
		bool m_Syncing;
		MdiTab m_HotTab;

		public UltraTabbedMdiManager() { }

		public UltraTabbedMdiManager(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public TabGroupSettings TabGroupSettings { get { return m_TabGroupSettings; } }
		public MdiTabSettings TabSettings { get { return m_TabSettings; } }
		public ViewStyle ViewStyle { get; set; }

		public Form MdiParent
		{
			get { return m_Parent; }
			set
			{
				if (m_Parent != null)
					m_Parent.MdiChildActivate -= Parent_MdiChildActivate;
				m_Parent = value;
				if (m_Parent != null)
					m_Parent.MdiChildActivate += Parent_MdiChildActivate;
				Attach();
			}
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; Attach(); }
		}

		public MdiTab ActiveTab
		{
			get
			{
				Form child = m_Parent == null ? null : m_Parent.ActiveMdiChild;
				return child == null ? null : TabOf(child);
			}
		}

		protected virtual void OnMouseEnterElement(UIElementEventArgs e) { }
		protected virtual void OnMouseLeaveElement(UIElementEventArgs e) { }

		/// <summary>The tab under a screen point, or null.</summary>
		public MdiTab TabFromPoint(Point screenPoint)
		{
			if (m_Strip == null || m_Strip.IsDisposed)
				return null;
			Point p = m_Strip.PointToClient(screenPoint);
			for (int i = 0; i < m_Strip.TabCount; i++)
				if (m_Strip.GetTabRect(i).Contains(p))
					return m_Strip.TabPages[i].Tag as MdiTab;
			return null;
		}

		MdiTab TabOf(Form form)
		{
			MdiTab tab;
			if (!m_Tabs.TryGetValue(form, out tab))
			{
				tab = new MdiTab(form);
				m_Tabs[form] = tab;
				form.FormClosed += Child_FormClosed;
				form.TextChanged += (s, e) => Sync();
			}
			return tab;
		}

		void Attach()
		{
			if (m_Parent == null || !m_Enabled || (m_Strip != null && !m_Strip.IsDisposed))
				return;
			m_Strip = new MdiTabGroupControl();
			m_Strip.SelectedIndexChanged += Strip_SelectedIndexChanged;
			m_Strip.MouseMove += Strip_MouseMove;
			m_Strip.MouseLeave += Strip_MouseLeave;
			m_Strip.Visible = false;
			m_Parent.Controls.Add(m_Strip);
			m_Strip.BringToFront();
			foreach (Control c in m_Parent.Controls)
				if (c is MdiClient)
					c.BringToFront();
		}

		void Strip_MouseMove(object sender, MouseEventArgs e)
		{
			MdiTab tab = TabFromPoint(m_Strip.PointToScreen(e.Location));
			if (tab == m_HotTab)
				return;
			Strip_MouseLeave(sender, e);
			m_HotTab = tab;
			if (tab != null)
				OnMouseEnterElement(new UIElementEventArgs(new TabItemUIElement(m_Strip, tab)));
		}

		void Strip_MouseLeave(object sender, EventArgs e)
		{
			if (m_HotTab != null)
				OnMouseLeaveElement(new UIElementEventArgs(new TabItemUIElement(m_Strip, m_HotTab)));
			m_HotTab = null;
		}

		void Parent_MdiChildActivate(object sender, EventArgs e)
		{
			Sync();
		}

		void Child_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_Tabs.Remove((Form)sender);
			if (m_Parent != null)
				m_Parent.BeginInvoke(new MethodInvoker(Sync));
		}

		/// <summary>Makes the strip list the open MDI children and select the active one.</summary>
		void Sync()
		{
			if (m_Strip == null || m_Strip.IsDisposed || m_Parent == null || m_Parent.IsDisposed)
				return;
			m_Syncing = true;
			try
			{
				List<Form> children = new List<Form>();
				foreach (Form child in m_Parent.MdiChildren)
					if (!child.IsDisposed && child.Visible)
						children.Add(child);
				m_Strip.TabPages.Clear();
				foreach (Form child in children)
				{
					// Each child fills the MDI area; the tabs switch between them. The active one is maximized
					// (the others follow as they are activated): maximizing another would activate it instead.
					if (child == m_Parent.ActiveMdiChild && child.WindowState != FormWindowState.Maximized)
						child.WindowState = FormWindowState.Maximized;
					// Each tab page gets only the form's text. ViewStyle, TabGroupSettings and
					// TabSettings (DisplayFormIcon among them) are stored but never read here, so
					// no form icon, close button, tab list button or tab style appears. In the
					// library these settings decide how the tabs are drawn.
					TabPage page = new TabPage(child.Text);
					page.Tag = TabOf(child);
					m_Strip.TabPages.Add(page);
					if (child == m_Parent.ActiveMdiChild)
						m_Strip.SelectedTab = page;
				}
				m_Strip.Visible = children.Count > 0;
			}
			finally
			{
				m_Syncing = false;
			}
		}

		void Strip_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_Syncing || m_Strip.SelectedTab == null)
				return;
			MdiTab tab = m_Strip.SelectedTab.Tag as MdiTab;
			if (tab != null && tab.Form != m_Parent.ActiveMdiChild)
				tab.Activate();
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { Attach(); }
	}
}

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The page of one tab; the tab control shows it while its tab is selected.</summary>
	public class UltraTabPageControl : Panel
	{
	}

	/// <summary>Controls shown on every page; kept here for the callers that set it.</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class UltraTab
	{
		public UltraTabPageControl TabPage { get; set; }
		public string Text { get; set; }
		public string ForceApplyResources { get; set; }
		/// <summary>Position among its control's tabs.</summary>
		public int Index { get; internal set; }

		internal UltraTabControl Owner { get; set; }

		/// <summary>Whether the tab is its control's selected one; setting it selects the tab.</summary>
		public bool Selected
		{
			get { return Owner != null && Owner.SelectedTab == this; }
			set
			{
				if (value && Owner != null)
					Owner.SelectedTab = this;
			}
		}
	}

	public enum ViewStyle { Default, Standard, Office2007 }

	public class ActiveTabChangedEventArgs : EventArgs
	{
		public ActiveTabChangedEventArgs(UltraTab tab, UltraTab previousActiveTab)
		{
			Tab = tab;
			PreviousActiveTab = previousActiveTab;
		}

		public UltraTab Tab { get; private set; }
		public UltraTab PreviousActiveTab { get; private set; }
	}

	public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }

		public UltraTab Tab { get; private set; }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class UltraTabsCollection : IEnumerable<UltraTab>
	{
		readonly List<UltraTab> m_Tabs = new List<UltraTab>();
		readonly UltraTabControl m_Owner;

		internal UltraTabsCollection(UltraTabControl owner) { m_Owner = owner; }

		public int Count { get { return m_Tabs.Count; } }
		public UltraTab this[int index] { get { return m_Tabs[index]; } }

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
				Add(tab);
		}

		public void Add(UltraTab tab)
		{
			tab.Index = m_Tabs.Count;
			tab.Owner = m_Owner;
			m_Tabs.Add(tab);
			m_Owner.ShowTab(tab);
		}

		public IEnumerator<UltraTab> GetEnumerator() { return m_Tabs.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A tab control whose pages are UltraTabPageControls.</summary>
	public class UltraTabControl : Panel, ISupportInitialize
	{
		readonly TabControl m_Tabs = new TabControl();
		readonly UltraTabsCollection m_TabsCollection;
		TabOrientation m_Orientation;

		UltraTab m_Active;

		public UltraTabControl()
		{
			m_TabsCollection = new UltraTabsCollection(this);
			m_Tabs.Dock = DockStyle.Fill;
			// Here ActiveTab and SelectedTab are always the same tab, so one change of page raises
			// ActiveTabChanged and then SelectedTabChanged. The library keeps the active (focused)
			// tab apart from the selected one and raises each event on its own.
			m_Tabs.SelectedIndexChanged += (sender, e) =>
			{
				UltraTab previous = m_Active;
				m_Active = ActiveTab;
				if (ActiveTabChanged != null)
					ActiveTabChanged(this, new ActiveTabChangedEventArgs(m_Active, previous));
				if (SelectedTabChanged != null)
					SelectedTabChanged(this, new SelectedTabChangedEventArgs(m_Active));
			};
			Controls.Add(m_Tabs);
		}

		public event ActiveTabChangedEventHandler ActiveTabChanged;
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		/// <summary>The selected tab (the active one); setting it selects the tab's page.</summary>
		public UltraTab SelectedTab
		{
			get { return ActiveTab; }
			set
			{
				if (value != null && value.Index < m_Tabs.TabCount)
					m_Tabs.SelectedIndex = value.Index;
			}
		}

		/// <summary>The tab whose header holds the point (in this control's coordinates); null when none.</summary>
		public UltraTab TabFromPoint(System.Drawing.Point point)
		{
			System.Drawing.Point inTabs = m_Tabs.PointToClient(PointToScreen(point));
			for (int i = 0; i < m_Tabs.TabCount && i < m_TabsCollection.Count; i++)
			{
				if (m_Tabs.GetTabRect(i).Contains(inTabs))
					return m_TabsCollection[i];
			}
			return null;
		}
		/// <summary>
		/// ShowTabListButton, ViewStyle and AllowTabClosing are only stored, and nothing in this
		/// stub reads them. The library's control shows a tab list button, a visual style and close
		/// buttons from them.
		/// </summary>
		public DefaultableBoolean ShowTabListButton { get; set; }
		public ViewStyle ViewStyle { get; set; }

		public UltraTabsCollection Tabs { get { return m_TabsCollection; } }

		/// <summary>The tab whose page is selected, or null when there is none.</summary>
		public UltraTab ActiveTab
		{
			get
			{
				int index = m_Tabs.SelectedIndex;
				return index >= 0 && index < m_TabsCollection.Count ? m_TabsCollection[index] : null;
			}
		}
		public bool AllowTabClosing { get; set; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }

		public TabOrientation TabOrientation
		{
			get { return m_Orientation; }
			set
			{
				m_Orientation = value;
				switch (value)
				{
					case TabOrientation.LeftTop:
					case TabOrientation.LeftBottom: m_Tabs.Alignment = TabAlignment.Left; break;
					case TabOrientation.RightTop: m_Tabs.Alignment = TabAlignment.Right; break;
					case TabOrientation.BottomLeft: m_Tabs.Alignment = TabAlignment.Bottom; break;
					default: m_Tabs.Alignment = TabAlignment.Top; break;
				}
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// The shared page is hidden as soon as it is added, so its controls never show. In the
			// library, the controls on this page appear on every tab page.
			if (e.Control is UltraTabSharedControlsPage)
				e.Control.Visible = false;
		}

		internal void ShowTab(UltraTab tab)
		{
			TabPage page = new TabPage(tab.Text);
			if (tab.TabPage != null)
			{
				if (tab.TabPage.Parent != null)
					tab.TabPage.Parent.Controls.Remove(tab.TabPage);
				tab.TabPage.Dock = DockStyle.Fill;
				page.Controls.Add(tab.TabPage);
			}
			m_Tabs.TabPages.Add(page);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
