namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Whether an object's status after an import step lets the import go on with it.
	/// </summary>
	public static class KBObjectStatusExtensions
	{
		/// <summary>
		/// False for an object that failed (Error), was refused (Invalid), is not there (Missing) or was not
		/// processed (Unknown); true for every other status (imported, updated, with warnings …).
		/// </summary>
		public static bool IsOK(this KBObjectStatus status)
		{
			switch (status)
			{
				case KBObjectStatus.Error:
				case KBObjectStatus.Invalid:
				case KBObjectStatus.Missing:
				case KBObjectStatus.Unknown:
					return false;
				default:
					return true;
			}
		}
	}
}
