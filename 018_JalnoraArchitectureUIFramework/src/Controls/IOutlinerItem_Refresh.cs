using System;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// The base IOutlinerItem has no events, so only items that implement this can report changes.
	/// </summary>
	public interface IOutlinerItem_Refresh : IOutlinerItem
	{
		//This notification is fired when the item's sub-items have changed.
		event EventHandler ChildrenChanged;

		//This notification is fired when a property of the item itself has changed.
		event EventHandler PropertyChanged;
	}
}
