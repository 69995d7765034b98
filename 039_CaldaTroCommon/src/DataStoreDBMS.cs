namespace CaldaTro.Common
{
	/// <summary>
	/// DBMS ids a data store keeps in GxDataStore.Dbms.
	/// </summary>
	public static class DataStoreDBMS
	{
		public const int NetTiers = 0;
	}
}
