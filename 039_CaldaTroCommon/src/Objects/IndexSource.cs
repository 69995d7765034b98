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
		// The names the normalization reads: indexes of the table structure, and those of the DBMS.
		Structure = Automatic,
		DBMS = System,
	}
}
