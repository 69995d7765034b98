/*
 * Opens one connection from the query provider, runs the provider's catalog queries on it in turn
 * and stores each result as a named DataTable in the given DataSet.
 */
using System;
using System.Data;

using Jalnora.ReverseEngineering.Data.Runtime;

namespace Jalnora.ReverseEngineering.Data.QueryProviders.Loaders
{
	/// <summary>
	/// Reads a database's catalog through a QueryProvider into a DataSet, one DataTable per query
	/// (Tables, Views, Attributes, PrimaryKeys, ForeignKeys, Indexes, IndexColumns).
	/// </summary>
	public class DatabaseInfoLoader
	{
		protected Database.DataSet dataSet;
		protected IDbConnection connection;
		protected QueryProvider queryProvider;

		public QueryProvider QueryProvider
		{
			get { return queryProvider; }
			set { queryProvider = value; }
		}

		public virtual void LoadDBInformation(Database.DataSet dSet)
		{
			dataSet = dSet;
			// Any failure is logged and sent to the listeners, not thrown. Tables loaded before it
			// stay in the DataSet, and the later ones are missing.
			try
			{
				connection = queryProvider.GetDbConnection();
				connection.Open();
				Load(queryProvider.GetTablesQuery(), "Tables");
				Load(queryProvider.GetViewsQuery(), "Views");
				Load(queryProvider.GetAttributesQuery(), "Attributes");
				Load(queryProvider.GetPrimaryKeysQuery(), "PrimaryKeys");
				Load(queryProvider.GetForeignKeysQuery(), "ForeignKeys");
				Load(queryProvider.GetIndexesQuery(), "Indexes");
				Load(queryProvider.GetIndexAttributesQuery(), "IndexColumns");
			}
			catch (Exception ex)
			{
				Config.Logger.Log.Error("ERROR", ex);
				DBEventsHandler.Instance.SendError("Error loading database information", ex);
			}
			finally
			{
				// Runs on success and on failure alike.
				if (connection != null) connection.Close();
			}
		}

		private void Load(string sqlQuery, string tableName)
		{
			DBEventsHandler.Instance.NotifyAboutObject(tableName);
			IDbCommand cmd = queryProvider.GetDbCommand(sqlQuery, connection);
			// This name is the key MetadataWriter uses to find the table, e.g. "IndexColumns".
			Database.DataTable dataTable = new Database.DataTable(tableName);
			dataTable.FillWith(cmd.ExecuteReader());
			dataSet.Tables.Add(dataTable);
		}
	}
}
