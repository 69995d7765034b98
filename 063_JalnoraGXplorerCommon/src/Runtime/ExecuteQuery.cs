using System.Collections.Generic;
using System.Data;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Helpers;
using Jalnora.ReverseEngineering.Data.QueryProviders;

namespace Jalnora.GXplorer.Runtime
{
	/// <summary>
	/// Runs a query's SQL sentence at design time on the data store's connection (DataAccesor's
	/// ConnectionInfo), through the reverse engineering's data access (110): the DBMS's query provider
	/// gives the connection and the command. The rows come back in a data set whose table has the
	/// columns the caller gives, in order.
	/// </summary>
	public static class ExecuteQuery
	{
		public static DataSet CreateDataSet(string startupPath, ConnectionInfo connInfo, string sqlSentence, IList<DataColumn> columnTypes)
		{
			return CreateDataSet(startupPath, connInfo, sqlSentence, columnTypes, null);
		}

		/// <summary>
		/// Each parameter is handed to the command as @Name with its value.
		/// </summary>
		public static DataSet CreateDataSet(string startupPath, ConnectionInfo connInfo, string sqlSentence, IList<DataColumn> columnTypes, IList<QueryParameterRuntime> parameters)
		{
			QueryProvider provider = QueryProviderFactory.GetQueryProvider(connInfo);
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add("Query");
			if (columnTypes != null)
				foreach (DataColumn column in columnTypes)
					table.Columns.Add(column.ColumnName, column.DataType);

			using (IDbConnection connection = provider.GetDbConnection())
			{
				connection.Open();
				using (IDbCommand command = provider.GetDbCommand(sqlSentence, connection))
				{
					if (parameters != null)
					{
						foreach (QueryParameterRuntime parameter in parameters)
						{
							IDbDataParameter dbParameter = command.CreateParameter();
							dbParameter.ParameterName = "@" + parameter.Name;
							dbParameter.Value = parameter.Value;
							command.Parameters.Add(dbParameter);
						}
					}
					using (IDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							for (int i = 0; i < reader.FieldCount && i < table.Columns.Count; i++)
								row[i] = reader.IsDBNull(i) ? System.DBNull.Value : reader.GetValue(i);
							table.Rows.Add(row);
						}
					}
				}
			}
			return dataSet;
		}
	}
}
