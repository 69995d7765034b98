namespace Jalnora.Architecture.UI.Framework.Controls
{
	//Specifies an outliner item implements drag/drop.
	public interface IOutlinerItem_DragDrop : IOutlinerItem
	{
		//Removes the item from it's parent.
		void Remove();

		//Clones an item in order to drag/drop it
		IOutlinerItem Clone();

		//Returns true if the item can be added to the parent.
		bool CanAdd(IOutlinerItem item);

		//Adds an outliner item to the parent.
		IOutlinerItem Add(IOutlinerItem item);

		//Inserts an item into a specific position
		IOutlinerItem Insert(IOutlinerItem afterItem, IOutlinerItem item);
	}

}
