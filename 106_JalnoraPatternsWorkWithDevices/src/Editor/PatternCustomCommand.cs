/*
 * Custom command identifiers numbered from zero, covering device filter, order and callback
 * actions and layout refresh, creation, drag and item insertion.
 */
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public enum PatternCustomCommand
	{
		DeviceChangeFilters = 0,
		DeviceChangeOrders,
		DeviceCallbackExec,
		LayoutRefreshData,
		LayoutAddAction,
		LayoutDragAction,
		CreateLayout,
		LayoutInsertActionItem,
		LayoutInsertDataItem,
		LayoutInsertGridItem,
		LayoutInsertSimpleGridItem,
		LayoutInsertFactoryItem
	}
}
