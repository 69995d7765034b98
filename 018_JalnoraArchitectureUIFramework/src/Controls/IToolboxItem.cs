using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	//Indicates the action to be performed by the control after the item has been selected from the toolbox
	public enum ToolBoxAction
	{
		None, //Note that this is equivalent to return null, we won't do anything
		Drag, //We want to drag the item from the toolbox,
		// Names the callers also use (values of their own).
		CREATE_OBJECT = 1000,
		Insert = 1001,
	}

	
	public interface IToolboxItem
	{
		//Returns the image for this item
		Icon Image { get; }
	
		//Returns the name of this item
		string Name { get; }
				
		//Returns the data to be used when dragging this object from the toolbox
		object DragDataObject { get; }

		/// <summary>
		/// Called when the item is picked. Drag starts a drag with DragDataObject, and None does
		/// nothing.
		/// </summary>
		ToolBoxAction Select();
	}
}
