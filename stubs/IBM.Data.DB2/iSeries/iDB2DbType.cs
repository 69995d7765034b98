// Stand-in for IBM's DB2 for i ADO.NET provider: the column types that the DB2 for i variant of the
// security API (160) names in its cursor parameter definitions. The runtime stand-in binds parameters
// by name, so only the names are used; nothing here reaches a DB2 server.
namespace IBM.Data.DB2.iSeries
{
	public enum iDB2DbType
	{
		iDB2BigInt,
		iDB2Char,
		iDB2Date,
		iDB2Integer,
		iDB2SmallInt,
		iDB2TimeStamp,
		iDB2VarChar,
		// The short names drarevex.cs uses.
		Integer = iDB2Integer,
		VarChar = iDB2VarChar,
		DateTime = iDB2TimeStamp
	}
}
