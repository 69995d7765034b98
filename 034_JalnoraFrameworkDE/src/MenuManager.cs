using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The menus and toolbars of the main window, kept in its toolbar manager: the main menu bar,
	/// the toolbars of the packages (keyed by package and id) and the context menus.
	/// </summary>
	public class MenuManager
	{
		private readonly ToolBarManager m_ToolBarManager;

		/// <summary>
		/// Context data handed to the commands of the context menu shown last; the command manager
		/// clears it after one execution.
		/// </summary>
		public static object LastContextData { get; set; }

		/// <summary>
		/// Gives the updaters that fill the dynamic menus of a package.
		/// </summary>
		public IDynamicMenuUpdaterManager DynamicMenuUpdaters { get; set; }

		public MenuManager(ToolBarManager toolBarManager)
		{
			m_ToolBarManager = toolBarManager;
		}

		public UltraToolbar GetMainMenuBar()
		{
			foreach (UltraToolbar toolbar in m_ToolBarManager.Toolbars)
			{
				if (toolbar.IsMainMenuBar)
					return toolbar;
			}
			return null;
		}

		/// <summary>
		/// Registers the tool with the toolbar manager; a tool whose key is already there is left as it is.
		/// </summary>
		public void AddToToolManager(ToolBase tool)
		{
			if (!m_ToolBarManager.Tools.Exists(tool.Key))
				m_ToolBarManager.Tools.Add(tool);
		}

		public IEnumerable<ContextPopupMenu> ContextMenus
		{
			get
			{
				foreach (ToolBase tool in m_ToolBarManager.Tools)
				{
					ContextPopupMenu menu = tool as ContextPopupMenu;
					if (menu != null)
						yield return menu;
				}
			}
		}

		private static string GetToolBarKey(Guid package, string id)
		{
			return id + "::" + package;
		}

		public UltraToolbar GetToolBar(Guid package, string id)
		{
			string key = GetToolBarKey(package, id);
			return m_ToolBarManager.Toolbars.Exists(key) ? m_ToolBarManager.Toolbars[key] : null;
		}

		/// <summary>
		/// Adds an empty toolbar docked at the top, after the ones already there.
		/// </summary>
		public UltraToolbar CreateToolbar(Guid package, string id)
		{
			UltraToolbar toolbar = new UltraToolbar(GetToolBarKey(package, id));
			toolbar.DockedPosition = DockedPosition.Top;
			toolbar.DockedRow = m_ToolBarManager.Toolbars.Count;
			m_ToolBarManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
			return toolbar;
		}

		/// <summary>
		/// Asks the package's updaters, in chain order, to fill the menu; the first that handles it ends the walk.
		/// </summary>
		public void UpdateDynamicMenu(DynamicListTool dynMenu, DynamicMenuData data, Guid package)
		{
			if (DynamicMenuUpdaters == null)
				return;

			foreach (IDynamicMenuUpdater updater in DynamicMenuUpdaters.CurrentChainOfUpdaters(package))
			{
				if (updater != null && updater.UpdateDynamicMenu(dynMenu, data))
					break;
			}
		}

		/// <summary>
		/// The command tools shown on the visible toolbars and the main menu bar.
		/// </summary>
		public IEnumerable<IMenuItem> GetActiveItems()
		{
			foreach (UltraToolbar toolbar in m_ToolBarManager.Toolbars)
			{
				if (!toolbar.Visible)
					continue;

				foreach (ToolBase tool in toolbar.Tools)
				{
					IMenuItem item = tool as IMenuItem;
					if (item != null)
						yield return item;
				}
			}
		}

		public bool TryExecuteMenuActionByShortcut(int keyCode, Keys modifierKeys)
		{
			return m_ToolBarManager.TryExecuteMenuActionByShortcut(keyCode, modifierKeys);
		}
	}
}
