namespace CaldaTro.Resolvers
{
	/// <summary>
	/// FilterOperator of a form attribute, numbered as HTMLATT.FilterOperator_Enum (BeginsWith 0,
	/// Contains 1).
	/// </summary>
	internal enum FilterOperator
	{
		STARTS_WITH = 0,
		CONTAINS = 1,
	}
}
