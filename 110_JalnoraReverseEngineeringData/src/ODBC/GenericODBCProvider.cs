using System.Data;
using System.Data.Odbc;

namespace Jalnora.ReverseEngineering.Data.ODBC
{
	/// <summary>
	/// Creates ODBC connection, command and adapter objects (any DBMS reached through a DSN or an
	/// ODBC driver).
	/// </summary>
	public class GenericODBCProvider : IDBObjectsProvider
	{
		public IDbConnection GetDbConnection(string connString)
		{
			return new OdbcConnection(connString);
		}

		public IDbCommand GetDbCommand(string queryString, IDbConnection connection)
		{
			return new OdbcCommand(queryString, (OdbcConnection)connection);
		}

		public IDataAdapter GetDbDataAdapter(IDbCommand command)
		{
			return new OdbcDataAdapter((OdbcCommand)command);
		}
	}
}
