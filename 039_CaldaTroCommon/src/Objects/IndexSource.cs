namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Who defined an index: normalization (automatic), the user, or the system.
	/// </summary>
	public enum IndexSource
	{
		Automatic,
		User,
		System,
		Logical,
	}
}
