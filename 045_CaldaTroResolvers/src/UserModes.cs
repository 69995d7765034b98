namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values as the web grid column and web body resolvers name them: Test and Web are
	/// the standard web designer (1), Edit and Design the full designer (0); see UserMode.
	/// </summary>
	internal static class UserModes
	{
		public const int Edit = UserMode.Full;
		public const int Design = UserMode.Full;
		public const int Test = UserMode.Web;
		public const int Web = UserMode.Web;
		// An external object property's own UserMode: Manual is 1, the EXOPROP loader's default.
		public const int Manual = 1;
	}
}
