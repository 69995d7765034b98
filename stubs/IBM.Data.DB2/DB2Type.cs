// Stand-in for IBM's DB2 ADO.NET provider: the column types that the DB2 UDB variant of the security
// API (160) names in its cursor parameter definitions. The runtime stand-in binds parameters by name,
// so only the names are used; nothing here reaches a DB2 server.
namespace IBM.Data.DB2
{
	public enum DB2Type
	{
		BigInt,
		Char,
		Integer,
		Timestamp
	}
}
