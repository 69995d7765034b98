using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// The base outliner entry. Checks, drag/drop, context menus and refresh events come from the
	/// IOutlinerItem_ interfaces that extend it.
	/// </summary>
	public interface IOutlinerItem 
	{
		//gets the image for this item
		Image Image { get; }

		//gets the text for this item
		string Text { get; }
        
		//Returns the list of outlineritem objects that are children of the current
		IOutlinerItem[] Children { get; }
        
		//Returns true of the ouliner item has any children, otherwise false.
		bool HasChildren { get; }
        
		//Called by the outliner when the mouse has been hovered over this item.
		void OnMouseEnter();
        
		//Called by the outliner when the mouse leaves this item
		void OnMouseLeave();
        
		//Called by the outliner when the item has been selected and double-clicked.
		void OnSelect();
	}
}
