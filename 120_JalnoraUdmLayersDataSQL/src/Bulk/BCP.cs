/*
 * Runs the bcp command-line utility to move a knowledge base's tables between SQL Server and .dat
 * files. It can import, export everything, export a filtered set of models and versions, or write
 * per-table format files. Each public entry point builds one BcpInfo from the connection info and
 * finds the bcp executable once with GetFullBcpPath. It then reuses that BcpInfo across tables,
 * overwriting table name, data file, query and format file before each Execute call. Execute turns
 * the BcpInfo into arguments, runs bcp and reports failures through the message handler. Every
 * loop stops at the first table whose run fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Layers.Data.SQL.Resources;
using System.Configuration;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;
using Microsoft.Win32;
using System.Threading;
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.Udm.Layers.Data.SQL.Bulk
{
	/// <summary>
	/// Static entry points return true only when bcp exits with code zero for every table or query
	/// they process.
	/// </summary>
	public class BCP
	{
		/// <summary>
		/// Content: 
		/// <![CDATA[
		/// <configuration>
		///     <appSettings>
		///         <add key = "bcpPath" value="C:\Program Files\Microsoft SQL Server\90\Tools\Binn\bcp.exe"/>
		///     </appSettings>
		/// </configuration>
		///
		/// this file is named Jalnora.UDM.Layers.DataProvider.SQLServer.exe.config
		/// ]]>
		/// </summary>
		private const string SETTING_BCP_PATH = "bcpPath";


		/// <summary>
		/// Loads each table in BcpQueries.Tables from its .dat file in the checkout data folder. A
		/// failure returns false at once, and the tables before it stay imported.
		/// </summary>
		public static bool Import(KBConnectionInfo connectionInfo, MessageHelper.MessageHandler msgHandler)
		{
			BcpInfo info = BcpInfo.FromConnectionInfo(connectionInfo);

			info.Operation = BcpInfo.BcpOperation.Import;

			int totalTables = BcpQueries.TableCount;
			int i = 1;
			string bcpPath = BCP.GetFullBcpPath();
			TraceManager.Debug(string.Format("Using bcp from '{0}'", bcpPath));
			foreach (var table in BcpQueries.Tables)
			{
				string percent = ""; 
				msgHandler(String.Format(Messages.Processing, i++, totalTables, percent), 1);
				// The file name comes from the table name, so table Foo in folder D reads
				// D\Foo.dat, the name the export loops write.
				info.DataFile = Path.Combine(info.Folder, string.Format("{0}.dat", table));
				info.TableName = table;

				if (!Execute(info, msgHandler, bcpPath))
				{
					msgHandler(string.Format(Messages.ErrorImportingFile, table), 1);
					return false;
				}
			}

			msgHandler(Messages.DoneProcessing, 1);

			return true;
		}

		/// <summary>
		/// Selects every column of each table through a three-part name and writes the results
		/// under an Export subfolder of connectionInfo.Directory.
		/// </summary>
		public static bool ExportFullKnowledgeBase(KBConnectionInfo connectionInfo,
													MessageHelper.MessageHandler msgHandler,
													out string exportDirectory)
		{
			BcpInfo info = BcpInfo.FromConnectionInfo(connectionInfo);
			info.Operation = BcpInfo.BcpOperation.Export;

			int totalTables = BcpQueries.TableCount;
			int i = 0;
			// The chained assignment points the BcpInfo folder, where Execute writes its logs, and
			// the out parameter at the same directory before any table runs. CreateDirectory does
			// nothing when the folder already exists.
			info.Folder = exportDirectory = Path.Combine(connectionInfo.Directory, "Export");
			Directory.CreateDirectory(exportDirectory);
			string bcpPath = BCP.GetFullBcpPath();

			foreach (var table in BcpQueries.Tables)
			{
				BcpQueries.QueryTable qTable = new BcpQueries.QueryTable(string.Format("select * from [{0}]..[{1}]", info.DBName, table), table);
				string percent = "";

				string formatPath = Path.Combine(exportDirectory, string.Format("{0}.format", qTable.Table));
				// The else branch matters because info is shared across iterations. Without it, a
				// table with no .format file would be exported with the previous table's format
				// file.
				if (File.Exists(formatPath))
				{
					info.FormatFile = formatPath;
				}
				else
				{
					info.FormatFile = null;
				}

				msgHandler(Messages.FormatProcessing(i++, totalTables, percent), 1);
				info.DataFile = Path.Combine(exportDirectory, string.Format("{0}.dat", qTable.Table));
				info.TableName = qTable.Table;
				info.Query = qTable.Query;

				if (!Execute(info, msgHandler, bcpPath))
				{
					msgHandler(string.Format(Messages.ErrorExportingFile, qTable.Table), 1);
					return false;
				}
			}

			msgHandler(Messages.DoneProcessing, 1);

			return true;
		}

		/// <summary>
		/// Turns the model and version ids into SQL list literals, asks
		/// BcpQueries.ExportQueriesVersions for the queries, and exports each result into the
		/// checkout data folder.
		/// </summary>
		public static bool ExportMultipleVersions(KBConnectionInfo connectionInfo,
													Dictionary<int, List<int>> models,
													MessageHelper.MessageHandler msgHandler,
													List<int> versionIds,
													IEnumerable<int> outputTypes)
		{
			BcpInfo info = BcpInfo.FromConnectionInfo(connectionInfo);
			info.Operation = BcpInfo.BcpOperation.Export;

			int totalTables = BcpQueries.TableCount;
			int i = 1;

			// For models {5:[7,8], 6:[]}, sbModelsObjects becomes "(5,6)",
			// sbModelsObjectProperties becomes "(7,8)" and sbModels becomes "(5,7,8,6)" once the
			// trailing comma is removed below.
			StringBuilder sbModelsObjects = new StringBuilder("(");
			StringBuilder sbModelsObjectProperties = new StringBuilder("(");
			StringBuilder sbModels = new StringBuilder("(");
			foreach (var model in models)
			{
				sbModelsObjects.AppendFormat("{0},", model.Key);
				sbModels.AppendFormat("{0},", model.Key);
				foreach (var objectId in model.Value)
				{
					sbModelsObjectProperties.AppendFormat("{0},", objectId);
					sbModels.AppendFormat("{0},", objectId);
				}
			}
			sbModelsObjects.Remove(sbModelsObjects.Length - 1, 1);
			sbModelsObjects.Append(")");
			sbModelsObjectProperties.Remove(sbModelsObjectProperties.Length - 1, 1);
			sbModelsObjectProperties.Append(")");
			sbModels.Remove(sbModels.Length - 1, 1);
			sbModels.Append(")");

			// The list is seeded with 0, so versionIds [3,4] gives "(0,3,4)" and an empty list
			// gives "(0)". The Remove call therefore always strips a comma.
			StringBuilder sbVersions = new StringBuilder("(0,");
			foreach (var version in versionIds)
			{
				sbVersions.AppendFormat("{0},", version);
			}
			sbVersions.Remove(sbVersions.Length - 1, 1);
			sbVersions.Append(")");

			string bcpPath = BCP.GetFullBcpPath();
			TraceManager.Debug(string.Format("Using bcp from '{0}'", bcpPath));
			foreach (var cquery in BcpQueries.ExportQueriesVersions(info.DBName, sbModelsObjects.ToString(), sbModels.ToString(), sbVersions.ToString(), outputTypes))
			{
				string percent = "";
				string formatPath = Path.Combine(info.Folder, string.Format("{0}.format", cquery.Table));
				if (File.Exists(formatPath))
				{
					info.FormatFile = formatPath;
				}
				else
				{
					info.FormatFile = null;
				}

				msgHandler(Messages.FormatProcessing(i++, totalTables, percent), 1);
				info.DataFile = Path.Combine(info.Folder, string.Format("{0}.dat", cquery.Table));
				info.TableName = cquery.Table;
				info.Query = cquery.Query;

				if (!Execute(info, msgHandler, bcpPath))
				{
					msgHandler(string.Format(Messages.ErrorExportingFile, cquery.Table), 1);
					return false;
				}
			}

			msgHandler(Messages.DoneProcessing, 1);

			return true;
		}
		/// <summary>
		/// Asks bcp to describe each table's layout in &lt;table&gt;.format inside the checkout
		/// data folder without moving any data. These are the files ExportMultipleVersions looks
		/// for.
		/// </summary>
		public static bool GenerateFormatFiles(KBConnectionInfo connectionInfo, MessageHelper.MessageHandler handler)
		{
			BcpInfo info = BcpInfo.FromConnectionInfo(connectionInfo);

			info.Operation = BcpInfo.BcpOperation.Format;

			int totalTables = BcpQueries.TableCount;

			string bcpPath = BCP.GetFullBcpPath();
			TraceManager.Debug(string.Format("Using bcp from '{0}'", bcpPath));
			handler(Messages.Formatting, 1);
			foreach (var table in BcpQueries.Tables)
			{
				info.FormatFile = Path.Combine(info.Folder, string.Format("{0}.format", table));
				info.TableName = table;

				if (!Execute(info, handler, bcpPath))
				{
					handler(string.Format(Messages.ErrorFormat, table), 1);
					return false;
				}
			}

			return true;
		}

		/// <returns>'true' if BCP's exit code is zero, otherwise 'false'</returns>
		private static bool Execute(BcpInfo info, MessageHelper.MessageHandler msgHandler, string bcpPath)
		{
			// Arguments go in this order: source or target and mode, then server, -N, credentials,
			// an optional format file, and the log paths. An import of table T in database K gives
			// "[K]..[T]" in "<folder>\T.dat" -E -S<server> -N -T -e ... -o ....
			StringBuilder parameters = new StringBuilder();
			if (info.Operation == BcpInfo.BcpOperation.Export)
			{
				// The query text is used as a format string with the database name as {0}, so
				// BcpQueries queries can leave the database as a placeholder. A query without one
				// passes through unchanged.
				parameters.AppendFormat(@"""{0}"" ", string.Format(info.Query, info.DBName));
				parameters.AppendFormat(@"queryout ""{0}"" ", info.DataFile);
			}
			else if (info.Operation == BcpInfo.BcpOperation.Import)
			{
				parameters.AppendFormat(@"""[{0}]..[{1}]"" ", info.DBName, info.TableName);
				// -E keeps the identity values stored in the file instead of letting the server
				// generate new ones.
				parameters.AppendFormat(@"in ""{0}"" -E ", info.DataFile);
			}
			else if (info.Operation == BcpInfo.BcpOperation.Format)
			{
				parameters.AppendFormat(@"""[{0}]..[{1}]"" ", info.DBName, info.TableName);
				// "format nul" makes bcp write only the format file, with no data file involved.
				parameters.AppendFormat(@"format nul -f ""{0}"" ", info.FormatFile);
			}

			// -N is passed for every operation, so exported files, imports and generated format
			// files all use bcp's native format.
			parameters.AppendFormat("-S{0} -N ", info.ServerName);
			if (info.IntegratedSecurity)
			{
				parameters.AppendFormat("-T ");
			}
			else
			{
				parameters.AppendFormat("-U{0} -P{1} ", info.User, info.Password);
			}


			// A format file is passed only on export. The export loops clear FormatFile for a
			// table without its own .format file.
			if (info.Operation == BcpInfo.BcpOperation.Export && !string.IsNullOrEmpty(info.FormatFile))
			{
				parameters.AppendFormat(" -f \"{0}\" ", info.FormatFile);
			}

			// Logs are named per table inside info.Folder, which for a full export is the Export
			// directory. Each run on the same table overwrites them.
			string errorFile = Path.Combine(info.Folder, "bcp_" + info.TableName + "_error.log");
			string outFile = Path.Combine(info.Folder, "bcp_" + info.TableName + "_output.log");

			parameters.AppendFormat(@" -e ""{0}"" -o ""{1}""", errorFile, outFile);
			Process proc = new Process();
			try
			{

				proc.StartInfo.FileName = bcpPath;
				proc.StartInfo.Arguments = parameters.ToString();
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.UseShellExecute = false;
				proc.StartInfo.RedirectStandardOutput = true;
				proc.StartInfo.RedirectStandardError = true;
				proc.StartInfo.RedirectStandardInput = true;

				// The traced command line hides the password by replacing the exact "-P<password>
				// " segment with "-P**** ".
				string loggedArguments = (info.IntegratedSecurity || string.IsNullOrEmpty(info.Password))
					? proc.StartInfo.Arguments
					: proc.StartInfo.Arguments.Replace("-P" + info.Password + " ", "-P**** ");
				TraceManager.Debug(string.Format("{0} {1}", proc.StartInfo.FileName, loggedArguments));

				proc.Start();

				// Polls every 400 ms until bcp exits.
				while (!proc.HasExited)
				{
					Thread.Sleep(400);
				}

				// On a non-zero exit, the error log goes to the trace and the output log goes to
				// the handler. Each read is wrapped so that a missing or locked log file leaves
				// the false result unchanged.
				bool result = proc.ExitCode == 0;
				if (!result)
				{
					try
					{
						using (StreamReader sr = new StreamReader(errorFile))
						{
							TraceManager.Error(sr.ReadToEnd());
						}
					}
					catch { }

					try
					{
						using (StreamReader sr = new StreamReader(outFile))
						{
							msgHandler(sr.ReadToEnd(), 1);
						}
					}
					catch { }
				}

				proc.Close();

				return result;
			}
			catch (Exception ex)
			{
				// An exception from starting or running bcp is reported through the handler and
				// becomes a false result, like a failed exit.
				msgHandler(ex.Message, 1);
				return false;
			}
			finally
			{
				if (proc != null)
				{
					proc.Close();
				}
			}
		}

		/// <summary>
		/// Forwards each trimmed, non-blank line of process output to the handler. It ignores a
		/// null handler, null event arguments or null data.
		/// </summary>
		private class OutputListener
		{
			internal OutputListener(MessageHelper.MessageHandler msgHandler)
			{
				m_msgHandler = msgHandler;
			}
			internal void Handler(object sender, DataReceivedEventArgs e)
			{
				if (m_msgHandler != null && e != null && e.Data != null)
				{
					String strLine = e.Data.Trim();
					if (!string.IsNullOrEmpty(strLine))
					{
						m_msgHandler(strLine, 1);
					}
				}
			}
			private MessageHelper.MessageHandler m_msgHandler = null;
		}

		/// <summary>
		/// Tries three places in order. First the bcpPath appSetting if that file exists, then SQL
		/// Server ClientSetup registry keys for versions 90 to 130 (Path before ODBCToolsPath),
		/// then fixed Program Files folders. The first existing bcp.exe wins.
		/// </summary>
		private static string GetFullBcpPath()
		{
			string bcpPath = null;
			if (ConfigurationManager.AppSettings[SETTING_BCP_PATH] != null)
			{
				bcpPath = ConfigurationManager.AppSettings[SETTING_BCP_PATH];
			}
			if (!string.IsNullOrEmpty(bcpPath) && File.Exists(bcpPath))
			{
				return bcpPath;
			}

			string[] versions = new string[] { "90", "100", "110", "120", "130" };

			string[] toolsPath = new string[] { "Path", "ODBCToolsPath" };

            foreach (string ver in versions)
            {
                foreach (string tool in toolsPath)
                {
                    string path = RegistryHelper.FindPathValue(string.Format(@"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\Tools\ClientSetup", ver), tool);

                    if (path != null)
                    {
                        bcpPath = System.IO.Path.Combine(path, "bcp.exe");

                        if (File.Exists(bcpPath))
                        {
                            return bcpPath;
                        }
                        else 
                        {
                            // If the registry path contains " (x86)" but bcp.exe is missing there,
                            // the same path without it is tried. The whole path is lowercased
                            // first, which still matches on the case-insensitive Windows file
                            // system.
                            if (bcpPath.ToLower().Contains(" (x86)")) 
							{
                                bcpPath = bcpPath.ToLower().Replace(" (x86)", "");

                                if (File.Exists(bcpPath))
                                {
                                    return bcpPath;
                                }
                            }
                        }
                    }
                }
            }

			bcpPath = null;

			string[] executablePaths = new string[]
			{
				@"C:\Program Files\Microsoft SQL Server\{0}\Tools\Binn",
				@"C:\Program Files (x86)\Microsoft SQL Server\{0}\Tools\Binn\",
			};

			foreach (var version in versions)
			{
				foreach (var path in executablePaths)
				{
					var executablePath = string.Format(path, version);

					if (Directory.Exists(executablePath))
					{
						bcpPath = System.IO.Path.Combine(executablePath, "bcp.exe");

						if (File.Exists(bcpPath))
						{
							return bcpPath;
						}
					}
				}
			}

			// Reached only when none of the config, registry or folder candidates holds an
			// existing bcp.exe.
			throw new Exception("bcp utility not found. Please install 'Microsoft SQL Server Command Line Utilities'");
		}
	}

	/// <summary>
	/// Mutable settings for one bcp run. The BCP loops reuse a single instance and overwrite the
	/// per-table fields, so any field not reset keeps its value from the previous table.
	/// </summary>
	internal class BcpInfo
	{
		private string query;

		/// <summary>
		/// Connection and credential values are copied from the connection info. Folder starts as
		/// the checkout data path, the default home for data, format and log files.
		/// </summary>
		internal static BcpInfo FromConnectionInfo(KBConnectionInfo connectionInfo)
		{
			return new BcpInfo()
			{
				ServerName = connectionInfo.ServerInstance,
				DBName = connectionInfo.DBName,
				IntegratedSecurity = connectionInfo.IntegratedSecurity,
				User = connectionInfo.UserId,
				Password = connectionInfo.Password,
				Folder = connectionInfo.GXserverData.CheckoutDataPath
			};
		}
		#region Properties
		public string Folder
		{
			get { return m_folder; }
			set { m_folder = value; }
		}

		public string FormatFile
		{
			get { return m_formatFile; }
			set { m_formatFile = value; }
		}


		public string TableName
		{
			get { return m_tableName; }
			set { m_tableName = value; }
		}

		public string DataFile
		{
			get { return m_dataFile; }
			set { m_dataFile = value; }
		}

		public string ServerName
		{
			get { return m_serverName; }
			set { m_serverName = value; }
		}

		public string DBName
		{
			get { return m_dbName; }
			set { m_dbName = value; }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}

		public string User
		{
			get { return m_user; }
			set { m_user = value; }
		}

		public bool IntegratedSecurity
		{
			get { return m_integratedSecurity; }
			set { m_integratedSecurity = value; }
		}

		public BcpInfo.BcpOperation Operation
		{
			get { return m_operation; }
			set { m_operation = value; }
		}

		public string Query
		{
			get
			{
				return query;
			}
			set
			{
				query = value;
			}
		}

		#region Private
		private BcpInfo.BcpOperation m_operation;
		private bool m_integratedSecurity;
		private string m_user;
		private string m_password;
		private string m_dbName;
		private string m_serverName;
		private string m_dataFile;
		private string m_tableName;
		private string m_formatFile;
		private string m_folder;
		#endregion
		#endregion

		#region Enums
		/// <summary>
		/// Selects which argument branch Execute builds. Only Export passes a query and an optional
		/// format file.
		/// </summary>
		public enum BcpOperation
		{
			Export = 0,
			Import = 1,
			Format = 2
		};
		#endregion
	}
}
