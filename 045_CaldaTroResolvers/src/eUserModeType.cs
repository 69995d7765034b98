namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values (see UserMode): the design-time designer is UserMode.Full (0), the running/standard
	/// one UserMode.Web (1), as UserModes names them. Standard is the standard designer; Print takes the next number.
	/// </summary>
	internal enum eUserModeType
	{
		Standard = UserMode.Web,
		Print = UserMode.Layout,
	}
}
