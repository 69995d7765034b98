namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A transaction's mode as the attribute resolvers compare UserMode with it; values in declaration order.
	/// </summary>
	internal enum GxUserMode
	{
		INSERT,
		SELECT_EXIST,
	}
}
