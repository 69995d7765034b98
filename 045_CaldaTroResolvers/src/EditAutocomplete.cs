namespace CaldaTro.Resolvers
{
	/// <summary>
	/// EditAutocomplete (suggest) of an attribute, numbered as HTMLATT.Suggest_Enum (No 0,
	/// OnRequest 1, Incremental 2).
	/// </summary>
	internal enum EditAutocomplete
	{
		NO = 0,
		ON_REQUEST = 1,
		INCREMENTAL = 2,
	}
}
