namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Object flags of a work panel; values in declaration order.
	/// </summary>
	internal enum ObjectFlags
	{
		APPROVED,
	}
}
