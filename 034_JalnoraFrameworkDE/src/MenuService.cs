using System;
using System.Drawing;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's menu service (UIServices.Menu): the context menus the packages declare (built at the
	/// start with the main menus, keyed by their id) shown at a screen point, with the context data
	/// their commands are handed; the menu items and toolbars of the main window.
	/// </summary>
	internal sealed class MenuService : IMenuService
	{
		private readonly MdiMainWindow m_Window;

		public MenuService(MdiMainWindow window)
		{
			m_Window = window;
		}

		public Guid Id { get { return UIServicesGuid.SMenuService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		public void ShowContextMenu(Guid packageId, string menuId, Point screenPoint)
		{
			ShowContextMenu(packageId, menuId, screenPoint, null);
		}

		public void ShowContextMenu(int activeItemIndex, Guid packageId, string menuId, Point screenPoint)
		{
			ShowContextMenu(packageId, menuId, screenPoint, null);
		}

		public void ShowContextMenu(string activeItemKey, Guid packageId, string menuId, Point screenPoint)
		{
			ShowContextMenu(packageId, menuId, screenPoint, null);
		}

		public void ShowContextMenu(Guid packageId, string menuId, Point screenPoint, object contextData)
		{
			MenuManager.LastContextData = contextData;
			m_Window.ToolBarManager.ShowPopup(menuId, screenPoint);
		}

		public void ShowContextMenu(int activeItemIndex, Guid packageId, string menuId, Point screenPoint, object contextData)
		{
			ShowContextMenu(packageId, menuId, screenPoint, contextData);
		}

		public void ShowContextMenu(string activeItemKey, Guid packageId, string menuId, Point screenPoint, object contextData)
		{
			ShowContextMenu(packageId, menuId, screenPoint, contextData);
		}

		/// <summary>
		/// A shown context menu closes itself when it loses the focus; nothing is kept open here.
		/// </summary>
		public void CloseContextMenu()
		{
		}

		/// <summary>
		/// The menu item of a package's command (its tool, keyed "command::package").
		/// </summary>
		public IMenuItem GetMenuItem(Guid packageId, string menuId)
		{
			string key = menuId + "::" + packageId;
			return m_Window.ToolBarManager.Tools.Exists(key) ? m_Window.ToolBarManager.Tools[key] as IMenuItem : null;
		}

		/// <summary>
		/// The context menu a package declared under the id.
		/// </summary>
		public IMenuList GetMenuItemContext(Guid packageId, string menuId)
		{
			return m_Window.ToolBarManager.Tools.Exists(menuId) ? m_Window.ToolBarManager.Tools[menuId] as IMenuList : null;
		}

		public IMenuList AddToolBar(Guid packageId, string name, int maxItems)
		{
			return (m_Window.Menu.GetToolBar(packageId, name) ?? m_Window.Menu.CreateToolbar(packageId, name)) as IMenuList;
		}

		public IMenuList RecentsToolbar
		{
			get { return m_Window.Menu.GetToolBar(UIPackageGuid.Core, "Recents") as IMenuList; }
		}
	}
}
