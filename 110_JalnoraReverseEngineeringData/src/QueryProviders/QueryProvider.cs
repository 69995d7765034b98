using System.Data;

namespace Jalnora.ReverseEngineering.Data.QueryProviders
{
	/// <summary>
	/// One DBMS's connection string and catalog queries. The queries return the column aliases the
	/// metadata writer reads (TBLNAME, TBLSCHEMA, ATTNAME ...). Connections and commands come from
	/// the objects provider of the connection type (ODBC, ADO .NET driver, OLE DB).
	/// </summary>
	public abstract class QueryProvider
	{
		protected ConnectionInfo connInfo;
		private IDBObjectsProvider objectsProvider;

		public QueryProvider(ConnectionInfo connInfo)
		{
			this.connInfo = connInfo;
		}

		public IDBObjectsProvider ObjectsProvider
		{
			get { return objectsProvider; }
			set { objectsProvider = value; }
		}

		public abstract string GetConnectionString(int timeout);
		public abstract bool IsExceptionName(string objectName);
		public abstract bool IsEnumType(string dbType);

		public abstract string GetTablesQuery();
		public abstract string GetViewsQuery();
		public abstract string GetAttributesQuery();
		public abstract string GetAttributesQuery2();
		public abstract string GetPrimaryKeysQuery();
		public abstract string GetForeignKeysQuery();
		public abstract string GetIndexesQuery();
		public abstract string GetIndexAttributesQuery();

		public virtual string GetAttributesQuery(string schema, string table) { return GetAttributesQuery(); }
		public virtual string GetPrimaryKeysQuery(string schema, string table) { return GetPrimaryKeysQuery(); }
		public virtual string GetForeignKeysQuery(string schema, string table) { return GetForeignKeysQuery(); }
		public virtual string GetIndexesQuery(string schema, string table) { return GetIndexesQuery(); }
		public virtual string GetIndexAttributesQuery(string schema, string table) { return GetIndexAttributesQuery(); }

		/// <summary>
		/// A query whose first column lists the server's databases; null when the DBMS has none.
		/// </summary>
		public virtual string GetDatabasesQuery() { return null; }

		public IDbConnection GetDbConnection()
		{
			return objectsProvider.GetDbConnection(GetConnectionString(0));
		}

		public IDbCommand GetDbCommand(string queryString, IDbConnection connection)
		{
			return objectsProvider.GetDbCommand(queryString, connection);
		}
	}
}
