namespace CaldaTro.Common
{
	/// <summary>
	/// How two tables (or transaction levels) relate.
	/// </summary>
	public enum RelationType
	{
		Subordination,
		Superordination,
		SubAndSuper,
		Identifying,
		NonIdentifying,
		View,
	}
}
