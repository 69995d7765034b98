namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The form control resolvers' UserMode: the design-time designer is UserMode.Full (0), the
	/// user's (standard) one UserMode.Web (1).
	/// </summary>
	internal static class UserModeDescriptor
	{
		internal enum eUserMode
		{
			Design = UserMode.Full,
			User = UserMode.Web,
		}
	}
}
