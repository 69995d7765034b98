/*
 * Turns package menu, command and group definitions into toolbar-manager tools. AddMenus only
 * queues each resolver's arrays in static lists. BuildMenus later drains them in a fixed order:
 * commands become tools keyed by package and id, groups are read and merged by key, and menus are
 * read, merged and turned into the main menu bar, toolbars and context menus whose children are
 * looked up among the command tools. Popups are built once and cached on their MenuCollection's
 * Tag. When a menu drops down, BeforeMenuDropdown collects the command keys in its tree and asks
 * the command manager to query them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Packages.Definition;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Packages;
using Menu = Jalnora.Packages.Definition.Menu;
using Command = Jalnora.Packages.Definition.Command;

namespace Jalnora.FrameworkDE
{
	internal class MenuBuilder : IMenuBuilder
	{
		private readonly MenuManager m_MenuManager;
		private readonly CommandManager m_CommandManager;
		/// <summary>
		/// May be null; CreateMenus then skips Mainmenu definitions, and BuildMenus skips
		/// access-key assignment for the bar.
		/// </summary>
		private readonly UltraToolbar m_MainMenuBar;

		public MenuBuilder(MenuManager manager, CommandManager commandManager)
		{
			m_MenuManager = manager;
			m_MainMenuBar = manager.GetMainMenuBar();
            m_CommandManager = commandManager;
			// DynamicListTool.CommandManager is static, so every dynamic list shares the manager
			// of the most recently constructed builder.
			DynamicListTool.CommandManager = commandManager;
		}


		/// <summary>
		/// Resolves the "package" property in three ways. An empty value gives the resolver's
		/// default Guid. A value starting with '#' is an alias, so "#core" becomes
		/// res.GetGuid("core"). Anything else is parsed as a Guid literal, and new Guid throws
		/// FormatException when the text is not one.
		/// </summary>
		private static Guid GetPackage(object n, IMenuResolver res)
		{
			string value = PropertyAccessor.GetValueString(n, "package");
			if (value.Length == 0)
				return res.GetDefaultGuid();

			if (value[0] == '#')
				return res.GetGuid(value.Substring(1));

			return new Guid(value);
		}

		/// <summary>
		/// Matches the text to a Shortcut enum name, ignoring case, so "ctrls" gives
		/// Shortcut.CtrlS. Empty or unparsable text falls back to Shortcut.None instead of
		/// throwing.
		/// </summary>
		private static Shortcut GetShortcut(CommandDefinition n)
		{
			string val = n.shortcut;
			if (string.IsNullOrEmpty(val))
				return Shortcut.None;

			try
			{
				object shortcut = Enum.Parse(typeof(Shortcut), val, true);
				return (Shortcut)shortcut;
			}
			catch
			{
				return Shortcut.None;
			}
		}

		/// <summary>
		/// Prefers resourceId over id, with null treated as empty, and returns the resolver's
		/// string for that id as the caption.
		/// </summary>
		private static string GetName(CommandDefinition commandDef, IMenuResolver res)
		{
			string id = EmptyIfNull(commandDef.resourceId);
			if (id.Length == 0)
				id = EmptyIfNull(commandDef.id);
			return res.GetString(id);
		}

		private static string GetName(Menu menu, IMenuResolver res)
		{
			return res.GetString( menu.id);
		}

		/// <summary>
		/// A popup's name takes precedence over its id when looking up the caption.
		/// </summary>
		private static string GetName(Popup popup, IMenuResolver res)
		{
			string id = EmptyIfNull(popup.name);
			if (id.Length == 0)
				id = EmptyIfNull(popup.id);
			return res.GetString(id);
		}

		private static string GetName(Group group, IMenuResolver res)
		{
			return res.GetString(group.id);
		}

		private static string EmptyIfNull(string val)
		{
			return (val == null) ? "" : val;
		}

		#region Internal Methods

		/// <summary>
		/// Uses the id as the key when present; otherwise it uses the localized caption with
		/// '&amp;' mnemonic markers removed, so "&amp;Tools" becomes "Tools".
		/// </summary>
		internal static string GetKey(Group n, IMenuResolver res)
		{
			if (!string.IsNullOrEmpty(n.id))
				return n.id;

			return GetName(n, res).Replace("&", "");
		}

		internal static string GetKey(Popup n, IMenuResolver res)
		{
			if (!string.IsNullOrEmpty(n.id))
				return n.id;

			return GetName(n, res).Replace("&", "");
		}

		/// <summary>
		/// Every Mainmenu definition gets the same key, the string form of MenubarID's package
		/// Guid, whatever its own id is.
		/// </summary>
		internal static string GetKey(Menu n, IMenuResolver res)
		{
			if (n.type == MenuType.Mainmenu)
				return MenubarID.Package.ToString();

			if (!string.IsNullOrEmpty(n.id))
				return n.id;

			return GetName(n, res).Replace("&", "");
		}

		#endregion

		/// <summary>
		/// The image name defaults to the command id and the index defaults to 0. An explicit
		/// imageIndex overrides the default, and imageType Icon is checked last, so it forces -1
		/// even when an index is given.
		/// </summary>
		private static Image GetImage(CommandDefinition n, IMenuResolver res)
		{
			string image = n.image ?? n.id;
			string path = image;
			int idx = 0;
			if (n.imageIndexSpecified)
				idx = n.imageIndex;
			if (n.imageTypeSpecified && n.imageType == CommandDefinitionImageType.Icon)
				idx = -1;
			return res.GetImage(GetPackage(n, res), path, idx);
		}

		/// <summary>
		/// Built on a Guid created once per process, so it cannot collide with a package key.
		/// ReadMenus files every Mainmenu definition under it, which merges them all into one menu.
		/// </summary>
		private static readonly CommandKey MenubarID = new CommandKey(Guid.NewGuid(), "MenubarID");

		/// <summary>
		/// Maps each item to a tool. A command is looked up in hashComm by its package and refid
		/// and is skipped if no tool exists, for example when CreateCommands filtered it out. A
		/// nested collection goes through CreatePopup, which gives no tool unless its definition is
		/// a Popup. The out collection lists the keys of tools that start a visual group.
		/// </summary>
		private ToolBase[] CreateMenuChildren(ICollection<MenuCollectionItem> items, ObjectById<ToolBase> hashComm, out ICollection<string> groupsFirstItemsKeys)
		{
			List<ToolBase> menuChildren = new List<ToolBase>();
			groupsFirstItemsKeys = new List<string>();

			if (items != null && items.Count > 0)
			{
				MenuCollectionItem previousChild = null;
				foreach (MenuCollectionItem item in items)
				{
					ToolBase tool = null;
					Command command = item.Definition as Command;
					if (command != null)
					{
						Guid package = GetPackage(command, item.Resolver);
						tool = hashComm.Get( new CommandKey(package, command.refid));
						if (tool != null)
						{
							if (command.style == CommandStyle.RadioButton)
								tool.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;

							// The initial visibility is applied only to a tool already attached to
							// a toolbars manager.
							if (command.initVisibleSpecified && tool.ToolbarsManager != null)
								tool.CustomizedVisible = command.initVisible ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
						}
					}
					else
                    {
						MenuCollection popup = item as MenuCollection;
						if (popup != null)
							tool = CreatePopup(hashComm, popup);
					}

					if (tool != null)
                    {
						menuChildren.Add(tool);

						// A tool starts a group when its item is flagged first-in-group or the
						// previous item was last-in-group. previousChild is updated even for
						// skipped items, so a skipped item flagged last still marks the next tool.
						if (item.IsFirstInGruop || (previousChild != null && previousChild.IsLastInGruop))
							groupsFirstItemsKeys.Add(tool.Key);
                    }

					previousChild = item;
				}
			}

			return menuChildren.ToArray();
		}
		
		/// <summary>
		/// Uses the tool cached in popup.Tag when present, so a popup reached from several menus is
		/// built and registered only once. A dynamic popup becomes a DynamicListTool that refills
		/// itself through UpdateDynamicMenu; any other popup becomes a plain ListTool.
		/// </summary>
		private ToolBase CreatePopup(ObjectById<ToolBase> hashComm, MenuCollection popup)
		{
			ToolBase popupTool = popup.Tag as ToolBase;
			if (popupTool == null)
			{
				IMenuResolver res = popup.Resolver;
				Popup pop = popup.Definition as Popup;
				if (pop != null)
				{
					string key = GetKey(pop, res);
					ICollection<string> groupsFirstItemsKeys;
					ToolBase[] menuChildren = CreateMenuChildren(popup.Items, hashComm, out groupsFirstItemsKeys);
					ListTool popupMenu;
					if (pop.dynamicSpecified && pop.dynamic)
					{
						Guid package = GetPackage(popup, res);
						// Visibility is managed automatically unless the definition explicitly
						// sets it to false.
						bool autoManageVisibility = !pop.autoManageVisibilitySpecified || pop.autoManageVisibility;
						if (pop.contextSpecified)
							popupMenu = new DynamicListTool(key, new CommandKey(package, key), new DynamicListTool.DynamicListUpdater(UpdateDynamicMenu), pop.context.ToString(), autoManageVisibility);
						else
							popupMenu = new DynamicListTool(key, new CommandKey(package, key), new DynamicListTool.DynamicListUpdater(UpdateDynamicMenu), autoManageVisibility);
					}
					else
						popupMenu = new ListTool(key);

					popupMenu.BeforeToolDropdown += new BeforeToolDropdownEventHandler(BeforeMenuDropdown);

					if (menuChildren.Length > 0)
					{
						popupMenu.AddToolRange(menuChildren);

						// Looks the keys up in the popup's own Tools, so these flags apply to this
						// popup's instances only.
						foreach (string itemKey in groupsFirstItemsKeys)
							popupMenu.Tools[itemKey].InstanceProps.IsFirstInGroup = true;
					}

					popupTool = popupMenu;

					popupTool.SharedProps.Caption = GetName(pop, res);
					popupTool.SharedProps.Category = "Common";
					popupTool.SharedProps.ToolTipText = popupTool.SharedProps.Caption;

					m_MenuManager.AddToToolManager(popupTool);

					// Caches the tool for later CreatePopup calls on this same collection.
					popup.Tag = popupTool;
				}
			}

			return popupTool;
		}

		/// <summary>
		/// Picks the context data for the refill. The MenuManager's last context data is used when
		/// it is set. Otherwise, only a QuickNavigation popup uses the navigator's current
		/// selection. In all other cases the context stays unset.
		/// </summary>
		private void UpdateDynamicMenu(DynamicListTool dynMenu)
		{
			if (dynMenu == null)
				return;

			DynamicMenuData data = new DynamicMenuData();
			if (MenuManager.LastContextData != null)
			{
				data.Context = MenuManager.LastContextData;
			}
			else
			{
				if (dynMenu.Context.Length > 0 && dynMenu.Context == PopupContext.QuickNavigation.ToString())
				{
					INavigatorService serv = UIServices.Navigator;
					if (serv != null)
						data.Context = serv.GetNavigator().CurrentSelection;
				}
			}

			m_MenuManager.UpdateDynamicMenu(dynMenu, data, dynMenu.CommandKey.Package);
		}

		/// <summary>
		/// Gathers the distinct command keys under the opening menu and queries them in a single
		/// call. DirtyMetrics follows so that the menu's layout is recomputed after the query.
		/// </summary>
		private void BeforeMenuDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			BasePopupMenuTool tool = sender as BasePopupMenuTool;
			if (tool == null)
				return;

			Dictionary<CommandKey, object> commands = new Dictionary<CommandKey,object>();
			AddMenuCommandKeys( tool, commands);
			if (commands.Count > 0)
			{
				m_CommandManager.QueryCommands( commands.Keys);
				tool.DirtyMetrics();
			}
		}

		/// <summary>
		/// Walks the tree depth first and records each non-empty command key once. An item whose
		/// key was already recorded is not descended into again; items with no key are always
		/// descended when they are lists.
		/// </summary>
		private void AddMenuCommandKeys(IMenuList menu, Dictionary<CommandKey, object> commands)
		{
			foreach (object child in menu.Items)
			{
				IMenuItem item = child as IMenuItem;
				bool follow = true;
				if (item != null && item.CommandKey != CommandKey.Empty)
				{
					if (commands.ContainsKey(item.CommandKey))
						follow = false;
					else
						commands.Add(item.CommandKey, null);
				}

				if (follow)
				{
					IMenuList list = child as IMenuList;
					if (list != null)
						AddMenuCommandKeys(list, commands);
				}
			}
		}

		/// <summary>
		/// Returns null rather than an empty list when there are no items; MenuCollection
		/// construction and the merge loops receive that null. Items that are not a Command, Group
		/// or Popup are ignored. A nested group is resolved through ReadGroup but is not stored in
		/// hashGroup here.
		/// </summary>
		private IEnumerable<MenuCollectionItem> ReadMenuChildren(ICollection items, ObjectById<MenuCollection> hashGroup, IMenuResolver res, bool cloneGroups)
		{
			List<MenuCollectionItem> menus = null;
			if (items != null && items.Count > 0)
			{
				menus = new List<MenuCollectionItem>();
				foreach (object item in items)
				{
					Command comm = item as Command;
					if (comm != null)
						menus.Add(new MenuCollectionItem(comm, res));
					else
					{
						Group group = item as Group;
						if (group != null)
						{
							MenuCollection groupMenu = ReadGroup(group, hashGroup, res, cloneGroups);
							menus.Add(groupMenu);
						}
						else
						{
							Popup popup = item as Popup;
							if (popup != null)
							{
								MenuCollection popupMenu = ReadPopup(popup, hashGroup, res, cloneGroups);
								menus.Add(popupMenu);
							}
						}
					}
				}
			}

			return menus;
		}

		private MenuCollection ReadPopup(Popup popup, ObjectById<MenuCollection> hashGroup, IMenuResolver res, bool cloneGroups)
		{
			IEnumerable<MenuCollectionItem> menus = ReadMenuChildren(popup.Items, hashGroup, res, cloneGroups);
			MenuCollection popupMenu = new MenuCollection(popup, res, menus);
			return popupMenu;
		}

		/// <summary>
		/// Skips definitions whose tags the product does not support and definitions whose type
		/// CreateTool cannot build. Each remaining tool is keyed by package and id in hashComm,
		/// registered with the toolbars manager, and wired to the command manager through its
		/// ToolClick event, with the context name passed when one is given.
		/// </summary>
		private void CreateCommands(IEnumerable<CommandDefinition> commands, ObjectById<ToolBase> hashComm, IMenuResolver res)
		{
			if (commands == null)
				return;

			foreach (CommandDefinition n in commands)
			{
				if ( UIServices.ProductInfo.Support (n.tags))
				{
					Guid package = GetPackage(n, res);
					string commandId = n.id;
					CommandKey cmdKey = new CommandKey(package, commandId);

					ToolBase tool = CreateTool(n, cmdKey);
					if (tool != null)
					{
						tool.SharedProps.Caption = GetName(n, res);
						tool.SharedProps.Category = "Common";
						Shortcut sh = GetShortcut(n);
						tool.SharedProps.Shortcut = sh;

						Image image = GetImage(n, res);
						if (image != null)
						{
							Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
							appearance.Image = image;
							tool.SharedProps.AppearancesSmall.Appearance = appearance;
						}

						hashComm.Add(cmdKey, tool);
						m_MenuManager.AddToToolManager(tool);

						m_CommandManager.AddGlobalInvoker(cmdKey, tool, "ToolClick", n.contextSpecified ? n.context.ToString() : null);
					}
				}
			}
		}

        /// <summary>
        /// The tool key has the form "name::package", so id Save in package g gives "Save::g". An
        /// unspecified type or Button gives a MenuButton; any type not listed here returns null.
        /// </summary>
        private static ToolBase CreateTool(CommandDefinition commandDefinition, CommandKey cmdKey)
		{
			CommandDefinitionType type = commandDefinition.type;
			string key = cmdKey.Name + "::" + cmdKey.Package;
			if (!commandDefinition.typeSpecified || type == CommandDefinitionType.Button)
				return new MenuButton(key, cmdKey);

			switch (type)
			{
				case CommandDefinitionType.Combolist:
					{
						return new TextButton(key, cmdKey);
					}
				case CommandDefinitionType.State:
					return new StateButton(key, cmdKey);
				case CommandDefinitionType.Color:
					return new ColorPicker(key, cmdKey);
				case CommandDefinitionType.Font:
					return new FontList(key, cmdKey);
				case CommandDefinitionType.List:
					{
						ComboList combo = new ComboList(key, cmdKey);
						ValuesValue[] values = commandDefinition.Values;
						if (values != null)
						{
							foreach (ValuesValue val in values)
							{
								string data = val.data;
								string text = val.text;
								// Entries whose data or text is empty are left out of the value
								// list.
								if (data.Length > 0 && text.Length > 0)
									combo.ValueList.ValueListItems.Add(data, text);
							}
						}

						if (commandDefinition.widthSpecified)
							combo.SharedProps.Width = (int)commandDefinition.width;

						return combo;
					}
			}

			return null;
		}
		
		/// <summary>
		/// Top-level groups are never cloned, so a later definition with the same key extends the
		/// stored group. Only groups that did not merge are added to hashGroup.
		/// </summary>
		private void ReadGroups(IEnumerable<Group> groups, ObjectById<MenuCollection> hashGroup, IMenuResolver res)
		{
			if (groups == null)
				return;

			foreach (Group n in groups)
			{
				CommandKey cmdKey;
				bool merged;
				MenuCollection menu = ReadGroup(n, hashGroup, res, false, out cmdKey, out merged);
				if (!merged)
					hashGroup.Add(cmdKey, menu);
			}
		}

		private MenuCollection ReadGroup(Group group, ObjectById<MenuCollection> hashGroup, IMenuResolver res, bool clone)
		{
			CommandKey cmdKey;
			bool merged;
			return ReadGroup(group, hashGroup, res, clone, out cmdKey, out merged);
		}

		/// <summary>
		/// The key comes from refid when set, otherwise from id. A null key never matches a stored
		/// group.
		/// </summary>
		private MenuCollection ReadGroup(Group group, ObjectById<MenuCollection> hashGroup, IMenuResolver res, bool clone, out CommandKey cmdKey, out bool merged)
		{
			Guid package = GetPackage(group, res);
			
			IEnumerable<MenuCollectionItem> menus = ReadMenuChildren(group.Items, hashGroup, res, clone);
			string strId = string.IsNullOrEmpty(group.refid) ? group.id : group.refid;
			cmdKey = strId == null ?  CommandKey.Empty : new CommandKey(package, strId);

			MenuCollection groupMenu;
			// When a group with the same package and id (or refid) already exists, its items are
			// merged. With clone set, the new MenuCollection takes a copy of the existing items, so
			// the Add calls below leave the stored group as it is; without it they extend it.
			if (!cmdKey.Equals(CommandKey.Empty) && (groupMenu = hashGroup.Get(cmdKey)) != null)
			{
				if (clone)
					groupMenu = new MenuCollection(group, groupMenu.Resolver, groupMenu.Items);

				if (menus != null)
				{
					foreach (MenuCollectionItem menu in menus)
						groupMenu.Items.Add(menu);
				}

				merged = true;
			}
			else
			{
				// An anonymous group gets a random key, so it is never merged with another group.
				if (cmdKey == CommandKey.Empty)
					cmdKey = new CommandKey(package, Guid.NewGuid().ToString());

				groupMenu = new MenuCollection(group, res, menus);
				merged = false;
			}

			return groupMenu;
		}

		/// <summary>
		/// Collections already marked Sorted are skipped. Groups are sorted with lockPopups true
		/// and menus with false.
		/// </summary>
		private static void SortMenuCollections(IEnumerable<MenuCollection> menuCollections, bool lockPopups)
        {
			if (menuCollections == null)
				return;

			foreach (MenuCollection menuCollection in menuCollections)
			{
				if (!menuCollection.Sorted)
					menuCollection.SortItems(lockPopups);
			}
		}
		
		/// <summary>
		/// Children are always read with cloning on, so a group referenced from a menu is copied,
		/// and additions from the menu do not change hashGroup. Menus with the same key merge their
		/// children; an id-less menu gets a random key and always stays separate.
		/// </summary>
		private void ReadMenus(IEnumerable<Menu> menus, ObjectById<MenuCollection> hashMenu, ObjectById<MenuCollection> hashGroup, IMenuResolver res)
		{
			if (menus == null)
				return;

			foreach (Menu n in menus)
			{
				IEnumerable<MenuCollectionItem> childs = ReadMenuChildren(n.Items, hashGroup, res, true);

				Guid package = GetPackage(n, res);
				CommandKey cmdKey = (n.type == MenuType.Mainmenu) ? MenubarID : (n.id == null ? CommandKey.Empty : new CommandKey(package, n.id));
				
				MenuCollection menu;
				if (cmdKey == CommandKey.Empty || (menu = hashMenu.Get(cmdKey)) == null)
				{
					menu = new MenuCollection(n, res, childs);
					if (cmdKey == CommandKey.Empty)
						cmdKey = new CommandKey(package, Guid.NewGuid().ToString());    
					hashMenu.Add(cmdKey, menu);
				}
				else
				{
					if (childs != null)
						foreach (MenuCollectionItem child in childs)
							menu.Items.Add(child);
				}
			}
		}

		/// <summary>
		/// Child tools are built before the type switch, so popups are created and registered even
		/// when the menu itself is skipped. Menu types not listed in the switch produce nothing.
		/// </summary>
		private void CreateMenus(IEnumerable<MenuCollection> menus, ObjectById<ToolBase> hashComm)
		{
			foreach (MenuCollection menu in menus)
			{
				Menu menuDef = menu.Definition as Menu;
				if (menuDef != null)
				{
					ICollection<string> groupsFirstItemsKeys;
					ToolBase[] childTools = CreateMenuChildren(menu.Items, hashComm, out groupsFirstItemsKeys);
					switch (menuDef.type)
					{
						case MenuType.Mainmenu:
							{
								// Without a main menu bar, Mainmenu definitions are skipped.
								if (m_MainMenuBar == null)
									continue;
								CreateMenuBar(m_MainMenuBar.Tools, childTools, groupsFirstItemsKeys);
							}
							break;
						case MenuType.Toolbar:
							{
								CreateToolbar(menu.Resolver, menuDef, childTools, groupsFirstItemsKeys);
							}
							break;
						case MenuType.ContextMenu:
							{
								CreateContextMenu(menu.Resolver, menuDef, childTools, groupsFirstItemsKeys);
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// The context menu's key comes from GetKey, and its command key comes from its package and
		/// id. It is registered with the toolbars manager, and BeforeMenuDropdown runs each time it
		/// opens.
		/// </summary>
		private void CreateContextMenu(IMenuResolver res, Menu menuDef, IEnumerable<ToolBase> childTools, IEnumerable<string> groupsFirstItemsKeys )
		{
			Guid package = GetPackage(menuDef, res);
			string id = menuDef.id;
			ContextPopupMenu menu = new ContextPopupMenu( GetKey(menuDef, res), new CommandKey(package, id));
			
			if (childTools != null)
			{
				menu.AddToolRange(childTools);
				foreach (string key in groupsFirstItemsKeys)
					menu.Tools[key].InstanceProps.IsFirstInGroup = true;
			}

			menu.BeforeToolDropdown += new BeforeToolDropdownEventHandler(BeforeMenuDropdown);

			m_MenuManager.AddToToolManager(menu);
		}
		
		/// <summary>
		/// An existing toolbar with the same package and id is reused. Its caption, visibility and
		/// docking are set only when the toolbar is first created, and a row or column of zero is
		/// ignored. Child tools are appended in both cases.
		/// </summary>
		private void CreateToolbar(IMenuResolver res, Menu menuDef, ToolBase[] childTools, IEnumerable<string> groupsFirstItemsKeys)
		{
			Guid package = GetPackage(menuDef, res);
			string id = menuDef.id;
			UltraToolbar toolbar = m_MenuManager.GetToolBar(package, id);
			if (toolbar == null)
			{
				toolbar = m_MenuManager.CreateToolbar(package, id);
				toolbar.Text = GetName(menuDef, res);
				bool visible = !menuDef.visibleSpecified || menuDef.visible;
				toolbar.Visible = visible;
				if (menuDef.rowSpecified && menuDef.row > 0)
					toolbar.DockedRow = (int)menuDef.row;

				if (menuDef.columnSpecified && menuDef.column > 0)
					toolbar.DockedColumn = (int)menuDef.column;
			}

			if (childTools != null)
			{
				toolbar.Tools.AddRange(childTools);
				foreach (string key in groupsFirstItemsKeys)
					toolbar.Tools[key].InstanceProps.IsFirstInGroup = true;
			}
		}

		/// <summary>
		/// ToolsCollection.AddTool(key) adds an instance of a tool already in the manager's root
		/// collection, which is why the child tools must first pass through AddToToolManager.
		/// </summary>
		private static void CreateMenuBar(ToolsCollection parent, IEnumerable<ToolBase> childTools, IEnumerable<string> groupsFirstItemsKeys)
		{
			if (childTools != null)
			{
				foreach (ToolBase child in childTools)
					parent.AddTool(child.Key);

				foreach (string key in groupsFirstItemsKeys)
					parent[key].InstanceProps.IsFirstInGroup = true;
			}
		}

		/// <summary>
		/// Gives each caption in one collection a distinct mnemonic letter, using 26 flags shared
		/// by upper and lower case. An existing '&amp;' reserves the letter after it. Otherwise the
		/// first free uppercase letter is marked, and if there is none, the first free lowercase
		/// letter. Example: "Edit" becomes "&amp;Edit" and reserves E; in "Export" E is taken and
		/// there is no other capital, so it becomes "E&amp;xport".
		/// </summary>
		private static void AddToolsAccessKey(ToolsCollectionBase parent)
		{
			bool[] options = new bool[26];
			for (int i = 0; i <= 25; i++)
				options[i] = false;

			foreach (ToolBase tool in parent)
			{
				// i is the index just after the '&', so 0 means the caption has none. A caption
				// ending in '&' yields i == Length and matches neither branch.
				int i = tool.SharedProps.Caption.IndexOf('&') + 1;
				if (i == 0)
				{
					string caption = tool.SharedProps.Caption;
					for (; i < caption.Length; i++)
					{
						char c = caption[i];
						if (c >= 'A' && c <= 'Z' && !options[c - 'A'])
						{
							options[c - 'A'] = true;
							tool.SharedProps.Caption = caption.Insert(i, "&");
							break;
						}
					}
					if (i >= caption.Length)
					{
						i = 0;
						for (; i < caption.Length; i++)
						{
							char c = caption[i];
							if (c >= 'a' && c <= 'z' && !options[c - 'a'])
							{
								options[c - 'a'] = true;
								tool.SharedProps.Caption = caption.Insert(i, "&");
								break;
							}
						}
					}
				}
				else if (i < tool.SharedProps.Caption.Length)
				{
					// Upper-casing makes "&file" reserve the same flag as "&File".
					char c = tool.SharedProps.Caption.ToUpper(System.Globalization.CultureInfo.InvariantCulture)[i];
					if (c >= 'A' && c <= 'Z')
						options[c - 65] = true;
				}

				// Nested popup menus get their own flag table through the recursive call.
				if (tool is PopupMenuTool)
					AddToolsAccessKey((tool as PopupMenuTool).Tools);
			}
		}

		#region IMenuBuilder Members

		/// <summary>
		/// These lists are static and shared by every instance. AddMenus fills them, and BuildMenus
		/// consumes them and resets them to null, so definitions added after a build form a new
		/// batch.
		/// </summary>
		private static List<KeyValuePair<IMenuResolver, IEnumerable<Menu>>> menuDefinitions;
		private static List<KeyValuePair<IMenuResolver, IEnumerable<CommandDefinition>>> commandDefinitions;
		private static List<KeyValuePair<IMenuResolver, IEnumerable<Group>>> groupDefinitions;

		public void AddMenus(Packages.Definition.Menu[] menus, Packages.Definition.CommandDefinition[] commands, Packages.Definition.Group[] groups, IMenuResolver resolver)
        {
			if (menuDefinitions == null)
				menuDefinitions = new List<KeyValuePair<IMenuResolver, IEnumerable<Menu>>>();
			menuDefinitions.Add( new KeyValuePair<IMenuResolver, IEnumerable<Menu>>(resolver, menus) );

			if (commandDefinitions == null)
				commandDefinitions = new List<KeyValuePair<IMenuResolver, IEnumerable<CommandDefinition>>>();
			commandDefinitions.Add(new KeyValuePair<IMenuResolver, IEnumerable<CommandDefinition>>(resolver, commands));

			if (groupDefinitions == null)
				groupDefinitions = new List<KeyValuePair<IMenuResolver, IEnumerable<Group>>>();
			groupDefinitions.Add(new KeyValuePair<IMenuResolver, IEnumerable<Group>>(resolver, groups));
        }

		/// <summary>
		/// Orders resolver entries by the default Guid of each resolver.
		/// </summary>
		private sealed class MenuDefinitionComparer<TItem> : IComparer<KeyValuePair<IMenuResolver, IEnumerable<TItem>>>
		{
			public int Compare(KeyValuePair<IMenuResolver, IEnumerable<TItem>> x, KeyValuePair<IMenuResolver, IEnumerable<TItem>> y)
			{
				return x.Key.GetDefaultGuid().CompareTo(y.Key.GetDefaultGuid());
			}
		}

		/// <summary>
		/// The order of steps matters. Commands come first because CreateMenuChildren looks tools
		/// up in hashComm, and groups come before menus because menus merge with and clone the
		/// stored groups. Each Sort starts at index 1, so the first registered resolver stays first
		/// and the rest are ordered by default Guid: [A, C, B] with B's Guid below C's becomes [A,
		/// B, C].
		/// </summary>
		public void BuildMenus()
		{
			ObjectById<ToolBase> hashComm = new ObjectById<ToolBase>("Command");
			ObjectById<MenuCollection> hashGroup = new ObjectById<MenuCollection>("Group");
			ObjectById<MenuCollection> hashMenu = new ObjectById<MenuCollection>("Menu");

			if (commandDefinitions != null)
			{
				if (commandDefinitions.Count > 1)
					commandDefinitions.Sort( 1, commandDefinitions.Count - 1, new MenuDefinitionComparer<CommandDefinition>());

				foreach (KeyValuePair<IMenuResolver, IEnumerable<CommandDefinition>> menuDefinition in commandDefinitions)
					CreateCommands(menuDefinition.Value, hashComm, menuDefinition.Key);
				
				// Resetting the list means a second BuildMenus call does not create the same
				// commands again.
				commandDefinitions = null;
			}

			if (groupDefinitions != null)
			{
				if (groupDefinitions.Count > 1)
					groupDefinitions.Sort(1, groupDefinitions.Count - 1, new MenuDefinitionComparer<Group>());

				foreach (KeyValuePair<IMenuResolver, IEnumerable<Group>> menuDefinition in groupDefinitions)
					ReadGroups(menuDefinition.Value, hashGroup, menuDefinition.Key);
				
				// Groups are sorted before menus are read, so the copies that ReadMenus clones
				// start from sorted items.
				SortMenuCollections(hashGroup.GetAll(), true);

				groupDefinitions = null;
			}

			if (menuDefinitions != null)
			{
				if (menuDefinitions.Count > 1)
					menuDefinitions.Sort(1, menuDefinitions.Count - 1, new MenuDefinitionComparer<Menu>());

				foreach (KeyValuePair<IMenuResolver, IEnumerable<Menu>> menuDefinition in menuDefinitions)
					ReadMenus(menuDefinition.Value, hashMenu, hashGroup, menuDefinition.Key);

				IEnumerable<MenuCollection> initialMenus = hashMenu.GetAll();
				SortMenuCollections(initialMenus, false);

				CreateMenus(initialMenus, hashComm);

				// Access keys are assigned to the main menu bar and to context menus only;
				// toolbars get none.
				if (m_MainMenuBar != null)
					AddToolsAccessKey(m_MainMenuBar.Tools);

				foreach (ContextPopupMenu contextMenu in m_MenuManager.ContextMenus)
					AddToolsAccessKey(contextMenu.Tools);

				// Each command tool that implements IMenuListItem gets itself as its
				// SharedProps.Tag.
				foreach (ToolBase tool in hashComm.GetAll())
				{
					if (tool is IMenuListItem)
						tool.SharedProps.Tag = tool;
				}

				menuDefinitions = null;
			}
		}

		#endregion
	}
}
