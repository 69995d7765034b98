// Stand-in for Infragistics.Win.UltraWinToolbars: a toolbars manager whose tools are shown by WinForms
// MenuStrip/ToolStrip controls in the dock areas of the form. Only the members the IDE shell calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
	public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }
	public enum ToolbarStyle { Default, Office2003, Office2007 }
	[Flags]
	public enum RuntimeCustomizationOptions { None = 0, AllowAllCustomization = 0xFF }

	public static class Resources
	{
		public static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
	}

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public class ToolClickEventArgs : ToolEventArgs
	{
		public ToolClickEventArgs(ToolBase tool) : base(tool) { }
	}
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class BeforeToolDropdownEventArgs : CancelEventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	public class ToolDropdownEventArgs : ToolEventArgs
	{
		public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
	}
	public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

	public class AppearancesSmall
	{
		public AppearanceBase Appearance { get; set; }
		public AppearanceBase AppearanceOnToolbar { get; set; }
		public AppearanceBase AppearanceOnMenu { get; set; }
		public AppearanceBase HotTrackAppearanceOnToolbar { get; set; }
		public AppearanceBase PressedAppearance { get; set; }
		public AppearanceBase PressedAppearanceOnMenu { get; set; }
		public AppearanceBase PressedAppearanceOnToolbar { get; set; }
	}

	public class AppearancesLarge
	{
		public AppearanceBase Appearance { get; set; }
		public AppearanceBase AppearanceOnToolbar { get; set; }
	}

	/// <summary>How the manager's toolbars may be changed by the user, and their spacing.</summary>
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public int PaddingTop { get; set; }
		public int ToolSpacing { get; set; }
	}

	/// <summary>Settings shared by a root tool and every instance of it on menus and toolbars.</summary>
	public class SharedProps
	{
		internal SharedProps(ToolBase root)
		{
			RootTool = root;
			Caption = string.Empty;
			Enabled = true;
			Visible = true;
			AppearancesSmall = new AppearancesSmall { Appearance = new Appearance() };
			AppearancesLarge = new AppearancesLarge { Appearance = new Appearance() };
		}

		public AppearancesLarge AppearancesLarge { get; private set; }

		public ToolBase RootTool { get; private set; }
		public string Caption { get; set; }
		public string Category { get; set; }
		public string ToolTipText { get; set; }
		public Shortcut Shortcut { get; set; }
		public AppearancesSmall AppearancesSmall { get; private set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public int Width { get; set; }
		internal ToolClickEventHandler ToolClick;
		internal BeforeToolDropdownEventHandler BeforeToolDropdown;
		internal ToolDropdownEventHandler AfterToolCloseup;

		/// <summary>Raises BeforeToolDropdown; false when a handler cancels the drop-down.</summary>
		internal bool RaiseBeforeToolDropdown(ToolBase tool)
		{
			BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(tool);
			if (BeforeToolDropdown != null)
				BeforeToolDropdown(tool, e);
			return !e.Cancel;
		}

		internal void RaiseAfterToolCloseup(ToolBase tool)
		{
			if (AfterToolCloseup != null)
				AfterToolCloseup(tool, new ToolDropdownEventArgs(tool));
		}
	}

	public class InstanceProps
	{
		public int Width { get; set; }
		public bool IsFirstInGroup { get; set; }
		public DefaultableBoolean Visible { get; set; }
	}

	/// <summary>
	/// A tool. The one added to the manager's Tools is the root; adding it by key to a menu or toolbar adds an
	/// instance (a Clone) that shares the root's SharedProps, so captions, state and click handlers are shared.
	/// </summary>
	public abstract class ToolBase
	{
		SharedProps m_Shared;
		InstanceProps m_Instance = new InstanceProps();

		protected ToolBase(string key)
		{
			Key = key;
			m_Shared = new SharedProps(this);
		}

		public string Key { get; private set; }
		public SharedProps SharedProps { get { return m_Shared; } }
		/// <summary>The shared settings as a form's designer code names them.</summary>
		public SharedProps SharedPropsInternal { get { return m_Shared; } }
		public string ForceApplyResources { get; set; }
		public InstanceProps InstanceProps { get { return m_Instance; } }
		public UltraToolbarsManager ToolbarsManager { get; internal set; }
		public DefaultableBoolean CustomizedVisible { get; set; }
		internal ToolsCollectionBase Owner { get; set; }

		public int Index
		{
			get { return Owner == null ? -1 : Owner.IndexOf(this); }
		}

		/// <summary>True when the tool's group start can show: it is not the first visible tool of its list.</summary>
		public bool IsFirstInGroupResolved
		{
			// Here the result depends on the position alone. It is true for every tool but the
			// first in its list, whether or not IsFirstInGroup is set and whether the tools before
			// it are hidden. The library resolves the tool's own IsFirstInGroup setting.
			get { return Index > 0; }
		}

		public object Tag { get; set; }

		public event ToolClickEventHandler ToolClick
		{
			add { m_Shared.ToolClick += value; }
			remove { m_Shared.ToolClick -= value; }
		}

		protected virtual void OnToolClick()
		{
			ToolClickEventArgs e = new ToolClickEventArgs(this);
			if (m_Shared.ToolClick != null)
				m_Shared.ToolClick(this, e);
			UltraToolbarsManager manager = ToolbarsManager ?? m_Shared.RootTool.ToolbarsManager;
			if (manager != null)
				manager.RaiseToolClick(e);
		}

		internal void PerformClick() { OnToolClick(); }

		protected abstract ToolBase Clone(bool cloneNewInstance);

		protected virtual void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			m_Shared = sourceTool.m_Shared;
			ToolbarsManager = sourceTool.ToolbarsManager;
			CustomizedVisible = sourceTool.CustomizedVisible;
			if (!cloneNewInstance)
			{
				m_Instance.IsFirstInGroup = sourceTool.m_Instance.IsFirstInGroup;
				m_Instance.Visible = sourceTool.m_Instance.Visible;
			}
		}

		internal ToolBase CreateInstance() { return Clone(true); }

		/// <summary>True when the tool is shown: its instance setting, else the shared one, and the user's choice.</summary>
		internal bool IsShown
		{
			get
			{
				if (CustomizedVisible == DefaultableBoolean.False || m_Shared.RootTool.CustomizedVisible == DefaultableBoolean.False)
					return false;
				if (m_Instance.Visible != DefaultableBoolean.Default)
					return m_Instance.Visible == DefaultableBoolean.True;
				return m_Shared.Visible;
			}
		}
	}

	/// <summary>A tool that shows its caption.</summary>
	public class LabelTool : ToolBase
	{
		/// <summary>
		/// In this stub a label tool is built like any button: it becomes a clickable menu item or
		/// toolbar button whose click raises ToolClick. The library's label tool only shows its
		/// caption.
		/// </summary>
		public LabelTool(string key) : base(key) { }

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			LabelTool tool = new LabelTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ButtonTool tool = new ButtonTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	public class StateButtonTool : ToolBase
	{
		public StateButtonTool(string key) : base(key) { }

		public bool Checked
		{
			get { return m_State.Value; }
			// Setting Checked here changes no menu item or button already built. The new state
			// shows only when the strips are next rebuilt, whereas the library's tool repaints at
			// once.
			set { m_State.Value = value; }
		}

		CheckedState m_State = new CheckedState();
		class CheckedState { public bool Value; }

		protected override void OnToolClick()
		{
			m_State.Value = !m_State.Value;
			base.OnToolClick();
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
			StateButtonTool src = sourceTool as StateButtonTool;
			if (src != null)
				m_State = src.m_State;
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			StateButtonTool tool = new StateButtonTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	/// <summary>A text box tool; its text is shared by all its instances, and Enter in its box clicks it.</summary>
	public class TextBoxTool : ToolBase
	{
		class TextState { public string Text = string.Empty; public TextBox Editor; }
		TextState m_State = new TextState();

		public TextBoxTool(string key) : base(key) { }

		public string Text
		{
			get { return m_State.Editor != null ? m_State.Editor.Text : m_State.Text; }
			set
			{
				m_State.Text = value ?? string.Empty;
				if (m_State.Editor != null)
					m_State.Editor.Text = m_State.Text;
			}
		}

		/// <summary>The text box shown for the tool while it is on screen, else null.</summary>
		public TextBox Editor
		{
			get { return m_State.Editor; }
			internal set { m_State.Editor = value; }
		}

		public bool IsActiveTool
		{
			get { return m_State.Editor != null && m_State.Editor.Focused; }
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
			TextBoxTool src = sourceTool as TextBoxTool;
			if (src != null)
				m_State = src.m_State;
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			TextBoxTool tool = new TextBoxTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	/// <summary>A drop-down list tool; picking an item sets Value and raises the manager's ToolValueChanged.</summary>
	public class ComboBoxTool : ToolBase
	{
		class ComboState { public object Value; public ValueList List = new ValueList(); }
		ComboState m_State = new ComboState();

		public ComboBoxTool(string key) : base(key) { }

		public event BeforeToolDropdownEventHandler BeforeToolDropdown
		{
			add { SharedProps.BeforeToolDropdown += value; }
			remove { SharedProps.BeforeToolDropdown -= value; }
		}

		public event ToolDropdownEventHandler AfterToolCloseup
		{
			add { SharedProps.AfterToolCloseup += value; }
			remove { SharedProps.AfterToolCloseup -= value; }
		}

		public ValueList ValueList
		{
			get { return m_State.List; }
			set { m_State.List = value; }
		}

		/// <summary>The text of the selected item (its value when it has no text), or "".</summary>
		public string Text
		{
			get
			{
				ValueListItem item = SelectedItem;
				if (item != null && item.DisplayText != null)
					return item.DisplayText;
				return m_State.Value == null ? string.Empty : m_State.Value.ToString();
			}
		}

		public object Value
		{
			get { return m_State.Value; }
			set { m_State.Value = value; }
		}

		/// <summary>The list's item holding Value; setting it selects the item's value.</summary>
		public ValueListItem SelectedItem
		{
			get
			{
				foreach (ValueListItem item in m_State.List.ValueListItems)
					if (Equals(item.DataValue, m_State.Value))
						return item;
				return null;
			}
			set { SelectValue(value == null ? null : value.DataValue); }
		}

		/// <summary>The index of the selected item in the list, or -1; setting it selects that item.</summary>
		public int SelectedIndex
		{
			get { ValueListItem item = SelectedItem; return item == null ? -1 : m_State.List.ValueListItems.IndexOf(item); }
			set { SelectValue(value < 0 || value >= m_State.List.ValueListItems.Count ? null : m_State.List.ValueListItems[value].DataValue); }
		}

		internal void SelectValue(object value)
		{
			m_State.Value = value;
			UltraToolbarsManager manager = ToolbarsManager ?? SharedProps.RootTool.ToolbarsManager;
			if (manager != null)
				manager.RaiseToolValueChanged(new ToolEventArgs(this));
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
			ComboBoxTool src = sourceTool as ComboBoxTool;
			if (src != null)
				m_State = src.m_State;
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ComboBoxTool tool = new ComboBoxTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	/// <summary>A colour picker tool; a pick sets SelectedColor and raises the manager's ToolValueChanged.</summary>
	public class PopupColorPickerTool : ToolBase
	{
		class ColorState { public Color Color; }
		ColorState m_State = new ColorState();

		public PopupColorPickerTool(string key) : base(key) { }

		public event BeforeToolDropdownEventHandler BeforeToolDropdown
		{
			add { SharedProps.BeforeToolDropdown += value; }
			remove { SharedProps.BeforeToolDropdown -= value; }
		}

		public event ToolDropdownEventHandler AfterToolCloseup
		{
			add { SharedProps.AfterToolCloseup += value; }
			remove { SharedProps.AfterToolCloseup -= value; }
		}

		public Color SelectedColor
		{
			get { return m_State.Color; }
			set { m_State.Color = value; }
		}

		protected override void OnToolClick()
		{
			if (!SharedProps.RaiseBeforeToolDropdown(this))
				return;
			// In this stub the pick is made in a modal system colour dialog. The library's tool
			// drops down a colour palette under the tool instead.
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_State.Color;
				DialogResult result = dialog.ShowDialog();
				SharedProps.RaiseAfterToolCloseup(this);
				if (result == DialogResult.OK)
				{
					m_State.Color = dialog.Color;
					UltraToolbarsManager manager = ToolbarsManager ?? SharedProps.RootTool.ToolbarsManager;
					if (manager != null)
						manager.RaiseToolValueChanged(new ToolEventArgs(this));
				}
			}
			base.OnToolClick();
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
			PopupColorPickerTool src = sourceTool as PopupColorPickerTool;
			if (src != null)
				m_State = src.m_State;
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			PopupColorPickerTool tool = new PopupColorPickerTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	/// <summary>A menu of tools. Its child list is shared by all its instances.</summary>
	public class PopupMenuTool : ToolBase
	{
		ToolsCollection m_Tools;

		public PopupMenuTool(string key) : base(key)
		{
			m_Tools = new ToolsCollection(this);
		}

		public ToolsCollection Tools { get { return m_Tools; } }

		public event BeforeToolDropdownEventHandler BeforeToolDropdown
		{
			add { SharedProps.BeforeToolDropdown += value; }
			remove { SharedProps.BeforeToolDropdown -= value; }
		}

		/// <summary>Raised when the menu is about to open; handlers may change its items.</summary>
		internal bool OnBeforeToolDropdown()
		{
			BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(this);
			if (SharedProps.BeforeToolDropdown != null)
				SharedProps.BeforeToolDropdown(this, e);
			return !e.Cancel;
		}

		/// <summary>Makes the menu lay its items out again the next time it shows.</summary>
		public void DirtyMetrics()
		{
			// In this stub this asks every dock area of the manager to rebuild all its strips, not
			// just this menu's items.
			UltraToolbarsManager manager = ToolbarsManager ?? SharedProps.RootTool.ToolbarsManager;
			if (manager != null)
				manager.Refresh();
		}

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			base.InitializeFrom(sourceTool, cloneNewInstance);
			PopupMenuTool src = sourceTool as PopupMenuTool;
			if (src != null)
				m_Tools = src.m_Tools;
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			PopupMenuTool tool = new PopupMenuTool(Key);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}

	public sealed class ToolEnumerator : IEnumerator<ToolBase>
	{
		readonly IEnumerator<ToolBase> m_Inner;
		internal ToolEnumerator(IEnumerable<ToolBase> tools) { m_Inner = new List<ToolBase>(tools).GetEnumerator(); }
		public ToolBase Current { get { return m_Inner.Current; } }
		object IEnumerator.Current { get { return m_Inner.Current; } }
		public bool MoveNext() { return m_Inner.MoveNext(); }
		public void Reset() { m_Inner.Reset(); }
		public void Dispose() { m_Inner.Dispose(); }
	}

	/// <summary>An ordered list of tools with unique keys.</summary>
	public abstract class ToolsCollectionBase : IEnumerable<ToolBase>
	{
		protected readonly List<ToolBase> m_Tools = new List<ToolBase>();

		public int Count { get { return m_Tools.Count; } }
		public ToolBase this[int index] { get { return m_Tools[index]; } }

		public ToolBase this[string key]
		{
			get
			{
				int index = IndexOf(key);
				if (index < 0)
					throw new KeyNotFoundException(key);
				return m_Tools[index];
			}
		}

		public bool Exists(string key) { return IndexOf(key) >= 0; }

		public int IndexOf(string key)
		{
			return m_Tools.FindIndex(t => string.Equals(t.Key, key, StringComparison.Ordinal));
		}

		internal int IndexOf(ToolBase tool) { return m_Tools.IndexOf(tool); }

		internal abstract UltraToolbarsManager Manager { get; }

		protected void Insert(int index, ToolBase tool)
		{
			tool.Owner = this;
			m_Tools.Insert(index, tool);
			Changed();
		}

		public virtual void Remove(ToolBase tool)
		{
			if (m_Tools.Remove(tool))
				Changed();
		}

		internal void RemoveKey(string key)
		{
			m_Tools.RemoveAll(t => t.Key == key);
			foreach (ToolBase tool in m_Tools)
			{
				PopupMenuTool popup = tool as PopupMenuTool;
				if (popup != null && popup.Tools != this)
					popup.Tools.RemoveKey(key);
			}
		}

		public void RemoveAt(int index)
		{
			m_Tools.RemoveAt(index);
			Changed();
		}

		public void Clear()
		{
			m_Tools.Clear();
			Changed();
		}

		internal void Changed()
		{
			UltraToolbarsManager manager = Manager;
			if (manager != null)
				manager.Refresh();
		}

		public ToolEnumerator GetEnumerator() { return new ToolEnumerator(m_Tools); }
		IEnumerator<ToolBase> IEnumerable<ToolBase>.GetEnumerator() { return GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The tools of a toolbar or menu: instances of the manager's root tools.</summary>
	public class ToolsCollection : ToolsCollectionBase
	{
		readonly object m_Owner;

		internal ToolsCollection(object owner) { m_Owner = owner; }

		internal override UltraToolbarsManager Manager
		{
			get
			{
				UltraToolbar toolbar = m_Owner as UltraToolbar;
				if (toolbar != null)
					return toolbar.Manager;
				ToolBase tool = m_Owner as ToolBase;
				return tool == null ? null : (tool.ToolbarsManager ?? tool.SharedProps.RootTool.ToolbarsManager);
			}
		}

		/// <summary>Adds an instance of the root tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			return InsertTool(Count, key);
		}

		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = Manager;
			if (manager == null || !manager.Tools.Exists(key))
				throw new ArgumentException("No root tool has the key " + key, "key");
			ToolBase instance = manager.Tools[key].CreateInstance();
			Insert(index, instance);
			return instance;
		}

		/// <summary>Adds a tool: an instance when it is a root tool of a manager, else the tool itself.</summary>
		public void Add(ToolBase tool)
		{
			Insert(Count, tool.ToolbarsManager != null && tool.Owner is RootToolsCollection ? tool.CreateInstance() : tool);
		}

		public void AddRange(IEnumerable<ToolBase> tools)
		{
			foreach (ToolBase tool in tools)
				Add(tool);
		}
	}

	/// <summary>The manager's root tools.</summary>
	public class RootToolsCollection : ToolsCollectionBase
	{
		readonly UltraToolbarsManager m_Manager;
		internal RootToolsCollection(UltraToolbarsManager manager) { m_Manager = manager; }
		internal override UltraToolbarsManager Manager { get { return m_Manager; } }

		public void Add(ToolBase tool)
		{
			if (Exists(tool.Key))
				throw new ArgumentException("A tool with the key " + tool.Key + " already exists.");
			tool.ToolbarsManager = m_Manager;
			Insert(Count, tool);
		}

		public void AddRange(IEnumerable<ToolBase> tools)
		{
			foreach (ToolBase tool in tools)
				Add(tool);
		}

		/// <summary>Removes the root tool with the tool's key and every instance of it.</summary>
		public override void Remove(ToolBase tool)
		{
			m_Manager.BeginUpdate();
			try
			{
				RemoveKey(tool.Key);
				foreach (UltraToolbar toolbar in m_Manager.Toolbars)
					toolbar.Tools.RemoveKey(tool.Key);
			}
			finally
			{
				m_Manager.EndUpdate();
			}
		}
	}

	public class UltraToolbar
	{
		readonly ToolsCollection m_Tools;
		bool m_Visible = true;

		public UltraToolbar(string key)
		{
			Key = key;
			Text = key;
			m_Tools = new ToolsCollection(this);
		}

		public string Key { get; private set; }
		public string Text { get; set; }
		public object Tag { get; set; }
		public bool IsMainMenuBar { get; set; }
		public int DockedRow { get; set; }
		public int DockedColumn { get; set; }
		public DockedPosition DockedPosition { get; set; }
		/// <summary>
		/// Nothing here shows a toolbar whose DockedPosition is Floating, and FloatingLocation and
		/// FloatingSize are never read. Such a toolbar only appears in a dock area whose own
		/// position is Floating, and that area docks nowhere. The library shows it in a floating
		/// window.
		/// </summary>
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public ToolsCollection Tools { get { return m_Tools; } }
		/// <summary>The toolbar's own tools as a form's designer code adds them.</summary>
		public ToolsCollection NonInheritedTools { get { return m_Tools; } }
		internal UltraToolbarsManager Manager { get; set; }

		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				if (Manager != null)
					Manager.Refresh();
			}
		}
	}

	public class ToolbarsCollection : IEnumerable<UltraToolbar>
	{
		readonly List<UltraToolbar> m_Toolbars = new List<UltraToolbar>();
		readonly UltraToolbarsManager m_Manager;

		internal ToolbarsCollection(UltraToolbarsManager manager) { m_Manager = manager; }

		public int Count { get { return m_Toolbars.Count; } }
		public UltraToolbar this[int index] { get { return m_Toolbars[index]; } }
		public UltraToolbar this[string key] { get { return m_Toolbars.Find(t => t.Key == key); } }
		public bool Exists(string key) { return m_Toolbars.Exists(t => t.Key == key); }

		public UltraToolbar Add(string key)
		{
			UltraToolbar toolbar = new UltraToolbar(key);
			AddRange(new[] { toolbar });
			return toolbar;
		}

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
			{
				toolbar.Manager = m_Manager;
				m_Toolbars.Add(toolbar);
			}
			m_Manager.Refresh();
		}

		public IEnumerator<UltraToolbar> GetEnumerator() { return m_Toolbars.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Holds the root tools and the toolbars; the dock areas that name it show its toolbars. Runs the tools'
	/// shortcuts while its form is active.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		readonly RootToolsCollection m_Tools;
		readonly ToolbarsCollection m_Toolbars;
		readonly List<UltraToolbarsDockArea> m_DockAreas = new List<UltraToolbarsDockArea>();
		int m_UpdateCount;
		Control m_Container;

		public UltraToolbarsManager()
		{
			m_Tools = new RootToolsCollection(this);
			m_Toolbars = new ToolbarsCollection(this);
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public RootToolsCollection Tools { get { return m_Tools; } }
		public ToolbarsCollection Toolbars { get { return m_Toolbars; } }
		/// <summary>
		/// DesignerFlags, DockWithinContainerBaseType, RuntimeCustomizationOptions,
		/// ShowFullMenusDelay, Style, DockAreaAppearance and ToolbarSettings are only stored; no
		/// strip built here reads them. Of the display settings, only LockToolbars is used, and it
		/// only hides the grips. In the library these settings control customization, docking and
		/// look.
		/// </summary>
		public int DesignerFlags { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public ToolbarStyle Style { get; set; }
		public bool LockToolbars { get; set; }
		public AppearanceBase DockAreaAppearance { get; set; }
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

		public event ToolEventHandler ToolValueChanged;
		public event ToolClickEventHandler ToolClick;

		/// <summary>The form whose keys run the tools' shortcuts.</summary>
		public Control DockWithinContainer
		{
			get { return m_Container; }
			set
			{
				Form oldForm = m_Container as Form;
				if (oldForm != null)
					oldForm.KeyDown -= Container_KeyDown;
				m_Container = value;
				Form form = m_Container as Form;
				if (form != null)
				{
					form.KeyPreview = true;
					form.KeyDown += Container_KeyDown;
				}
			}
		}

		void Container_KeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled && TryProcessShortcut(e.KeyValue, e.Modifiers))
				e.Handled = true;
		}

		protected virtual bool IsFormActive
		{
			get
			{
				Form form = m_Container as Form;
				return form != null && (Form.ActiveForm == form || form.ContainsFocus);
			}
		}

		/// <summary>Clicks the first shown, enabled root tool whose shortcut is the key with the modifiers.</summary>
		protected bool TryProcessShortcut(int keyCode, Keys modifierKeys)
		{
			if (!IsFormActive)
				return false;
			Keys keys = (Keys)keyCode | modifierKeys;
			if (keys == Keys.None)
				return false;
			foreach (ToolBase tool in m_Tools)
			{
				if (tool.SharedProps.Shortcut != Shortcut.None && (Keys)tool.SharedProps.Shortcut == keys
					&& tool.SharedProps.Enabled && tool.SharedProps.Visible)
				{
					tool.PerformClick();
					return true;
				}
			}
			return false;
		}

		protected virtual void OnAfterToolActivate(ToolEventArgs e) { }
		protected virtual void OnAfterToolDeactivate(ToolEventArgs e) { }

		internal void RaiseToolActivate(ToolBase tool) { OnAfterToolActivate(new ToolEventArgs(tool)); }
		internal void RaiseToolDeactivate(ToolBase tool) { OnAfterToolDeactivate(new ToolEventArgs(tool)); }

		internal void RaiseToolClick(ToolClickEventArgs e)
		{
			if (ToolClick != null)
				ToolClick(this, e);
		}

		internal void RaiseToolValueChanged(ToolEventArgs e)
		{
			if (ToolValueChanged != null)
				ToolValueChanged(this, e);
		}

		public void BeginUpdate() { m_UpdateCount++; }

		public void EndUpdate()
		{
			if (m_UpdateCount > 0)
				m_UpdateCount--;
			Refresh();
		}

		internal void Register(UltraToolbarsDockArea area)
		{
			if (!m_DockAreas.Contains(area))
				m_DockAreas.Add(area);
			area.RequestRebuild();
		}

		/// <summary>Shows the toolbars again in their dock areas, once the current batch of changes is done.</summary>
		internal void Refresh()
		{
			if (m_UpdateCount > 0)
				return;
			foreach (UltraToolbarsDockArea area in m_DockAreas)
				area.RequestRebuild();
		}

		/// <summary>Shows a menu tool of the manager as a context menu at a screen point.</summary>
		public void ShowPopup(string key, Point screenPoint)
		{
			PopupMenuTool popup = m_Tools.Exists(key) ? m_Tools[key] as PopupMenuTool : null;
			if (popup == null || !popup.OnBeforeToolDropdown())
				return;
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripBuilder.Fill(menu.Items, popup.Tools, this);
			menu.Closed += (s, e) => menu.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(screenPoint);
		}

		void ISupportInitialize.BeginInit() { BeginUpdate(); }
		void ISupportInitialize.EndInit() { EndUpdate(); }
	}

	/// <summary>Builds WinForms strip items for tools.</summary>
	internal static class ToolStripBuilder
	{
		public static void Fill(ToolStripItemCollection items, ToolsCollectionBase tools, UltraToolbarsManager manager)
		{
			items.Clear();
			bool first = true;
			foreach (ToolBase tool in tools)
			{
				if (!tool.IsShown)
					continue;
				if (tool.InstanceProps.IsFirstInGroup && !first)
					items.Add(new ToolStripSeparator());
				items.Add(Create(tool, manager, true));
				first = false;
			}
		}

		static Image GetImage(ToolBase tool)
		{
			// Only the small Appearance's image is used. AppearancesLarge and the hot-tracked,
			// pressed, on-menu and on-toolbar appearances are ignored, and so are the colours and
			// fonts. The library applies them.
			AppearanceBase appearance = tool.SharedProps.AppearancesSmall.Appearance;
			return appearance == null ? null : appearance.Image as Image;
		}

		public static ToolStripItem Create(ToolBase tool, UltraToolbarsManager manager, bool inMenu)
		{
			ToolStripItem item;
			PopupMenuTool popup = tool as PopupMenuTool;
			TextBoxTool textBox = tool as TextBoxTool;
			ComboBoxTool combo = tool as ComboBoxTool;
			if (popup != null)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.DropDownItems.Add(new ToolStripMenuItem());
				menuItem.DropDownOpening += (s, e) =>
				{
					if (popup.OnBeforeToolDropdown())
						Fill(menuItem.DropDownItems, popup.Tools, manager);
				};
				item = menuItem;
			}
			else if (textBox != null)
			{
				ToolStripTextBox box = new ToolStripTextBox();
				box.Text = textBox.Text;
				// Mono sizes the box to its text whatever its Width: the box keeps the tool's width as its minimum.
				box.TextBox.MinimumSize = new Size(textBox.SharedProps.Width > 0 ? textBox.SharedProps.Width : 100, 0);
				textBox.Editor = box.TextBox;
				box.TextChanged += (s, e) => textBox.Text = box.Text;
				// Enter in the box clicks the tool (ToolClick), as the library's text box tool does.
				box.KeyDown += (s, e) =>
				{
					if (e.KeyCode != Keys.Enter)
						return;
					e.SuppressKeyPress = true;
					textBox.PerformClick();
				};
				item = box;
			}
			else if (combo != null)
			{
				ToolStripComboBox box = new ToolStripComboBox();
				box.DropDownStyle = ComboBoxStyle.DropDownList;
				foreach (ValueListItem value in combo.ValueList.ValueListItems)
				{
					box.Items.Add(value);
					if (Equals(value.DataValue, combo.Value))
						box.SelectedItem = value;
				}
				if (combo.SharedProps.Width > 0)
					box.Width = combo.SharedProps.Width;
				box.DropDown += (s, e) => combo.SharedProps.RaiseBeforeToolDropdown(combo);
				box.DropDownClosed += (s, e) => combo.SharedProps.RaiseAfterToolCloseup(combo);
				box.SelectedIndexChanged += (s, e) =>
				{
					ValueListItem selected = box.SelectedItem as ValueListItem;
					if (selected != null && !Equals(selected.DataValue, combo.Value))
						combo.SelectValue(selected.DataValue);
				};
				item = box;
			}
			else if (inMenu)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				StateButtonTool state = tool as StateButtonTool;
				if (state != null)
					menuItem.Checked = state.Checked;
				menuItem.ShortcutKeys = IsValidShortcut(tool.SharedProps.Shortcut) ? (Keys)tool.SharedProps.Shortcut : Keys.None;
				menuItem.Click += (s, e) => tool.PerformClick();
				item = menuItem;
			}
			else
			{
				ToolStripButton button = new ToolStripButton();
				StateButtonTool state = tool as StateButtonTool;
				if (state != null)
					button.Checked = state.Checked;
				button.Click += (s, e) => tool.PerformClick();
				item = button;
			}

			item.Name = tool.Key;
			item.Tag = tool;
			// A text box keeps the text typed in it.
			if (textBox == null)
				item.Text = tool.SharedProps.Caption;
			item.ToolTipText = tool.SharedProps.ToolTipText;
			item.Enabled = tool.SharedProps.Enabled;
			item.Image = GetImage(tool);
			if (!inMenu && !(item is ToolStripControlHost))
				item.DisplayStyle = item.Image != null && tool.SharedProps.DisplayStyle != ToolDisplayStyle.TextOnlyAlways && tool.SharedProps.DisplayStyle != ToolDisplayStyle.ImageAndText
					? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			item.MouseEnter += (s, e) => manager.RaiseToolActivate(tool);
			item.MouseLeave += (s, e) => manager.RaiseToolDeactivate(tool);
			return item;
		}

		static bool IsValidShortcut(Shortcut shortcut)
		{
			return shortcut != Shortcut.None && ToolStripManager.IsValidShortcut((Keys)shortcut);
		}
	}

	/// <summary>A strip along one side of the form that shows the manager's toolbars docked there.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		UltraToolbarsManager m_Manager;
		DockedPosition m_Position;

		public UltraToolbarsDockArea()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
		}

		public DockedPosition DockedPosition
		{
			get { return m_Position; }
			set
			{
				m_Position = value;
				switch (value)
				{
					case DockedPosition.Top: Dock = DockStyle.Top; break;
					case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
					case DockedPosition.Left: Dock = DockStyle.Left; break;
					case DockedPosition.Right: Dock = DockStyle.Right; break;
				}
				RequestRebuild();
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return m_Manager; }
			set
			{
				m_Manager = value;
				if (m_Manager != null)
					m_Manager.Register(this);
			}
		}

		bool m_RebuildPending;
		bool m_MenuActive;

		/// <summary>Rebuilds the strips when the area is on screen; many changes in a row rebuild once.</summary>
		internal void RequestRebuild()
		{
			if (!IsHandleCreated || m_RebuildPending)
				return;
			m_RebuildPending = true;
			BeginInvoke(new MethodInvoker(Rebuild));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Rebuild();
		}

		internal void Rebuild()
		{
			m_RebuildPending = false;
			if (m_Manager == null)
				return;
			// A menu's BeforeToolDropdown asks for a refresh: while a menu of the strips is open or the menu bar is
			// active, the strips stay (the open menu needs its owner item); they are rebuilt once it is closed. So
			// do they while a text box of the strips has the focus (the user types in it), until it loses it.
			ToolStripDropDown open = OpenDropDown();
			TextBox editing = FocusedTextBox();
			if (m_MenuActive || open != null || editing != null)
			{
				m_RebuildPending = true;
				if (open != null)
				{
					ToolStripDropDownClosedEventHandler closed = null;
					closed = (s, e) => { open.Closed -= closed; BeginInvoke(new MethodInvoker(Rebuild)); };
					open.Closed += closed;
				}
				else if (editing != null)
				{
					EventHandler left = null;
					left = (s, e) => { editing.LostFocus -= left; BeginInvoke(new MethodInvoker(Rebuild)); };
					editing.LostFocus += left;
				}
				return;
			}
			SuspendLayout();
			foreach (Control c in new ArrayList(Controls))
				c.Dispose();
			Controls.Clear();
			List<UltraToolbar> toolbars = new List<UltraToolbar>();
			foreach (UltraToolbar toolbar in m_Manager.Toolbars)
				if (toolbar.Visible && toolbar.DockedPosition == m_Position)
					toolbars.Add(toolbar);
			toolbars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			bool vertical = m_Position == DockedPosition.Left || m_Position == DockedPosition.Right;
			// Docked controls stack in reverse order of adding, so the first row is added last.
			for (int i = toolbars.Count - 1; i >= 0; i--)
			{
				UltraToolbar toolbar = toolbars[i];
				ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				MenuStrip menuStrip = strip as MenuStrip;
				if (menuStrip != null)
				{
					menuStrip.MenuActivate += (s, e) => m_MenuActive = true;
					menuStrip.MenuDeactivate += (s, e) =>
					{
						m_MenuActive = false;
						if (m_RebuildPending)
							BeginInvoke(new MethodInvoker(Rebuild));
					};
				}
				strip.Name = toolbar.Key;
				strip.Text = toolbar.Text;
				strip.Tag = toolbar;
				strip.GripStyle = toolbar.IsMainMenuBar || m_Manager.LockToolbars ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
				strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
				if (vertical)
					strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				bool first = true;
				foreach (ToolBase tool in toolbar.Tools)
				{
					if (!tool.IsShown)
						continue;
					if (tool.InstanceProps.IsFirstInGroup && !first)
						strip.Items.Add(new ToolStripSeparator());
					strip.Items.Add(ToolStripBuilder.Create(tool, m_Manager, toolbar.IsMainMenuBar));
					first = false;
				}
				Controls.Add(strip);
			}
			ResumeLayout(true);
		}

		TextBox FocusedTextBox()
		{
			foreach (Control control in Controls)
			{
				ToolStrip strip = control as ToolStrip;
				if (strip == null)
					continue;
				foreach (ToolStripItem item in strip.Items)
				{
					ToolStripTextBox box = item as ToolStripTextBox;
					if (box != null && box.Focused)
						return box.TextBox;
				}
			}
			return null;
		}

		ToolStripDropDown OpenDropDown()
		{
			foreach (Control control in Controls)
			{
				ToolStrip strip = control as ToolStrip;
				if (strip == null)
					continue;
				foreach (ToolStripItem item in strip.Items)
				{
					ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
					if (dropDownItem != null && dropDownItem.HasDropDownItems && dropDownItem.DropDown.Visible)
						return dropDownItem.DropDown;
				}
			}
			return null;
		}
	}
}
