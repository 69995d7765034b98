namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values (see UserMode): the design-time designer is UserMode.Full (0), the running/standard
	/// one UserMode.Web (1), as UserModes names them.
	/// </summary>
	internal enum eUserMode
	{
		Beginner = UserMode.Beginner,
		Advanced = UserMode.Advanced,
		User = UserMode.Web,
		Design = UserMode.Full,
	}
}
