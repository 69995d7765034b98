namespace CaldaTro.Resolvers
{
	/// <summary>
	/// EditAutocomplete's "no suggestions" value (HTMLATT.Suggest_Enum.No, 0).
	/// </summary>
	internal enum GxEditAutocomplete
	{
		NoAutocomplete = 0,
	}
}
