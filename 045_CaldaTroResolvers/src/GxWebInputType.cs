namespace CaldaTro.Resolvers
{
	/// <summary>
	/// InputType of a grid's filter; values in declaration order.
	/// </summary>
	internal enum GxWebInputType
	{
		SELECT,
	}
}
