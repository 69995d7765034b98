namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The text form's UserMode as its resolvers compare it; values in declaration order.
	/// </summary>
	internal enum TableSecurityMode
	{
		Normal,
		Developer,
	}
}
