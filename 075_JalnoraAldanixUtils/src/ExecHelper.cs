/*
 * Runs external tools as child processes and writes the configuration files those tools read.
 * ExecuteCommand is the shared launcher: it stores the running process in m_Process under m_Lock
 * so Cancel can kill it from another thread, forwards each output line through the StandardOutput
 * and StandardError events, and reports success as exit code 0. The Java and .NET entry points
 * build a classpath or locate an executable, then regenerate configs from the platform directory's
 * template.config when the config is missing or overwriting is requested. After that they hand off
 * to ExecuteCommand. In the static generators, the first DBConnectionConfig sets the default
 * datastore and the logging options.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Linq;
using System.Threading;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Io;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.IO;

namespace Jalnora.Aldanix.Utils
{
	public class ExecHelper
	{
		/// <summary>
		/// Used both as the class-name prefix and, with dots turned into backslashes, as the folder
		/// under metadataDir that holds the generated configs.
		/// </summary>
		private const string PELNODOR_PACKAGE = "com.pelnodor";
		private readonly object m_Lock = new object();
		/// <summary>
		/// The child currently running, or null between runs; it is read and written under m_Lock
		/// so Cancel sees either no process or one that has already started.
		/// </summary>
		private Process m_Process;

		/// <summary>
		/// Raised once per non-null line; in the asynchronous path the Process class raises these
		/// from background threads, so handlers may run off the calling thread.
		/// </summary>
		public event OutputHandler StandardOutput;
		public event OutputHandler StandardError;

		/// <summary>
		/// Blocks until the child exits and returns true only for exit code 0. A blank or
		/// whitespace-only fileName returns false without starting anything. The args are joined
		/// with single spaces, so any argument containing spaces must already carry its own quotes.
		/// </summary>
		public bool ExecuteCommand(Dictionary<string, string> envVars, string baseDir, string fileName, params string[] args)
		{
			fileName = fileName.Trim();
			if (fileName.Length == 0)
				return false;

			string currentDir = Directory.GetCurrentDirectory();
			// StartInfo.WorkingDirectory is left empty, so the child inherits the process-wide
			// current directory; it is switched to baseDir just for the Start call and restored
			// afterwards.
			Directory.SetCurrentDirectory(baseDir);

			lock (m_Lock)
			{
				m_Process = new Process
				{
					StartInfo = { FileName = fileName, Arguments = String.Join(" ", args) }
				};

				foreach (var envVar in envVars)
				{
					var varContent = envVar.Value;
					// Variables already present in the inherited environment are prepended to, not
					// replaced: an existing CLASSPATH of "a.jar" with a new value "meta;cp"
					// becomes "meta;cp;a.jar".
					if (m_Process.StartInfo.EnvironmentVariables.ContainsKey(envVar.Key))
					{
						m_Process.StartInfo.EnvironmentVariables[envVar.Key] = envVar.Value + ";" + m_Process.StartInfo.EnvironmentVariables[envVar.Key];
					}
					else
					{
						m_Process.StartInfo.EnvironmentVariables.Add(envVar.Key, varContent);
					}
				}

				m_Process.StartInfo.CreateNoWindow = true;
				// Redirection requires UseShellExecute to be false; the output and error handlers
				// must be attached before Start.
				m_Process.StartInfo.UseShellExecute = false;
				m_Process.StartInfo.RedirectStandardOutput = true;
				m_Process.StartInfo.RedirectStandardError = true;
				m_Process.StartInfo.RedirectStandardInput = true;
				m_Process.OutputDataReceived += proc_DataReceived;
				m_Process.ErrorDataReceived += proc_DataErrorReceived;
				m_Process.Start();
			}

			Directory.SetCurrentDirectory(currentDir);

			// Asynchronous reading starts after Start and after the directory is restored; both
			// streams drain on background threads, so neither pipe can fill up and block the
			// child.
			m_Process.BeginOutputReadLine();
			m_Process.BeginErrorReadLine();

			m_Process.WaitForExit();

			bool res = m_Process.ExitCode == 0;
			// The process is closed and cleared under the lock so a concurrent Cancel never
			// touches a disposed Process.
			lock (m_Lock)
			{
				m_Process.Close();
				m_Process = null;
			}

			return res;
		}

		/// <summary>
		/// Same launch as ExecuteCommand, but only standard output is redirected, and it is read on
		/// the calling thread, raising StandardOutput for each line until the stream ends.
		/// </summary>
		public bool ExecuteCommandWithSyncOutput(Dictionary<string, string> envVars, string baseDir, string fileName, params string[] args)
		{
			fileName = fileName.Trim();
			if (fileName.Length == 0)
				return false;

			string currentDir = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(baseDir);

			lock (m_Lock)
			{
				m_Process = new Process
				{
					StartInfo = { FileName = fileName, Arguments = String.Join(" ", args) }
				};

				foreach (var envVar in envVars)
				{
					var varContent = envVar.Value;
					if (m_Process.StartInfo.EnvironmentVariables.ContainsKey(envVar.Key))
					{
						m_Process.StartInfo.EnvironmentVariables[envVar.Key] = envVar.Value + ";" + m_Process.StartInfo.EnvironmentVariables[envVar.Key];
					}
					else
					{
						m_Process.StartInfo.EnvironmentVariables.Add(envVar.Key, varContent);
					}
				}

				m_Process.StartInfo.CreateNoWindow = true;
				m_Process.StartInfo.UseShellExecute = false;
				m_Process.StartInfo.RedirectStandardOutput = true;
				m_Process.Start();
			}

			Directory.SetCurrentDirectory(currentDir);
			while (!m_Process.StandardOutput.EndOfStream)
				this.OnOutputLine(m_Process.StandardOutput.ReadLine());
			while (!m_Process.StandardOutput.EndOfStream)
				this.OnErrorLine(m_Process.StandardError.ReadLine());

			// WaitForExit with a timeout returns false if the child is still running; the loop
			// then sleeps one second and waits again.
			while (!m_Process.WaitForExit(Int32.MaxValue - 1))
				System.Threading.Thread.Sleep(1000);

			bool res = m_Process.ExitCode == 0;
			lock (m_Lock)
			{
				m_Process.Close();
				m_Process = null;
			}

			return res;
		}

		/// <summary>
		/// A library name without the extension gets it appended, so "Reorg" becomes "Reorg.jar".
		/// That jar goes first on the classpath, followed by the platform library files collected
		/// by ClasspathHelper, with extraClasspath appended after a semicolon.
		/// </summary>
		public bool ExecuteWFJavaReorg(string interpreterPath, string platformDir, string workingDir, string metadataDir, string extraClasspath, string reorgLibName, IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig)
		{
			if (!reorgLibName.EndsWith(".jar", StringComparison.InvariantCultureIgnoreCase))
				reorgLibName += ".jar";

			ClasspathHelper cpHelper = new ClasspathHelper();
			cpHelper.AddPath(Path.Combine(platformDir, reorgLibName));
			cpHelper.AddLibDirectory(platformDir, "*.jar", "WF*.jar");
			cpHelper.AddLibDirectory(platformDir, "*.zip", "WF*.zip");
			// The ClasspathHelper is turned into a string by concatenation, which uses its
			// ToString.
			string classpath = cpHelper + ";" + extraClasspath;

			return ExecuteWFJavaPgm(interpreterPath, platformDir, workingDir, metadataDir, classpath, dbConfigs, overwriteConfig, "com.pelnodor.Reorganization", "-nogui", "-force", "-ignoreresume", "-noverifydatabaseschema");
		}

		/// <summary>
		/// Like ExecuteWFJavaReorg, but WFTools.jar leads the classpath and the caller chooses the
		/// class and its arguments.
		/// </summary>
		public bool ExecuteWFJavaUtilityProc(string interpreterPath, string platformDir, string workingDir, string metadataDir, string extraClasspath,
			IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig,
			string className, params string[] args)
		{
			ClasspathHelper cpHelper = new ClasspathHelper();
			cpHelper.AddPath(Path.Combine(platformDir, "WFTools.jar"));
			cpHelper.AddLibDirectory(platformDir, "*.jar", "WF*.jar");
			cpHelper.AddLibDirectory(platformDir, "*.zip", "WF*.zip");
			string classpath = cpHelper + ";" + extraClasspath;

			return ExecuteWFJavaPgm(interpreterPath, platformDir, workingDir, metadataDir, classpath, dbConfigs, overwriteConfig, className, args);
		}

		/// <summary>
		/// Shared Java launcher. It ensures the directories exist, runs in metadataDir when
		/// workingDir is null, and writes client.cfg and reorg.cfg under metadataDir\com\pelnodor.
		/// It then starts interpreterPath with the class name followed by args.
		/// </summary>
		private bool ExecuteWFJavaPgm(string interpreterPath, string platformDir, string workingDir, string metadataDir, string classpath, IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig, string className, params string[] args)
		{
			if (!Directory.Exists(metadataDir))
				Directory.CreateDirectory(metadataDir);

			if (workingDir != null)
			{
				if (!Directory.Exists(workingDir))
					Directory.CreateDirectory(workingDir);
			}
			else
			{
				workingDir = metadataDir;
			}

			// "com.pelnodor" becomes "com\pelnodor", so the Java package folder lies under
			// metadataDir, which is placed first on CLASSPATH.
			string pelnodorPath = PELNODOR_PACKAGE.Replace(".", "\\");

			// create the config file
			var pkgPath = Path.Combine(metadataDir, pelnodorPath);
			if (!Directory.Exists(pkgPath))
				Directory.CreateDirectory(pkgPath);

			string cfgPath = Path.Combine(pkgPath, "client.cfg");
			// Both config files are regenerated together, but only when client.cfg is absent or
			// overwriteConfig is true; an existing reorg.cfg alone does not prevent regeneration.
			if (!File.Exists(cfgPath) || overwriteConfig)
			{
				string tmplPath = Path.Combine(platformDir, "template.config");
				string blobsDir = Path.Combine(metadataDir, "BlobsTemp");
				ExecHelper.GenerateJavaConfigFile(dbConfigs, tmplPath, blobsDir, false, cfgPath);
				ExecHelper.GenerateJavaConfigFile(dbConfigs, tmplPath, blobsDir, true, Path.Combine(pkgPath, "reorg.cfg"));

				// Plain string comparison of the two paths; when they differ, every file in the
				// platform's com\pelnodor folder is copied next to the generated configs,
				// overwriting same-named files.
				if (platformDir != workingDir)
				{
					foreach (FileInfo fi in new DirectoryInfo(Path.Combine(platformDir, pelnodorPath)).GetFiles())
						fi.CopyTo(Path.Combine(pkgPath, fi.Name), true);
				}
			}

			// Class names outside the package get the prefix, so "Tool" runs as "com.pelnodor.Tool".
			if (!className.StartsWith(PELNODOR_PACKAGE))
				className = "com.pelnodor." + className; // PelnoDor specific convention

			// metadataDir comes first, so classes and configs under its com\pelnodor folder are
			// resolved before any copy inside the library jars.
			Dictionary<string, string> envVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				{ "CLASSPATH", metadataDir + ";" + classpath },
			};
			var programArgs = new List<string>() { className };
			programArgs.AddRange(args);

			return this.ExecuteCommand(envVars, workingDir, interpreterPath, programArgs.ToArray());
		}

		/// <summary>
		/// Writes client.exe.config into workingDir when needed, then runs Reor.exe from
		/// platformDir with an empty extra environment so inherited variables pass through
		/// unchanged.
		/// </summary>
		public bool ExecuteWFNetReorg(string platformDir, string workingDir, IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig, string asmName)
		{
			if (!Directory.Exists(workingDir))
				Directory.CreateDirectory(workingDir);

			string cfgPath = Path.Combine(workingDir, "client.exe.config");
			if (!File.Exists(cfgPath) || overwriteConfig)
			{
				string tmplPath = Path.Combine(platformDir, "template.config");
				string blobsDir = Path.Combine(workingDir, "BlobsTemp");
				ExecHelper.GenerateNetConfigFile(dbConfigs, asmName, tmplPath, blobsDir, cfgPath);
			}

			// Creates an empty reorgpgm.gen marker in workingDir, truncating any existing file of
			// that name, before the reorganization runs.
			File.Create(Path.Combine(workingDir, "reorgpgm.gen")).Close();

			// The config path is wrapped in quotes because ExecuteCommand joins its arguments with
			// spaces, so a path containing spaces stays one argument.
			return ExecuteCommand(new Dictionary<string, string>(), workingDir, Path.Combine(platformDir, "Reor.exe"), "-nogui", "-noverifydatabaseschema", "-ignoreresume", "\\config:\"" + cfgPath + "\"");
		}

		/// <summary>
		/// Passes null as the assembly name, so the generated config gets no ReorgAssemblyName
		/// entry.
		/// </summary>
		public bool ExecuteWFNetUtilityProc(string platformDir, string workingDir, IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig, string exeName, params string[] args)
		{
			if (!Directory.Exists(workingDir))
				Directory.CreateDirectory(workingDir);

			string cfgPath = Path.Combine(workingDir, "client.exe.config");
			if (!File.Exists(cfgPath) || overwriteConfig)
			{
				string tmplPath = Path.Combine(platformDir, "template.config");
				string blobsDir = Path.Combine(workingDir, "BlobsTemp");
				ExecHelper.GenerateNetConfigFile(dbConfigs, null, tmplPath, blobsDir, cfgPath);
			}

			return ExecuteCommand(new Dictionary<string, string>(), workingDir, Path.Combine(platformDir, exeName), args);
		}


		/// <summary>
		/// Kills the whole process tree of the running child; a call with no child, or with one
		/// that has already exited, does nothing.
		/// </summary>
		public void Cancel()
		{
			lock (m_Lock)
			{
				if (m_Process != null && !m_Process.HasExited)
					ProcessUtility.KillTree(m_Process.Id);
			}
		}

		/// <summary>
		/// Opens the URL through the operating system's shell with its default handler; the result
		/// is Process.Start's, which is false when no new process was started.
		/// </summary>
		public bool BrowseUrl(string url)
		{
			Process proc = new Process();
			proc.StartInfo = new ProcessStartInfo(url)
			{
				UseShellExecute = true,
				Verb = null
			};
			
			return proc.Start();
		}

		private void OnOutputLine(string line)
		{
			if (StandardOutput != null)
				StandardOutput(this, new DataEventArgs(line));
		}

		private void OnErrorLine(string line)
		{
			if (StandardError != null)
				StandardError(this, new DataEventArgs(line));
		}

		/// <summary>
		/// A null Data value marks the end of the redirected stream, so it is dropped instead of
		/// being raised as a line.
		/// </summary>
		private void proc_DataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
				OnOutputLine(e.Data);
		}

		private void proc_DataErrorReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
				OnErrorLine(e.Data);
		}

		private static void AddNetEntry(XmlDocument doc, XmlNode parent, string key, string value)
		{
			XmlElement add = doc.CreateElement("add");
			add.SetAttribute("key", key);
			add.SetAttribute("value", value);
			parent.AppendChild(add);
		}

		/// <summary>
		/// Loads the XML template and adds one group of "add" entries per datastore under
		/// /configuration/datastores, keyed "Connection-{Name}-…", so the name "Main" yields
		/// "Connection-Main-DBMS". The first config then fills the appSettings entries. An empty
		/// sequence makes First throw, so at least one config is required.
		/// </summary>
		public static void GenerateNetConfigFile(IEnumerable<DBConnectionConfig> dbConfigs, string reorgAsmName, string templatePath, string blobsDir, string configPath)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(templatePath);
			XmlNode dsNode = doc.SelectSingleNode("/configuration/datastores");

			foreach (DBConnectionConfig dsConfig in dbConfigs)
			{
				string pfx = "Connection-" + dsConfig.Name + "-";
				AddNetEntry(doc, dsNode, pfx + "DBMS", TranslateDbmsCode(dsConfig.DbmsType));
				if (dsConfig.DBName != null)
					AddNetEntry(doc, dsNode, pfx + "DB", dsConfig.DBName);
				if (dsConfig.ServerHost != null)
					AddNetEntry(doc, dsNode, pfx + "DataSource", dsConfig.ServerHost);
				if (dsConfig.ServerPort != null)
					AddNetEntry(doc, dsNode, pfx + "Port", dsConfig.ServerPort);
				if (dsConfig.UserId != null)
					AddNetEntry(doc, dsNode, pfx + "User", dsConfig.UserId);
				if (dsConfig.UserPassword != null)
					AddNetEntry(doc, dsNode, pfx + "Password", dsConfig.UserPassword);

				string opts = "";
				if (dsConfig.AdditionalConnectionAttrs != null)
					opts += dsConfig.AdditionalConnectionAttrs;
				var helper = DBConnectionHelperFactory.GetHelper(dsConfig.DbmsType);
				// Passing true when no user id is set lets the helper choose attributes for a
				// login without explicit credentials.
				if (helper.SupportsIntegratedSecurity)
					opts += ";" + helper.GetIntegratedSecurityAttrs(dsConfig.UserId == null);
				if (dsConfig.DbmsType == DbmsTypes.DB2_ISERIES)
					opts += ";LibraryList=,*USRLIBL";
				AddNetEntry(doc, dsNode, pfx + "Opts", opts);

				if (dsConfig.DbmsType == DbmsTypes.INFORMIX)
					AddNetEntry(doc, dsNode, pfx + "ServerInstance", dsConfig.InformixServerInstance);

				if (dsConfig.DbmsType == DbmsTypes.DB2_ISERIES)
				{
					AddNetEntry(doc, dsNode, pfx + "Package", "QGPL");
					AddNetEntry(doc, dsNode, pfx + "DB2400_DATE_DATATYPE", "Character");
				}

				AddNetEntry(doc, dsNode, pfx + "LockTimeout", "0");
				AddNetEntry(doc, dsNode, pfx + "LockRetryCount", "10");
				AddNetEntry(doc, dsNode, pfx + "TrnInt", "1");
			}

			var first = dbConfigs.First();

			XmlNode main = doc.SelectSingleNode("/configuration/appSettings");

			// "0" when the first datastore has a user id, "1" when it has none.
			AddNetEntry(doc, main, "SETUP_DB", first.UserId != null ? "0" : "1");

			AddNetEntry(doc, main, AldanixConstants.NET_CFG_WF_DATASTORE, first.Name);
			if (!String.IsNullOrEmpty(first.DBSchema))
				AddNetEntry(doc, main, AldanixConstants.NET_CFG_WF_DB_SCHEMA, first.DBSchema);

			AddNetEntry(doc, main, "CS_BLOB_PATH", blobsDir);
			AddNetEntry(doc, main, "AppMainNamespace", "PelnoDor.Programs");
			if (reorgAsmName != null)
				AddNetEntry(doc, main, "ReorgAssemblyName", reorgAsmName);

			int count = 0;
			// Numbering starts at 1, so two configs produce DataStore1, DataStore2 and
			// DataStore-Count=2; zero configs would already have failed at First.
			foreach (DBConnectionConfig dsConfig in dbConfigs)
			{
				count++;
				AddNetEntry(doc, main, "DataStore" + count, dsConfig.Name);
			}
			AddNetEntry(doc, main, "DataStore-Count", count.ToString());

			// Logging level
			XmlElement log4netSection = doc.SelectSingleNode("configuration/log4net") as XmlElement;
			if (log4netSection != null)
			{
				string[] logLevels = new[] { "OFF", "FATAL", "ERROR", "WARN", "INFO", "DEBUG", "ALL" };
				// The level index wraps around the seven names: 4 gives INFO, and 9 gives 9 % 7 =
				// 2, which is ERROR.
				string logLevel = logLevels[first.NetLogLevel % logLevels.Length];
				log4netSection.SetAttribute("threshold", logLevel);

				XmlElement outputFileNode = log4netSection.SelectSingleNode("appender[@type='log4net.Appender.RollingFileAppender']/file") as XmlElement;
				if (outputFileNode != null)
					outputFileNode.SetAttribute("value", first.NetLogFile ?? "client.log");

				XmlElement outputAppenderNode = log4netSection.SelectSingleNode("root/appender-ref") as XmlElement;
				if (outputAppenderNode != null)
					outputAppenderNode.SetAttribute("ref", first.NetLogOutput != 2 ? "RollingFile" : "EventLogAppender");
			}

			doc.Save(configPath);
		}

		/// <summary>
		/// Copies the template line by line, replacing lines whose lowercased text contains a
		/// recognized key. Checks run in order and the first match wins, so a line containing
		/// "jdbc_log" is handled by that branch before the later JDBC checks. One [default|NAME]
		/// section per datastore is then appended.
		/// </summary>
		public static void GenerateJavaConfigFile(IEnumerable<DBConnectionConfig> dbConfigs, string templatePath, string blobsDir, bool forReorg,  string configPath)
		{

			StreamWriter sw = new StreamWriter(configPath);
			string[] lines = File.ReadAllLines(templatePath);
			var first = dbConfigs.First();

			foreach (string line in lines)
			{
				// The whole matching line is replaced, so "[CLIENT]" becomes "[Client]", followed
				// by the first datastore's upper-cased name and, when set, its schema.
				if (line.ToLower().Contains("[client]"))
				{
					sw.WriteLine("[Client]");
					sw.WriteLine("PELNODOR_DATASTORE=" + first.Name.ToUpper());
					if (!String.IsNullOrEmpty(first.DBSchema))
						sw.WriteLine("PELNODOR_DB_SCHEMA=" + first.DBSchema);
				}
				else if (line.ToLower().Contains("[default]"))
				{
					// The [default] header is kept and followed by DataSource1..N, with each
					// datastore name upper-cased in input order.
					sw.WriteLine(line);
					int i = 1;
					foreach (DBConnectionConfig dsConfig in dbConfigs)
					{
						sw.WriteLine("DataSource" + i + "=" + dsConfig.Name.ToUpper());
						++i;
					}
				}
				else if (line.ToLower().Contains("jdbc_log") && first != null)
				{
					sw.WriteLine("JDBC_LOG=" + (first.JdbcLogFilePath ?? ""));
				}
				else if (line.ToLower().Contains("jdbclogenabled") && first != null)
				{
					sw.WriteLine("JDBCLogEnabled=" + (first.JdbcLogEnabled ? "1" : "0"));
				}
				else if (line.ToLower().Contains("jdbcuniquename") && first != null)
				{
					sw.WriteLine("JDBCUniqueName=" + (first.JdbcLogUseUniqueNames ? "1" : "0"));
				}
				else if (line.ToLower().Contains("jdbclogdetail") && first != null)
				{
					sw.WriteLine("JDBCLogDetail=" + first.JdbcLogDetail);
				}
				else if (line.ToLower().Contains("jdbclogbuffer") && first != null)
				{
					sw.WriteLine("JDBCLogBuffer=" + (first.JdbcLogEnableBuffering ? "1" : "0"));
				}
				else if (line.ToLower().Contains("ver_stamp"))
				{
					sw.WriteLine("VER_STAMP=" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".00000");
				}
				else if (line.ToLower().Contains("cs_blob_path"))
				{
					sw.WriteLine("CS_BLOB_PATH=" + blobsDir);
				}
				else if (forReorg && line.ToLower().Contains("submit_pool_size"))
				{
					sw.WriteLine("SUBMIT_POOL_SIZE=1");
				}
				else
				{
					sw.WriteLine(line);
				}
			}

			foreach (DBConnectionConfig dsConfig in dbConfigs)
			{
				sw.WriteLine(String.Format("[default|{0}]", dsConfig.Name.ToUpper()));
				sw.WriteLine("CS_DBNAME=" + dsConfig.DBName);
				sw.WriteLine("INFORMIX_DB=ANSI");
				sw.WriteLine("USER_ID=" + dsConfig.UserId);

				string user_password = dsConfig.DecUserPassword;
				// The stored password is the decrypted one with its checksum appended, run through
				// TwoFishHelper with the server key.
				user_password = TwoFishHelper.Encrypt64Reverse(user_password + TwoFishHelper.CheckSum(user_password, TwoFishHelper.getCheckSumLength()), TwoFishHelper.GetServerKey());
				sw.WriteLine("USER_PASSWORD=" + user_password);

				sw.WriteLine("CS_CONNECT=First");
				sw.WriteLine("WAIT_RECORD=-1");
				sw.WriteLine("LOCK_RETRY=10");
				sw.WriteLine("LoginInServer=1");

				sw.WriteLine("JDBC_DRIVER=" + dsConfig.JdbcDriver);
				// For built-in drivers the URL is rebuilt by the DBMS helper and written back into
				// the caller's DBConnectionConfig, so the same object holds the new JdbcUrl after
				// this call. Custom drivers keep the URL as given.
				if (!dsConfig.UseCustomJdbcDriver)
				{
					var helper = DBConnectionHelperFactory.GetHelper(dsConfig.DbmsType);
					if (helper != null)
					{
						int portNumber;
						Int32.TryParse(dsConfig.ServerPort, out portNumber);

						if (dsConfig.JdbcDriver != null)
							dsConfig.JdbcUrl = helper.BuildJdbcUrl(dsConfig);
					}
				}
				sw.WriteLine("DB_URL=" + dsConfig.JdbcUrl);
				
				sw.WriteLine("USE_JDBC_DATASOURCE=0");
				sw.WriteLine("JDBC_DATASOURCE=");
				sw.WriteLine("MAX_CURSOR=100");
				sw.WriteLine("INITIALIZE_NEW=1");
				sw.WriteLine("ISOLATION_LEVEL=CR");
				sw.WriteLine("XBASE_TINT=1");

				sw.WriteLine("DBMS=" + TranslateDbmsCode(dsConfig.DbmsType));

				sw.WriteLine("UnlimitedRWPool=1");
				sw.WriteLine("PoolRWEnabled=1");
				sw.WriteLine("RecycleRW=1");
				sw.WriteLine("RecycleRWType=1");
				sw.WriteLine("RecycleRWMin=30");
				sw.WriteLine("POOLSIZE_RW=10");
				sw.WriteLine("POOL_STARTUP=0");
				sw.WriteLine("CS_SCHEMA=" + dsConfig.DBSchema);
				sw.WriteLine("CS_LIBL400=");
				sw.WriteLine("CS_PACKAGE400=gxjava");
				sw.WriteLine("DB2400_DATE_DATATYPE=Character");
			}
			sw.Close();
		}

		/// <summary>
		/// Maps a DbmsTypes code to the name used in both config formats; both iSeries codes map to
		/// "as400", and an unknown code yields an empty string.
		/// </summary>
		private static string TranslateDbmsCode(int dbmsCode)
		{
			if (dbmsCode == DbmsTypes.DB2_ISERIES || dbmsCode == DbmsTypes.ISERIES_NATIVE)
			{
				return "as400";
			}
			else if (dbmsCode == DbmsTypes.DB2_UDB)
			{
				return "db2";
			}
			else if (dbmsCode == DbmsTypes.INFORMIX)
			{
				return "informix";
			}
			else if (dbmsCode == DbmsTypes.MYSQL)
			{
				return "mysql";
			}
			else if (dbmsCode == DbmsTypes.ORACLE)
			{
				return "oracle7";
			}
			else if (dbmsCode == DbmsTypes.POSTGRESQL)
			{
				return "postgresql";
			}
			else if (dbmsCode == DbmsTypes.SQL_SERVER)
			{
				return "sqlserver";
			}

			return "";
		}
	}
}
