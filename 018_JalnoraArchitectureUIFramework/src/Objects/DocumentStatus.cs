namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Document has status, either Initialized (right after construction), Dirty (as soon as modified), 
	//or Saved (after the drained Dirty document is saved)
	public enum DocumentStatus
	{
		/// <summary>
		/// Initialized is zero, so an unset status reads as Initialized.
		/// </summary>
		Initialized,
		Dirty,
		Saved,
	}
}
