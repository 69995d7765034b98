namespace gxioSQL
{
	/// <summary>
	/// SQL Server versions by major version number, as KBConnectionProvider.Version compares them
	/// with the server's product version (11.0.2100.60 gives 11, SQL2012; MERGE needs 10).
	/// </summary>
	public enum SQLVersion
	{
		SQL2005 = 9,
		SQL2008 = 10,
		SQL2012 = 11,
		SQL2014 = 12,
	}
}
