namespace CaldaTro.Resolvers
{
	/// <summary>
	/// BorderStyle, numbered as HTMLATT.BorderStyle_Enum (None 0, Single 1).
	/// </summary>
	internal enum eBorderStyle
	{
		None = 0,
		Single = 1,
	}
}
