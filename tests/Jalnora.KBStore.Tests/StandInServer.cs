using System;
using System.Data.SqlClient;
using System.IO;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Layers.Data.SQL;
using SqlServerStandIn;

namespace Jalnora.KBStore.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in (stubs/SqlServer) in this process on 127.0.0.1 and sets the KB
	/// store as the UDM connection manager, as the host does before it creates or opens a KB.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		public static int Port { get; private set; }
		public const string User = "sqlserver";
		public const string Password = "sqlserver";

		public StandInServer()
		{
			// A free port of 127.0.0.1, so that another stand-in on this machine is no obstacle.
			Port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
			UdmConnectionManager.Connection = SQLConnectionManager.Instance;
		}

		/// <summary>
		/// The connection settings of a new KB in a folder of its own: server 127.0.0.1 at the
		/// stand-in's port, a SQL login, a database of its own.
		/// </summary>
		public KBConnectionInfo NewKB(string name)
		{
			string folder = "kbstore_" + name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string directory = Path.Combine(Path.GetTempPath(), folder);
			Directory.CreateDirectory(directory);
			KBConnectionInfo info = new KBConnectionInfo();
			info.DBName = "GX_KB_" + folder;
			info.ServerInstance = "127.0.0.1," + Port;
			info.IntegratedSecurity = false;
			info.UserId = User;
			info.Password = Password;
			info.HostName = Environment.MachineName;
			info.DataFile = string.Empty;
			info.LogFile = string.Empty;
			info.Location = directory;
			info.Directory = directory;
			return info;
		}

		/// <summary>
		/// Drops the KB's database and deletes its folder.
		/// </summary>
		public void DropDatabase(KBConnectionInfo info)
		{
			using (SqlConnection connection = new SqlConnection(info.ConnectionStringIncludeLogin))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand("DROP DATABASE [" + info.DBName + "]", connection))
					command.ExecuteNonQuery();
			}
			Directory.Delete(info.Directory, true);
		}

		public void Dispose()
		{
			// Stopped as the current one, so the next test class starts a stand-in of its own (on the
			// same port), and no pooled connection to this one is handed to it.
			TdsServer.StopCurrent();
			SqlConnection.ClearAllPools();
		}
	}
}
