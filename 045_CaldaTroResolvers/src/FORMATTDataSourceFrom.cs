namespace CaldaTro.Resolvers
{
	/// <summary>
	/// DataSourceFrom of a form attribute, numbered as HTMLATT.DataSourceFrom_Enum (Attributes 0,
	/// DataProvider 1, Values 2).
	/// </summary>
	internal enum FORMATTDataSourceFrom
	{
		ATTRIBUTES = 0,
		DATA_PROVIDER = 1,
		VALUES = 2,
	}
}
