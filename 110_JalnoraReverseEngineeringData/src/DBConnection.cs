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

		public void Disconnect()
		{
			if (connection != null)
				connection.Close();
			connection = null;
		}
	}
}
