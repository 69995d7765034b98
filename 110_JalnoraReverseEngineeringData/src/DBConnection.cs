using System;
using System.Data;

using Jalnora.ReverseEngineering.Data.Helpers;
using Jalnora.ReverseEngineering.Data.QueryProviders.Loaders;
using Jalnora.ReverseEngineering.Data.Runtime;

namespace Jalnora.ReverseEngineering.Data
{
	/// <summary>
	/// A connection to the database that a ConnectionInfo names: Connect opens it (a failure goes
	/// to the DBEventsHandler listeners), GetDBInformation reads its catalog, Disconnect closes it.
	/// </summary>
	public class DBConnection
	{
		private ConnectionInfo connInfo;
		private DatabaseInfoLoader loader;
		private IDbConnection connection;

		public DBConnection(ConnectionInfo connInfo)
		{
			this.connInfo = connInfo;
			loader = QueryProviderFactory.GetLoader(connInfo);
		}

		public bool Connect()
		{
			try
			{
				connection = loader.QueryProvider.GetDbConnection();
				connection.Open();
				return true;
			}
			catch (Exception ex)
			{
				Config.Logger.Log.Error("Error connecting to the database", ex);
				DBEventsHandler.Instance.SendError("Error connecting to the database: " + ex.Message, ex);
				connection = null;
				return false;
			}
		}

		/// <summary>
		/// The catalog: an empty set when Connect failed.
		/// </summary>
		public Database.DataSet GetDBInformation()
		{
			Database.DataSet dataSet = new Database.DataSet();
			if (connection != null)
				loader.LoadDBInformation(dataSet);
			return dataSet;
		}

		/// <summary>
		/// The names of the databases on the connection's server (its DBMS's databases query), or
		/// null when the DBMS has none or they can't be read (the error goes to the listeners).
		/// </summary>
		public static string[] GetDatabases(ConnectionInfo connInfo)
		{
			IDbConnection connection = null;
			try
			{
				QueryProviders.QueryProvider queryProvider = QueryProviderFactory.GetQueryProvider(connInfo);
				string query = queryProvider.GetDatabasesQuery();
				if (query == null)
					return null;
				connection = queryProvider.GetDbConnection();
				connection.Open();
				System.Collections.ArrayList names = new System.Collections.ArrayList();
				using (IDataReader reader = queryProvider.GetDbCommand(query, connection).ExecuteReader())
				{
					while (reader.Read())
						names.Add(reader.GetValue(0).ToString());
				}
				return (string[])names.ToArray(typeof(string));
			}
			catch (Exception ex)
			{
				Config.Logger.Log.Error("Error reading the databases", ex);
				DBEventsHandler.Instance.SendError("Error reading the databases: " + ex.Message, ex);
				return null;
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}
		}

		public void Disconnect()
		{
			if (connection != null)
				connection.Close();
			connection = null;
		}
	}
}
