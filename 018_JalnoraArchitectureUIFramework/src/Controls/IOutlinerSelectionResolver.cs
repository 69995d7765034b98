namespace Jalnora.Architecture.UI.Framework.Controls
{
	//Selection resolver is used in outliners to indicate which selection resolver
	//should be presented via antialiasing in multiple selection scenarios.
	public interface IOutlinerSelectionResolver
	{
		//Returns the number of items currently selected for antialias.
		int SelectionCount { get; }

		//Returns true if the item is one of the selected in the resolver.
		bool IsSelected(IOutlinerItem item);

		//Returns true if the active selection path of the given depth contains the given item.
		//The nDeep indicates how many parents the item has in the current selection path.
		bool ItemInSelectionPath(int nDeep, IOutlinerItem item);

		//Returns the root element in the selection.
		IOutlinerItem SelectionRoot { get; }
	}
}
