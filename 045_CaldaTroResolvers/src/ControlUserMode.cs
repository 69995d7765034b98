namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The embedded page's UserMode as its resolvers compare it; values in declaration order.
	/// </summary>
	internal enum ControlUserMode
	{
		Generic,
		Specific,
	}
}
