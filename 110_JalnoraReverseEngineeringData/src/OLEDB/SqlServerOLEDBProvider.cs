using System.Data;
using System.Data.SqlClient;

namespace Jalnora.ReverseEngineering.Data.OLEDB
{
	/// <summary>
	/// Creates SQL Server connection, command and adapter objects (System.Data.SqlClient) for the
	/// "ADO .NET" connection type.
	/// </summary>
	public class SqlServerOLEDBProvider : IDBObjectsProvider
	{
		public IDbConnection GetDbConnection(string connString)
		{
			return new SqlConnection(connString);
		}

		public IDbCommand GetDbCommand(string queryString, IDbConnection connection)
		{
			return new SqlCommand(queryString, (SqlConnection)connection);
		}

		public IDataAdapter GetDbDataAdapter(IDbCommand command)
		{
			return new SqlDataAdapter((SqlCommand)command);
		}
	}
}
