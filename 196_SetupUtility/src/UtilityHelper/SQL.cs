using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using UtilityHelper.Common;

namespace UtilityHelper.SQL
{
	/// <summary>
	/// Checks that a connection string reaches its SQL Server (-conn).
	/// </summary>
	public class ConnectionManager
	{
		private readonly OutputWriter m_writer;

		public ConnectionManager(OutputWriter writer)
		{
			m_writer = writer;
		}

		public void TestConnection(string connectionString)
		{
			bool success = false;
			m_writer.StartSection("TestConnection");
			try
			{
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					connection.Open();
					m_writer.AddLine(string.Format("Connected to '{0}' (version {1}), database '{2}'", connection.DataSource, connection.ServerVersion, connection.Database));
				}
				success = true;
			}
			finally
			{
				m_writer.EndSection("TestConnection", success);
			}
		}
	}

	/// <summary>
	/// Gives the account the web server's ASP.NET pages run under (NT AUTHORITY\NETWORK SERVICE) a login on the
	/// SQL Server and the owner's rights on the connection's database (-usr -conn).
	/// </summary>
	public class AspNetManager
	{
		private const string ASPNET_ACCOUNT = @"NT AUTHORITY\NETWORK SERVICE";
		private readonly OutputWriter m_writer;

		public AspNetManager(OutputWriter writer)
		{
			m_writer = writer;
		}

		/// <summary>
		/// 0 when the login and user are there afterwards, 1 otherwise; an existing login or user is only an
		/// error when existingIsError is set.
		/// </summary>
		public int AddSQLUser(string connectionString, bool existingIsError)
		{
			bool success = false;
			m_writer.StartSection("AddSQLUser");
			try
			{
				using (SqlConnection connection = new SqlConnection(connectionString))
				{
					connection.Open();
					foreach (string statement in new string[] {
						string.Format("CREATE LOGIN [{0}] FROM WINDOWS", ASPNET_ACCOUNT),
						string.Format("CREATE USER [{0}] FOR LOGIN [{0}]", ASPNET_ACCOUNT),
						string.Format("EXEC sp_addrolemember 'db_owner', '{0}'", ASPNET_ACCOUNT) })
					{
						try
						{
							new SqlCommand(statement, connection).ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							// 15025: the login exists; 15023: the user exists.
							if (existingIsError || (ex.Number != 15025 && ex.Number != 15023))
								throw;
							m_writer.AddWarningLine(ex.Message);
						}
					}
				}
				m_writer.AddLine(string.Format("'{0}' can use the database", ASPNET_ACCOUNT));
				success = true;
			}
			catch (Exception ex)
			{
				m_writer.AddErrorLine(ex.Message);
			}
			finally
			{
				m_writer.EndSection("AddSQLUser", success);
			}
			return success ? 0 : 1;
		}
	}

	/// <summary>
	/// Finds the SQL Server instances installed on this machine (-sql), as the registry lists them.
	/// </summary>
	public class VersionManager
	{
		private readonly OutputWriter m_writer;

		public VersionManager(OutputWriter writer)
		{
			m_writer = writer;
		}

		/// <summary>
		/// The first installed instance ("MSSQLSERVER" is the default one, reached as "."), or null.
		/// </summary>
		public string GetLocalSqlExistance()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server"))
			{
				string[] instances = key == null ? null : key.GetValue("InstalledInstances") as string[];
				if (instances == null || instances.Length == 0)
				{
					m_writer.AddWarningLine("No SQL Server instance is installed on this machine");
					return null;
				}
				string instance = instances[0] == "MSSQLSERVER" ? "." : @".\" + instances[0];
				m_writer.AddLine(string.Format("SQL Server instance found: {0}", instance));
				return instance;
			}
		}
	}
}
