using System;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Raised when the items a new KB provider offers for a category change.
	/// </summary>
	public class NewKBDialogItemsListModifiedEventArgs : EventArgs
	{
		public NewKBDialogItemsListModifiedEventArgs(NewKBCategory category)
		{
			Category = category;
		}

		public NewKBCategory Category { get; private set; }
	}
}
