/*
 * Declares the menu service: showing and closing context menus, looking up menu items and contexts
 * by package Guid and menu id, and adding toolbars.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using Drawing = System.Drawing;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IMenuService : IGxService
	{
		/// <summary>
		/// The overloads differ in whether an active item is chosen by index or by key and whether
		/// extra contextData is passed; every overload takes the package Guid, menu id and a screen
		/// point.
		/// </summary>
		void ShowContextMenu(Guid packageId, string menuId, Point screenPoint);
		void ShowContextMenu(int activeItemIndex, Guid packageId, string menuId, Point screenPoint);
		void ShowContextMenu(string activeItemKey, Guid packageId, string menuId, Point screenPoint);
		void ShowContextMenu(Guid packageId, string menuId, Point screenPoint, object contextData);
		void ShowContextMenu(int activeItemIndex, Guid packageId, string menuId, Point screenPoint, object contextData);
		void ShowContextMenu(string activeItemKey, Guid packageId, string menuId, Point screenPoint, object contextData);
		void CloseContextMenu();

		IMenuItem GetMenuItem(Guid packageId, string menuId);
		IMenuList GetMenuItemContext(Guid packageId, string menuId);

		/// <summary>
		/// maxItems caps how many items the new toolbar holds.
		/// </summary>
		IMenuList AddToolBar(Guid packageId, string name, int maxItems);
		IMenuList RecentsToolbar { get; }
	}
}
