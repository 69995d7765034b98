namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Whether an index allows duplicate keys.
	/// </summary>
	public enum IndexType
	{
		Duplicate,
		Unique,
	}
}
