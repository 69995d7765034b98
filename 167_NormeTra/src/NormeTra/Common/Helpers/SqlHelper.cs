/*
 * Asks a SQL Server instance for its MachineName server property over a temporary connection. The
 * connection uses the master database, and the caller's KBConnectionInfo is restored afterwards.
 */
using System;
using System.Data.SqlClient;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Layers.Common;

namespace NormeTra.Common.Helpers
{
	class SqlHelper
	{
		private const string PROP_NAME = "MachineName";

		public static string GetMachineName(KBConnectionInfo info)
		{
			SqlConnection conn = null;
			string dbName = info.DBName;
			try
			{
				// Clearing DBName makes ConnectionStringFull connect without a KB database. The
				// finally block puts the original name back even if the query throws.
				info.DBName = String.Empty;			// Use master
				TraceManager.Debug("Contacting server for MachineName: " + info.ServerInstance);

				conn = new SqlConnection(info.ConnectionStringFull);
				SqlCommand cmd = new SqlCommand(String.Format("SELECT SERVERPROPERTY('{0}') AS {0}", PROP_NAME), conn);
				conn.Open();

				object val = cmd.ExecuteScalar();
				string machineName = string.Empty;
				// A null result yields an empty string.
				if (val != null)
				{
					machineName = val.ToString();
				}

				TraceManager.Debug(string.Format("'{0}' returned '{1}' as MachineName", info.ServerInstance, machineName));
				return machineName;
			}
			catch (Exception ex)
			{
				TraceManager.Error("Could not get Sql Server MachineName", ex);
				throw;
			}
			finally
			{
				info.DBName = dbName;
				if (conn != null)
					conn.Close();
			}
		}
	}
}
