namespace Jalnora.Packages.GAM
{
	/// <summary>
	/// The DBMS codes of a data store (GxDataStore.Dbms), as 075's DbmsTypes numbers them.
	/// </summary>
	internal enum DbmsEnum
	{
		Db2ISeriesNative = 4,
		Db2Udb = 5,
		Oracle7 = 7,
		Db2ISeries = 9,
		Informix = 11,
		SQLServer = 12,
		PostgreSQL = 15,
		MySql = 18
	}
}
