using System;
namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// Adds a checkbox to an item. CheckedChanged is expected whenever Checked takes a new value.
	/// </summary>
	public interface IOutlinerItem_Check : IOutlinerItem
	{
		//Returns true if the item has a checkbox next to it.
		bool HasCheck { get; }

		//Returns the status of the checkbox for this item.
		bool Checked { get; set; }

		//Fired when the check property changed.
		event EventHandler CheckedChanged;
	}
}
