/*
 * Turns a ConnectionInfo into the objects that read its catalog. GetLoader picks a loader by DBMS
 * and gives it a query provider; the provider's SQL follows the DBMS, and its driver objects
 * provider follows the connection type.
 */
using Jalnora.ReverseEngineering.Data.Errors;
using Jalnora.ReverseEngineering.Data.ODBC;
using Jalnora.ReverseEngineering.Data.OLEDB;
using Jalnora.ReverseEngineering.Data.QueryProviders;
using Jalnora.ReverseEngineering.Data.QueryProviders.Loaders;

namespace Jalnora.ReverseEngineering.Data.Helpers
{
	/// <summary>
	/// Picks the query provider of a connection's DBMS, the objects provider of its connection type
	/// and the loader that reads the catalog with them.
	/// </summary>
	public static class QueryProviderFactory
	{
		public static QueryProvider GetQueryProvider(ConnectionInfo connInfo)
		{
			QueryProvider queryProvider;
			// Only three DBMS names get a provider; any other, such as "Oracle", throws before any
			// connection is tried.
			switch (connInfo.ConnectionDBMS)
			{
				case "SQL Server": queryProvider = new SqlServerQueryProvider(connInfo); break;
				case "MySQL": queryProvider = new MySqlQueryProvider(connInfo); break;
				case "SAP Hana": queryProvider = new HanaQueryProvider(connInfo); break;
				default: throw new InvalidConnectionDBMSException("Unsupported DBMS: " + connInfo.ConnectionDBMS);
			}
			queryProvider.ObjectsProvider = GetObjectsProvider(connInfo);
			return queryProvider;
		}

		private static IDBObjectsProvider GetObjectsProvider(ConnectionInfo connInfo)
		{
			switch (connInfo.ConnectionType)
			{
				case "ODBC":
					return new GenericODBCProvider();
				case "ADO .NET":
					// Under ADO .NET only these four DBMS have a provider; MySQL, for instance,
					// leaves the inner switch and reaches the throw below.
					switch (connInfo.ConnectionDBMS)
					{
						case "SQL Server": return new SqlServerOLEDBProvider();
						case "SAP Hana": return new HanaOLEDBProvider();
						case "PostgreSQL": return new PostgreSqlOLEDBProvider();
						case "Informix": return new InformixOLEDBProvider();
					}
					break;
				case "OLEDB":
					return new GenericOLEDBProvider();
			}
			throw new InvalidConnectionTypeException("Unsupported connection type for " + connInfo.ConnectionDBMS + ": " + connInfo.ConnectionType);
		}

		public static DatabaseInfoLoader GetLoader(ConnectionInfo connInfo)
		{
			// Informix gets its own loader subclass; every DBMS takes its query provider from the
			// same choice above.
			DatabaseInfoLoader loader = connInfo.ConnectionDBMS.Equals("Informix") ? new InformixDatabaseInfoLoader() : new DatabaseInfoLoader();
			loader.QueryProvider = GetQueryProvider(connInfo);
			return loader;
		}
	}
}
