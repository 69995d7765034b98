/*
 * Manages the SQL Server databases behind knowledge bases: it creates, attaches, drops, takes
 * offline and brings online databases, reads collations, lists local and network SQL Server
 * instances, and tests connections. Most static operations open a fresh SqlConnection through the
 * private GetConnection, build a SqlCommand with a matching builder method, run it and close the
 * connection. Names placed inside brackets go through EscapeIdentifier, and file paths inside
 * quotes go through EscapeLiteral. KillConnections runs on the same connection before DROP
 * DATABASE or SET OFFLINE. CheckConnection uses the instance GetConnection overload, which turns
 * SqlException numbers into ConnectionException codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Jalnora.Udm.Layers.Common;
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Common.Tracing;

namespace Jalnora.Udm.Framework.SQL
{
	public class DataConnection
	{
		/// <summary>
		/// Selects which collation GetCollation reads: the server default, or the collation of
		/// info.DBName.
		/// </summary>
		private enum Collation
		{
			Server,
			Database
		}

		private const string SOFTWARE_KEY_NAME = "Software";
		private const string MICROSOFT_KEY_NAME = "Microsoft";
		private const string SQLSERVER_KEY_NAME = "Microsoft SQL Server";
		private const string DEFAULT_SQLSERVER_KEY_NAME = "MSSQLServer";
		private const string INSTANCES_KEY_NAME = "Instance Names";
		private const string PRODUCT_KEY_NAME = "SQL";
		private const string SETUP_KEY_NAME = "Setup";

		/// <summary>
		/// Parses only the text before the first dot as the major version. "10.50.1600" gives 10
		/// and is accepted, "8.00.194" gives 8 and is rejected, and a non-numeric prefix returns
		/// false.
		/// </summary>
		private static bool IsSupportedSQLVersion(string version)
		{
			int major;
			if (Int32.TryParse(version.Split('.')[0], out major))
				return major >= 9;
			return false;
		}

		/// <summary>
		/// Doubles closing brackets so the name stays inside [ ]. For example, "a]b" becomes
		/// "a]]b". Null passes through as null.
		/// </summary>
		private static string EscapeIdentifier(string name)
		{
			return name == null ? null : name.Replace("]", "]]");
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside a '...' literal. For example, "x'y"
		/// becomes "x''y".
		/// </summary>
		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public static bool Attach(KBConnectionInfo info)
		{
			// Uses a command timeout of 30 seconds.
			return Attach(info, 30);
		}
		/// <summary>
		/// Opens a connection and runs CREATE DATABASE ... FOR ATTACH on the data file in
		/// info.Directory. The connection is closed before returning, and any SQL error propagates; the
		/// method never returns false.
		/// </summary>
		public static bool Attach(KBConnectionInfo info, int commandTimeout)
		{
			// The using block disposes the connection even when ExecuteNonQuery throws.
			using (IDbConnection conn = GetConnection(info))
			{
				IDbCommand cmd = GetAttachCommand(conn, info);
				cmd.CommandTimeout = commandTimeout;
				TraceManager.Debug("Attach command: " + cmd.CommandText);
				cmd.ExecuteNonQuery();
				return true;
			}
		}

		public static void DropDatabase(KBConnectionInfo info)
		{
			IDbConnection conn = GetConnection(info);
			//Contention trying to drop the database: kill processes preemptively
			KillConnections(info, conn);
			IDbCommand cmd = GetDropDatabaseCommand(conn, info);
			cmd.ExecuteNonQuery();
			conn.Close();
		}

		private static void KillConnections(KBConnectionInfo info, IDbConnection con)
		{
			// In sp_who2 output, column 0 holds the session id and column 5 the database name. The
			// name is compared case-insensitively with info.DBName.
			IDbCommand cmd = new SqlCommand("sp_who2", (SqlConnection)con);
			IDataReader dr = cmd.ExecuteReader();
			List<string> spids = new List<string>();
			while (dr.Read())
			{
				object val = dr.GetValue(5);
				if (val != null && val.ToString().ToLower() == info.DBName.ToLower())
				{
					spids.Add(dr.GetString(0));
				}
			}
			// The reader is closed before any kill runs, because a SqlConnection allows only one
			// open reader by default and the kill commands share this connection.
			dr.Close();
			foreach (string spid in spids)
			{
				// Each matching session id is sent as its own kill statement.
				new SqlCommand(String.Format("kill {0}", spid), (SqlConnection)con).ExecuteNonQuery() ; 
			}
		}

		public static bool CreateDatabase(KBConnectionInfo info)
		{
			// The connection info is saved to this file in info.Directory once the database step
			// succeeds.
			string connectionfile = Path.Combine(info.Directory, "knowledgebase.connection");
			IDbConnection conn = null;
			try
			{
				conn = GetConnection(info);
				string collation = info.Collation;
				if (String.IsNullOrEmpty(collation))
				{
					// With no collation configured, the server default is used, after GetCollation
					// has swapped a case-sensitive collation for its case-insensitive counterpart.
					collation = GetCollation(info, Collation.Server);
				}
				IDbCommand cmd = CreateDatabaseCommand(conn, info, collation);

				// With UseExistentDB set, the CREATE command is built but never run. The file
				// fields are cleared so the saved info does not point at data or log files.
				if (info.UseExistentDB)
				{
					info.CreateDbInKbFolder = false;
					info.DataFile = String.Empty;
					info.LogFile = String.Empty;
				}
				else
				{
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (SqlException ex)
					{
						// Database '%.*ls' already exists.
						if (ex.Number != 1801 || !info.UseExistentDB)
						{
							throw;
						}
					}
				}
				// Reached only when no exception escaped. A failure skips the save, and the
				// finally block still closes the connection.
				info.SaveTo(connectionfile);
				return true;
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
				}
			}
		}



		public static string GetDatabaseCollation(IKBConnectionInfo info)
		{
			// The cast gives null for other IKBConnectionInfo implementations. GetCollation then
			// fails inside its try block and returns String.Empty.
			return GetCollation(info as KBConnectionInfo, Collation.Database);
		}

		public static string GetServerCollation(IKBConnectionInfo info)
		{
			return GetCollation(info as KBConnectionInfo, Collation.Server);
		}

		public static IEnumerable<string> GetServerCollations(KBConnectionInfo info)
		{
			// Because this is an iterator, the connection opens only when enumeration starts and
			// closes when it finishes or the enumerator is disposed.
			using (IDbConnection conn = GetConnection(info))
			{
				IDbCommand cmd = GetServerCollationsCommand(conn);
				using (IDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						yield return dr.GetString(0);
					}
				}
			}
		}

		private static string GetCollation(KBConnectionInfo info, Collation col)
		{
			string collation = String.Empty;
			// Every failure, including a failed connection, is swallowed, and String.Empty is
			// returned.
			try
			{
				using (IDbConnection conn = GetConnection(info))
				{
				IDbCommand cmd;
				if (col == Collation.Server)
				{
					cmd = GetServerCollationCommand(conn);
				}
				else
				{
					cmd = GetDatabaseCollationCommand(conn, info.DBName);
				}
				using (IDataReader dr = cmd.ExecuteReader())
				{
					if (dr.Read())
					{
						collation = dr.GetString(0);
					}
				}
				// For example, "Latin1_General_CS_AS" is looked up as "Latin1_General_CI_AS". If
				// the server lists that name it replaces the original; otherwise the
				// case-sensitive name is kept.
				if (CollationCaseSensitive(collation))
				{
					cmd = GetCollationInsensitiveCommand(conn, collation);
					using (IDataReader dr = cmd.ExecuteReader())
					{
						if (dr.Read())
						{
							collation = dr.GetString(0);
						}
					}
				}
				}
			}
			catch
			{
			}
			return collation;
		}

		private static IDbCommand GetCollationInsensitiveCommand(IDbConnection con, string collation)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT name FROM fn_helpcollations() where name=@Collation");
			SqlParameter parameter = new SqlParameter("@Collation", System.Data.SqlDbType.Char);
			// Replace changes every "_CS" occurrence in the name, not only the first.
			parameter.Value = collation.Replace("_CS", "_CI");
			return new SqlCommand(sb.ToString(), (SqlConnection)con) 
			{ 
				Parameters = { parameter } 
			};
		}

		private static bool CollationCaseSensitive(string collation)
		{
			// IndexOf > 0 ignores a match at position 0. "X_CS_AS" and "X_CS" count as case
			// sensitive, while "X_CSX" does not.
			return ((collation != null) && (collation.EndsWith("_CS") || (collation.IndexOf("_CS_") > 0)));
		}

		private static IDbCommand GetAttachCommand(IDbConnection con, KBConnectionInfo info)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("CREATE DATABASE [{0}] ", EscapeIdentifier(info.DBName));
			// The data file path is info.Directory combined with info.DataFile, and DBName also
			// serves as the logical file name.
			sb.AppendFormat(" ON (NAME =[{0}], FILENAME='{1}' )", EscapeIdentifier(info.DBName), EscapeLiteral(Path.Combine(info.Directory, info.DataFile)));
			string logFile = Path.Combine(info.Directory, info.LogFile);
			// File.Exists checks the file system of the machine running this code. When that check
			// fails, the LOG ON clause is left out.
			if (System.IO.File.Exists(logFile))
				sb.AppendFormat(" LOG ON (FILENAME='{0}')", EscapeLiteral(Path.Combine(info.Directory, info.LogFile)));
			sb.Append(" FOR ATTACH");
			return new SqlCommand(sb.ToString(), (SqlConnection)con);
		}
		private static IDbCommand GetDropDatabaseCommand(IDbConnection con, KBConnectionInfo info)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("DROP DATABASE [");
			sb.Append(EscapeIdentifier(info.DBName));
			sb.Append("]");
			return new SqlCommand(sb.ToString(), (SqlConnection)con);
		}

		private static IDbCommand GetServerCollationCommand(IDbConnection con)
		{
			return new SqlCommand("select SERVERPROPERTY(N'Collation')", (SqlConnection)con);
		}

		private static IDbCommand GetServerCollationsCommand(IDbConnection con)
		{
			// Only collations whose names contain "_CI_" are returned.
			return new SqlCommand("select name as collation from sys.fn_helpcollations() where name like '%_CI_%'", (SqlConnection)con);
		}

		private static IDbCommand GetDatabaseCollationCommand(IDbConnection con, string database)
		{
			SqlParameter parameter = new SqlParameter("@Database", System.Data.SqlDbType.NVarChar);
			// A null database name is sent as DBNull.
			parameter.Value = (object)database ?? DBNull.Value;
			return new SqlCommand("SELECT DATABASEPROPERTYEX(@Database, 'Collation')", (SqlConnection)con)
			{
				Parameters = { parameter }
			};
		}

		private static IDbCommand CreateDatabaseCommand(IDbConnection con, KBConnectionInfo info, string collation)
		{
			return new SqlCommand(CreateDatabaseCommandText(info, collation), (SqlConnection)con);
		}

		private static IDbCommand GetTakeOfflineCommand(IDbConnection con, string databaseName)
		{
			// WITH ROLLBACK IMMEDIATE rolls back other sessions' open transactions, so the
			// statement does not wait for them.
			return new SqlCommand(String.Format("ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE", EscapeIdentifier(databaseName)), (SqlConnection)con);
		}
		private static IDbCommand GetBringOnlineCommand(IDbConnection con, string databaseName)
		{
			return new SqlCommand(String.Format("ALTER DATABASE [{0}] SET ONLINE", EscapeIdentifier(databaseName)), (SqlConnection)con);
		}

		private static string CreateDatabaseCommandText(KBConnectionInfo info, string collation)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("CREATE DATABASE [");
			sb.Append(EscapeIdentifier(info.DBName));
			sb.Append("]");
			// The ON clause is added only when DataLocation is set, with the data file named
			// DBName + ".mdf". For example, DBName "GX_KB_A", DataLocation "D:\data" and collation
			// "Latin1_General_CI_AS" give CREATE DATABASE [GX_KB_A] ON (NAME =[GX_KB_A],
			// FILENAME='D:\data\GX_KB_A.mdf') COLLATE Latin1_General_CI_AS.
			if (!String.IsNullOrEmpty(info.DataLocation))
			{
				sb.Append(" ON (NAME =[");
				sb.Append(EscapeIdentifier(info.DBName));
				sb.Append("]");
				sb.Append(", FILENAME='");
				sb.Append(EscapeLiteral(Path.Combine(info.DataLocation, info.DBName + ".mdf")));
				sb.Append("')");
			}
			// The collation is appended without escaping, and an empty collation drops the COLLATE
			// clause.
			if (!String.IsNullOrEmpty(collation))
			{
				sb.AppendFormat(" COLLATE {0}", collation);
			}

			TraceManager.Debug(sb.ToString());
			return sb.ToString();
		}

		public static IEnumerable<ServerItem> RemoteInstances()
		{
			DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
			DbDataSourceEnumerator sources = factory.CreateDataSourceEnumerator();
			// A provider with no data source enumerator yields an empty sequence.
			if (sources == null)
				yield break;

			DataTable dataTable = sources.GetDataSources();
			foreach (DataRow dataRow in dataTable.Rows)
			{
				string serverName = (string)dataRow[0];
				// Servers named like the local machine, ignoring case, are skipped; local
				// instances come from LocalSQLInstances.
				if (serverName.ToUpper() == Environment.MachineName.ToUpper())
					continue;
				if (dataRow[1] != DBNull.Value)
				{
					//instance name
					string instanceName = (string)dataRow[1];
					// A named instance gives "SERVER\INSTANCE", while a default instance keeps
					// just the server name.
					serverName = String.Format("{0}\\{1}", serverName, instanceName);
				}

				yield return new ServerItem(serverName, serverName);
			}
		}
		public static List<string> LocalSQLInstances()
		{
			List<string> instances = new List<string>();
			uint[] keys;
			// Under WOW64 both the 32-bit and 64-bit registry views are read, 32-bit first;
			// otherwise only the default view is read.
			if (RegistryHelper.IsWow64Registry())
				keys = new uint[] { RegistryHelper.KEY_WOW64_32KEY, RegistryHelper.KEY_WOW64_64KEY };
			else
				keys = new uint[] { RegistryHelper.KEY_DEFAULT };

			foreach (uint key in keys)
			{
				// An exception abandons the rest of the current registry view, but the next view
				// is still read.
				try
				{
					// This might fail due to permission issues.
                    string[] installedInsts = RegistryHelper.GetValue(@"SOFTWARE\Microsoft\Microsoft SQL Server", "InstalledInstances", key) as string[];
                    if (installedInsts == null || installedInsts.Length == 0)
                    {
                        installedInsts = new string[] { @"SQLEXPRESS" }; //Backward compatibility: SQLEXPRESS could be registered but deactivated
                    }
                    foreach (string inst in installedInsts)
					{
                        // The version is looked up under two registry layouts, and the second is
                        // tried only when the first gives no string.
                        var vals = RegistryHelper.GetValue(@"SOFTWARE\Microsoft\Microsoft SQL Server\" + inst + "\\MSSQLServer\\CurrentVersion", "CurrentVersion", key) as string
                            ?? RegistryHelper.GetValue(@"SOFTWARE\Microsoft\" + inst + "\\MSSQLServer\\CurrentVersion", "CurrentVersion", key) as string;
                        // Only instances with major version 9 or later are listed.
                        if (vals != null && IsSupportedSQLVersion(vals))
						{
							string name = inst;
							//Strip MSSQL$ form
							if (name.StartsWith("MSSQL$"))
							{
								name = name.Substring(6);
							}
							string instanceWithPrefix = string.Format(@"{0}\{1}", Environment.MachineName, name);
							// On a machine named PC1, "MSSQLSERVER" gives "PC1" and "MSSQL$DEV"
							// gives "PC1\DEV".
							if (name == "MSSQLSERVER")
							{
								instanceWithPrefix = Environment.MachineName;
							}
                            else if(inst == "SQLEXPRESS") 
                            {
                                instanceWithPrefix = string.Format(@"{0}\SQLEXPRESS", Environment.MachineName);
                            }
							// Skips names already added from the other registry view.
							if (!instances.Contains(instanceWithPrefix))
							{
								instances.Add(instanceWithPrefix);
							}
						}
					}
				}
				catch
				{
					// Eat Errors
				}
			}
			return instances;
		}

		public IDbConnection GetConnection(KBConnectionInfo info, out bool dbExist)
		{
			dbExist = false;
			SqlConnection conn = null;
			try
			{
				

				// The trailing Database=tempdb overrides any database in the base string, because
				// later keywords win in a connection string. As a result, the open succeeds even
				// when DBName does not exist.
				conn = new SqlConnection(info.ConnectionStringIncludeLogin + ";Application Name = Genexus X;" + "Database=tempdb");
				conn.Open();
				try
				{
					// On success the returned connection is on DBName. After error 911 it stays on
					// tempdb. In both cases the caller owns it.
					conn.ChangeDatabase(info.DBName);
					dbExist = true;
				}
				catch (SqlException ex)
				{
					//Database xxx does not exist:
					if (ex.Number == 911)
					{
						dbExist = false;
						// An exception from the create or drop is a SqlException, so it reaches
						// the outer catch and becomes a ConnectionException.
						TryCreateDb(conn, info);
					}
					else
					{
						//When the server doesn't have the DB but the user does not have permissions to create and attach new DB
						if (ex.Number == 916)
							throw new ConnectionException(ConnectionException.ErrorCode.DatabaseAccess);
						else
							throw;
					}
				}
				return conn;
			}
			catch (SqlException sqlGlobale)
			{
				if (conn != null && (conn.State & ConnectionState.Open) != 0)
				{
					conn.Close();
				}
				//SQLUW - no process is on the other end of the pipe
				if (sqlGlobale.Number == 53)
				{
					throw new ConnectionException(ConnectionException.ErrorCode.TCPNoServer);
				}
				if (sqlGlobale.Number == 18456 || sqlGlobale.Number == 18452)
				{
					throw new ConnectionException(ConnectionException.ErrorCode.BadLogin);
				}
				//The users default database has not been found
				if (sqlGlobale.Number == 262)
				{
					throw new ConnectionException(ConnectionException.ErrorCode.NoUserDatabase);
				}
				//Cannot attach the file
				if (sqlGlobale.Number == 1802)
				{
					throw new ConnectionException(ConnectionException.ErrorCode.NoAttachPermissions);
				}
				// Any other error number is wrapped with the server message, and the original
				// exception is kept as the inner exception.
				throw new ConnectionException(sqlGlobale.Message, sqlGlobale);
			}
		}

		private void TryCreateDb(SqlConnection con, KBConnectionInfo info)
		{
			// Creating and then dropping the database leaves the server as it was and only proves
			// the login may create databases. The empty collation leaves out the COLLATE clause.
			IDbCommand cmd = CreateDatabaseCommand(con, info, "");
			cmd.ExecuteNonQuery();

			//Drop database after use it's created.
			cmd = GetDropDatabaseCommand(con, info);
			cmd.ExecuteNonQuery();
		}

		private static IDbConnection GetConnection(KBConnectionInfo info)
		{
			SqlConnection conn = null;
			try
			{
				// On success the caller owns the open connection and must close it.
				conn = new SqlConnection(info.ConnectionStringIncludeLogin);
				conn.Open();
				return conn;
			}
			catch (SqlException)
			{
				//Close connection 
				if (conn != null && (conn.State & ConnectionState.Open) != 0)
				{
					conn.Close();
				}
				throw;
			}
		}

		public static string DefaultServerInstance()
		{
			// Returns the first entry in LocalSQLInstances order: 32-bit registry view first under
			// WOW64, then the order of InstalledInstances.
			List<string> insts = LocalSQLInstances();
			if (insts.Count == 0)
				return String.Empty;
			else
				return insts[0];
		}
		public static IDbConnection DefaultConnection()
		{
			// A new KBConnectionInfo is given only a server instance, and the connection opens
			// with ConnectionStringBasic. Null is returned when no local instance is found.
			KBConnectionInfo info = new KBConnectionInfo();
			info.ServerInstance = DefaultServerInstance();
			if (String.IsNullOrEmpty(info.ServerInstance))
				return null;

			SqlConnection conn = null;
			try
			{
				conn = new SqlConnection(info.ConnectionStringBasic);
				conn.Open();
				return conn;
			}
			catch (SqlException)
			{
				//Close connection 
				if (conn != null && (conn.State & ConnectionState.Open) != 0)
				{
					conn.Close();
				}
				throw;
			}
		}
		public static string GetDefaultDbName(string kbName)
		{
			//if KB is in a network share root, the KB directory ends with a slash.
			//The ending slash has to be removed in order to obtain the proper DB name:
			if (kbName.EndsWith("\\"))
			{
				kbName = kbName.Substring(0, kbName.Length - 1);
			}

			//The DB name cannot contain "\" (nor "/", the separator of paths on Linux) so only the kb name itself is used to compose the DB name:
			if (kbName.IndexOf("\\") >= 0)
			{
				kbName = kbName.Substring(kbName.LastIndexOf("\\") + 1);
			}
			if (kbName.IndexOf("/") >= 0)
			{
				kbName = kbName.Substring(kbName.LastIndexOf("/") + 1);
			}

			return String.Format("GX_KB_{0}", kbName);
		}

		internal static string GetSQLVersion(IDbConnection dbc)
		{
			using (IDbCommand cmd = dbc.CreateCommand())
			{
				cmd.CommandText = @"SELECT SERVERPROPERTY('productversion')";
				// The "as string" cast gives null when the scalar is not a string, and
				// CheckConnection treats null as unsupported.
				return cmd.ExecuteScalar() as string;
			}
		}

		public static CheckConnectionResult CheckConnection(KBConnectionInfo info)
		{
			// An instance is needed because the GetConnection overload with dbExist is not static.
			DataConnection conn = new DataConnection();
			try
			{
				bool dbExist;
				bool onCompatibility = false;
				using (IDbConnection con = conn.GetConnection(info, out dbExist))
				{
					if ((con.State & ConnectionState.Open) != 0)
					{
						try
						{
							string vers = GetSQLVersion(con);
							// Compatibility means major version 9 or later, for example
							// "10.50.1600.1". A failed version query counts as not compatible
							// rather than as a connection failure.
							if (!String.IsNullOrEmpty(vers) && IsSupportedSQLVersion(vers))
							{
								onCompatibility = true;
							}
						}
						catch (Exception) { onCompatibility = false; }

						con.Close();
						// After the connection closes, ClearPool empties the pool for this
						// connection string so no pooled physical connection stays open to the
						// server.
						SqlConnection.ClearPool(con as SqlConnection);
					}
				}
				return new CheckConnectionResult(true, dbExist, onCompatibility, String.Empty, info);
			}
			catch (ConnectionException e)
			{
				// A ConnectionException becomes a failed result carrying its message, while other
				// exception types still propagate.
				return new CheckConnectionResult(false, false, false, e.Message, info, e);
			}
		}

		public static void TakeDBOffline(KBConnectionInfo info)
		{
			IDbConnection conn = GetConnection(info);
			//Contention trying to drop kb: kill processes preemptively
			KillConnections(info, conn);
			IDbCommand cmd = GetTakeOfflineCommand(conn, info.DBName);
			cmd.ExecuteNonQuery();
			conn.Close();
		}

		public static void BringDBOnline(KBConnectionInfo info)
		{
			IDbConnection conn = GetConnection(info);
			// No sessions are killed here, because an offline database has no active sessions to
			// block the statement.
			IDbCommand cmd = GetBringOnlineCommand(conn, info.DBName);
			cmd.ExecuteNonQuery();
			conn.Close();
		}
	}
}
