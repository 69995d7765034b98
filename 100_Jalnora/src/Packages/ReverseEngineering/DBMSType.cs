namespace Jalnora.Packages.ReverseEngineering
{
	/// <summary>
	/// The DBMS numbers a data store keeps in GxDataStore.Dbms (as the workflow deployer's
	/// DbmsType codes them: SQL Server 12, Oracle 7, Informix 11, MySQL 18, PostgreSQL 15, DB2 5,
	/// iSeries (OS400) 9).
	/// </summary>
	public static class DBMSType
	{
		public const int MsSql = 12;
		public const int Oracle = 7;
		public const int Informix = 11;
		public const int Mysql = 18;
		public const int PostgreSQL = 15;
		public const int DB2Standard = 5;
		public const int DB2ISeries = 9;
		public const int iSeries = 9;
	}
}
