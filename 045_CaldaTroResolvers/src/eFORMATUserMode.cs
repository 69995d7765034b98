namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The form attribute resolvers' UserMode: their settings are edited in the layout designer (see UserMode).
	/// </summary>
	internal enum eFORMATUserMode
	{
		LAYOUT = UserMode.Layout,
	}
}
