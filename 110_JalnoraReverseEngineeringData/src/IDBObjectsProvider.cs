/*
 * Factory contract that builds the connection, command and data adapter objects for a single
 * database provider.
 */
using System.Data;

namespace Jalnora.ReverseEngineering.Data
{
	public interface IDBObjectsProvider
	{
		IDbConnection GetDbConnection(string connString);
		IDbCommand GetDbCommand(string queryString, IDbConnection connection);
		IDataAdapter GetDbDataAdapter(IDbCommand command);
	}
}
