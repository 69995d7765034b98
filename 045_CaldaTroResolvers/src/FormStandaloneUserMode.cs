namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The standalone form resolvers' UserMode: Design is the full designer (see UserModes.Design).
	/// </summary>
	internal enum FormStandaloneUserMode
	{
		Design = UserMode.Full,
	}
}
