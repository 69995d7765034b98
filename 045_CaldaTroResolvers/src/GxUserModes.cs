namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values (see UserMode): the design-time designer is UserMode.Full (0), the running/standard
	/// one UserMode.Web (1), as UserModes names them. Expert is the full designer, Take the standard one.
	/// </summary>
	internal enum GxUserModes
	{
		Expert = UserMode.Full,
		Take = UserMode.Web,
	}
}
