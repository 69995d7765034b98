namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// The DBMS of a data store, as its Dbms number (SQLHelper casts GxDataStore.Dbms to it). The numbers
	/// that the environments' DBMS codes give (075's DbmsTypes) are kept; the others are chosen (README, chosen values).
	/// </summary>
	public enum DbmsType
	{
		MSACCESS = 1,
		AS400 = 4,
		DB2UDB = 5,
		Db2 = 5,
		ORACLE = 7,
		Oracle = 7,
		DB2 = 9,
		Informix = 11,
		MSSQLSERVER2000 = 12,
		SQLServer = 12,
		MSSQLSERVER2005 = 13,
		SQLAZURE2008 = 14,
		PostgreSQL = 15,
		SQLServerNet = 16,
		OracleNet = 17,
		MYSQL = 18,
		MySql = 18,
		// The web IDE's names (057: Gx_DataStore by the Dbms number, SqlPrittyPrinter).
		GXDbms_DB2400 = 4,
		GXDbms_Oracle = 7,
		GXDbms_DB2400Toolbox = 9,
		GXDbms_SQL = 12,
		GXDbms_MySql = 18,
		GXDbms_Progress = 19,
		GXDbms_SQLServerMobile = 20,
		GXDbms_SQLServerCE = 21,
		MSSql = 12,
		Cosmos = 15
	}
}
