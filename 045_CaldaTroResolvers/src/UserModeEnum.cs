namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values that the table column resolvers compare; values in declaration order.
	/// </summary>
	internal enum UserModeEnum
	{
		Jalnora,
		GXabstract,
	}
}
