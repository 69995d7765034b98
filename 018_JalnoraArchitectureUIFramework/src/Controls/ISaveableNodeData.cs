namespace Jalnora.Architecture.UI.Framework.Controls
{
	//Defines the interface that objects that can be saved must implement.
	public interface ISaveableNodeData
	{
		//Saves the node to any ISaveNotifier implementation.
		void Save();
	}
}
