namespace CaldaTro.Resolvers
{
	/// <summary>
	/// UserMode values that the table column and cell resolvers compare, numbered as the table's own
	/// resolvers compare UserMode: GXabstract is the full designer, Jalnora the web designer.
	/// </summary>
	internal enum UserModeEnum
	{
		Jalnora = UserMode.Web,
		GXabstract = UserMode.Full,
	}
}
