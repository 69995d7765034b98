namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The report line's call kind tested against AttType; values in declaration order.
	/// </summary>
	internal enum CallType
	{
		Variable,
	}
}
