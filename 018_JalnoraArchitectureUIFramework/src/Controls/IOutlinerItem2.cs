namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// An outliner item that can be dragged and dropped (the report editor's document and controls).
	/// </summary>
	public interface IOutlinerItem2 : IOutlinerItem_DragDrop
	{
	}
}
