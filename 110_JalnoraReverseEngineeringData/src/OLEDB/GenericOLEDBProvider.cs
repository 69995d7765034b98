/*
 * Implements IDBObjectsProvider with the System.Data.OleDb classes, turning a connection string
 * into a connection, then a command, then a data adapter.
 */
using System.Data;
using System.Data.OleDb;

namespace Jalnora.ReverseEngineering.Data.OLEDB 
{
	/// <summary>
	/// Clase para cargar objetos genericos de Ado .net Ole Db
	/// </summary>
	public class GenericOLEDBProvider : IDBObjectsProvider
	{

		#region IDBObjectsProvider Members

		public IDbConnection GetDbConnection(string connString)
		{
			return new OleDbConnection(connString);
		}

		public IDbCommand GetDbCommand(string queryString, IDbConnection connection)
		{
			// The cast requires a connection that this provider created. Any other IDbConnection
			// throws InvalidCastException, and the adapter method below has the same rule for
			// commands.
			return new OleDbCommand(queryString, (OleDbConnection)connection);
		}

		public IDataAdapter GetDbDataAdapter(IDbCommand command)
		{
			return new OleDbDataAdapter((OleDbCommand)command);
		}

		#endregion
	
	}
}
