namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// An outliner item that can be dragged and dropped, shown active or not, has a context menu and
	/// tells of its changes (the report editor's controls).
	/// </summary>
	public interface IOutlinerItem3 : IOutlinerItem2, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh
	{
	}
}
