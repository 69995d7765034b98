namespace Jalnora.GXplorer.Runtime
{
	/// <summary>
	/// The DBMS numbers a data store holds (GxDataStore.Dbms), as the environments' DBMS codes give them
	/// (075's DbmsTypes).
	/// </summary>
	public static class Database
	{
		public const int AS400JT38 = 4;
		public const int DB2 = 5;
		public const int ORACLE = 7;
		public const int ISERIES400 = 9;
		public const int Informix = 11;
		public const int SQLSERVER = 12;
		public const int PostgreSQL = 15;
		public const int MYSQL = 18;
	}
}
