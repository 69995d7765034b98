namespace Jalnora.Architecture.UI.Framework.Controls
{
	//The IOutlinerItem_Active interface is an IOutlinerItem that has the notion of being the active
	//one for it's parent.
	public interface IOutlinerItem_Active : IOutlinerItem
	{
		//Returns true if the outliner item is the 'active' one for it's parent.
		//This is to provide the user with a notion of which item is the one that
		//will be used by default. The active should always be reachable from the
		//same parent, but obviously not the same child item.
		bool IsActive { get; }
	}
}
