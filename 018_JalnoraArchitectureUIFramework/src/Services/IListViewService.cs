/*
 * Creates list views keyed by a Guid with an icon and context menu name, optionally bound to a
 * command target, and retrieves them by that Guid.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IListViewService
	{
		IListView CreateListView(Guid listViewId, Icon icon, string contextMenu, ICommandTarget commandTarget);
		IListView CreateListView(Guid listViewId, Icon icon, string contextMenu);
		IListView GetListView(Guid listViewId);
	}
}
