namespace CaldaTro.Resolvers
{
	/// <summary>
	/// An attribute's BorderStyle as CsHTMLATT's resolvers default it, numbered as
	/// HTMLATT.BorderStyle_Enum (None 0, Single 1, 3D 2): Exclusive is no border, Inclusive a single
	/// line, Exclude3D the 3D border.
	/// </summary>
	internal enum IncExc
	{
		Exclusive = 0,
		Inclusive = 1,
		Exclude3D = 2,
	}
}
