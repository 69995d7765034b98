namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// A tool window. Root can only be set, so callers must keep their own reference to the root
	/// item.
	/// </summary>
	public interface IOutliner : IToolWindow
	{
		//clears the contents of the outliner
		void Clear();

		//sets the root node of the outliner
		IOutlinerItem Root { set; }

		//sets the selected node of the outliner
		void SelectItem(IOutlinerSelectionResolver res);

		//gets the selected node of the outliner
		IOutlinerItem Selected { get; }
	}
}
