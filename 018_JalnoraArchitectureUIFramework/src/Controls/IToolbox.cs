namespace Jalnora.Architecture.UI.Framework.Controls
{
	//Raised when dragging an item from the toolbox
	public delegate void ToolboxItemDragged(IToolboxItem item);

	/// <summary>
	/// A tool window whose items are grouped by category name. ItemDragged reports items dragged
	/// out of it.
	/// </summary>
	public interface IToolbox : IToolWindow
	{
		//Get/Set the selected item
		IToolboxItem SelectedItem { get; set;}

		//Adds an item to the toolbox under an specific category
		void AddToolboxItem(IToolboxItem item, string category);

		//Removes all the items from the toolbox
		void RemoveAll();

		//Raised when an item is dragged from the toolbox
		event ToolboxItemDragged ItemDragged;
	}
}
