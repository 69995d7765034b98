/*
 * Prepares and runs the Java side of a deployment: it writes client.cfg and reorg.cfg under
 * MetadataDir\com\pelnodor, then starts classes through the interpreter chosen by InterpreterPath.
 * Every launch sets CLASSPATH from GetClasspath, which begins with MetadataDir and adds the
 * archives found in ExportPath. For reorganizations, the named reorganization archive is placed
 * ahead of the other archives. As in the .NET deployer, GetVersionFromDb and
 * ExecutePlatformDeployer return results that their output handlers store in m_RuntimeVersion and
 * m_DeployerOutputSuccess during the run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Jalnora.Common.Util;
using Jalnora.LibraryDeployer.Crypto;
using Jalnora.Aldanix.Utils;
using Jalnora.LibraryDeployer.Resources;
using System.Collections.Generic;

namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// Runs each step through the Java interpreter, with CLASSPATH set in the child environment.
	/// Check, deployer-step and reorganization classes are addressed in the com.pelnodor package.
	/// </summary>
	internal class JavaDeployer: PlatformSpecificDeployer
	{
		public JavaDeployer(int dbmsCode, string dbmsVersion)
			: base(dbmsCode, dbmsVersion)
		{
		}

		public override int LanguageType
		{
			get
			{
				return Consts.LanguageTypes.JAVA;
			}
		}


		/// <summary>
		/// Generated configuration read by the started classes.
		/// </summary>
		private const string GX_CFG_FILE_NAME = "client.cfg";
		/// <summary>
		/// Written as a copy of client.cfg once that file is finished.
		/// </summary>
		private const string GX_REORG_CFG_FILE_NAME = "reorg.cfg";
		/// <summary>
		/// Package name, also turned into the folder path com\pelnodor by replacing dots with
		/// backslashes.
		/// </summary>
		private const string PELNODOR_PKG = "com.pelnodor";

		/// <summary>
		/// Chosen in order: Config.InterpreterPath, then the JDK path reported by GeneralHelper,
		/// then the bare name java.
		/// </summary>
		private string InterpreterPath
		{
			get
			{
				if (Config.InterpreterPath != null) { return Config.InterpreterPath; }
				string interpreterPath = GeneralHelper.GetJDKInterpreterPath();
				if (interpreterPath == null) { interpreterPath = "java"; }
				return interpreterPath;
			}
		}

		/// <summary>
		/// client.cfg and reorg.cfg live in MetadataDir\com\pelnodor. reorg.cfg is always a copy of
		/// client.cfg.
		/// </summary>
		protected override void GenerateVelriTixFile(bool overwriteConfigurationFile)
		{
			// For the new impact runtime with the new information system, it's mandatory to generate explicitly the client.cfg file in order to use the new impact deployer tool GxUpdate
			// If the given path is not the same as the source update, the client.cfg file is copied from original client package, and it's modified with the impact target
			
			string gxDir = Path.Combine(Config.MetadataDir, PELNODOR_PKG.Replace('.', '\\'));
			// The copy path is taken when no connection target was given. That means neither host
			// nor database name with the standard driver, or no JDBC URL with a custom driver.
			if ((!Config.UseCustomJdbcDriver && Config.ServerHost==null && Config.DbName==null) 
				|| (Config.UseCustomJdbcDriver && Config.JdbcUrl==null))
			{
				// Copy config file from existing source installation.
				try
				{
					string executingDir = Directory.GetParent(Config.MetadataDir).FullName;
					string configFilePath = Path.Combine(executingDir, GX_CFG_FILE_NAME);
					// Both files are copied from the same source in MetadataDir's parent. If gxDir
					// does not exist yet, or a destination already exists, File.Copy throws and
					// generation continues from the template, possibly after client.cfg alone was
					// copied.
					File.Copy(configFilePath, Path.Combine(gxDir, GX_CFG_FILE_NAME));
					File.Copy(configFilePath, Path.Combine(gxDir, GX_REORG_CFG_FILE_NAME));
					return;
				}
				catch{}
			}

			// Create new config file from template and replace values.
			if (!Config.MetadataDir.Equals(Config.ExportPath, StringComparison.OrdinalIgnoreCase))
			{
				// When the metadata and export directories differ, GXcfg.class is copied next to
				// the generated files, replacing any older copy.
				if (!Directory.Exists(gxDir)) { Directory.CreateDirectory(gxDir); }
				File.Copy(Path.Combine(Config.ExportPath, 
				PELNODOR_PKG.Replace('.', '\\') + "\\GXcfg.class"), Path.Combine(gxDir, "GXcfg.class"), true);
			}

			var destPath = Path.Combine(gxDir, GX_CFG_FILE_NAME);
			StreamWriter sr = new StreamWriter(destPath);
			// The template is rewritten line by line. Lines without '=' and unknown keys pass
			// through unchanged, and keys are matched after trimming and lowercasing.
			foreach (string line in File.ReadAllLines(ConfigTemplatePath))
			{
				string lineOut = line;
				if (line.Contains("="))
				{
					// The key is the first non-empty piece, so a line such as "=x" is read with
					// key "x".
					string key = line.Split(new char[] {'='}, StringSplitOptions.RemoveEmptyEntries)[0];
					if (key.ToLower().Trim() == "jdbc_driver")
					{
						lineOut = "JDBC_DRIVER=" + Config.JdbcDriver;
					}
					else if (key.ToLower().Trim() == "db_url")
					{
						// For the standard driver, the URL is rebuilt by the DBMS helper and
						// stored back into Config.JdbcUrl, where later readers of Config see it.
						// With a custom driver the given URL is written as is.
						if (!Config.UseCustomJdbcDriver)
						{
							// the Config.JdbcDriver has previously been set by the ConfigurationHelper
							// according to the DBMS
							ConnectionHelper connectionHelper = ConnectionHelperFactory.GetHelper(DbmsType);
							if (connectionHelper != null)
							{
								if (Config.JdbcDriver != null)
									Config.JdbcUrl = connectionHelper.BuildJdbcUrl(Config);
							}
						}
						lineOut = "DB_URL=" + Config.JdbcUrl;
					}
					else if (key.ToLower().Trim() == "user_id")
					{
						lineOut = "USER_ID=" + Config.UserId;
					}
					else if (key.ToLower().Trim() == "user_password")
					{
						lineOut = "USER_PASSWORD=" + Config.UserPassword;
					}
					else if (key.ToLower().Trim() == "ver_stamp")
					{
						// Year, month and day are concatenated without zero padding and followed
						// by ".00000".
						lineOut = "VER_STAMP=" +
							DateTime.Now.Year +DateTime.Now.Month+DateTime.Now.Day+".00000";
					}
					else if (key.ToLower().Trim() == "cs_blob_path")
					{
						lineOut = "CS_BLOB_PATH=" + Path.Combine(Config.MetadataDir, "BlobTemp");
					}
					else if (key.ToLower().Trim() == "dbms")
					{
						lineOut = "DBMS=" + TranslateDbmsCode(Consts.LanguageTypes.JAVA, DbmsType);
					}
					else if (key.ToLower().Trim() == "cs_package400")
					{
						// On any other DBMS the template line is kept unchanged; the same holds
						// for the date datatype line below.
						if (DbmsType == Consts.DbmsTypes.DB2_ISERIES)
							lineOut = "CS_PACKAGE400=gxjava";
					}
					else if (key.ToLower().Trim() == "db2400_date_datatype")
					{
						if (DbmsType == Consts.DbmsTypes.DB2_ISERIES)
							lineOut = "DB2400_DATE_DATATYPE=Character";
					}
					else if (key.ToLower().Trim() == "cs_dbname")
					{
						lineOut = "CS_DBNAME=" + Config.DbName;
					}
				}
				sr.WriteLine(lineOut);
			}
			sr.Close();
			// The copy is made only after the writer is closed, so it holds the complete content.
			File.Copy(destPath, Path.Combine(gxDir, GX_REORG_CFG_FILE_NAME), true);
		}

		/// <summary>
		/// Version parsed from the check class's output; it is reset at each GetVersionFromDb call.
		/// </summary>
		private string m_RuntimeVersion;

		/// <summary>
		/// Runs com.pelnodor.&lt;checkProgramName&gt; on the default classpath, with both streams
		/// sent to the version handler.
		/// </summary>
		protected override bool GetVersionFromDb(string checkProgramName, out string version)
		{
			bool isOk = true;
			m_RuntimeVersion = null;
			try
			{
				string classPath = GetClasspath(null);
				var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				dic["CLASSPATH"] = classPath;

				isOk = Exec(dic, Config.WorkingDirectory,
					InterpreterPath, "com.pelnodor." + checkProgramName,
					new DataReceivedEventHandler(getVersion_DataReceived), new DataReceivedEventHandler(getVersion_DataReceived));
			}
			catch (Exception ex)
			{
				AddErrorLine(Messages.UnexpectedError);
				AddErrorLine(ex.Message);
				AddErrorLine(ex.StackTrace);

				isOk = false;
			}

			version = m_RuntimeVersion;
			return isOk;
		}
		/// <summary>
		/// Unlike the .NET handler, an unrecognized line sets the version to empty rather than null
		/// and is not logged. The last line still decides the result.
		/// </summary>
		private void getVersion_DataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data == null) { return;}
			// if dbms is ok, but the version is empty, adm checkversion returns VERSION:0
			if (e.Data.ToLower().Contains("version:0"))
			{
				m_RuntimeVersion = "";
			}
			else if (e.Data.ToLower().Contains("version:"))
			{
				m_RuntimeVersion = e.Data.ToLower().Replace("version:", "").Trim();
			}
			else
			{
				m_RuntimeVersion = "";
			}
		}

		protected override bool ExecutePlatformStaticMetadataLoader(string programName)
		{
			string classPath = GetClasspath(null);
			var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dic["CLASSPATH"] = classPath;

			// The class name is passed as given, while check and non-reorg programs get the
			// "com.pelnodor." prefix.
			string args = string.Format("\"{0}\"", Path.Combine(Config.ExportPath, "data.xml"));
			return Exec(dic, Config.WorkingDirectory,
				InterpreterPath, string.Format("{0} {1}", programName, args), new DataReceivedEventHandler(proc_DataReceived),
				new DataReceivedEventHandler(proc_DataErrorReceived));
		}

		/// <summary>
		/// Runs the Reorganization class with -force, using a classpath that starts with the named
		/// reorganization archive.
		/// </summary>
		protected override bool ExecutePlatformCreateTablesReorg(CreateDbInfo createDbInfo)
		{
			string classPath = GetClasspath(createDbInfo.Name);
			var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dic["CLASSPATH"] = classPath;

			string args = "com.pelnodor.Reorganization -nogui -force -noverifydatabaseschema";

			return Exec(dic, Config.WorkingDirectory,
				InterpreterPath, args, new DataReceivedEventHandler(proc_DataReceived),
				new DataReceivedEventHandler(proc_DataErrorReceived));
		}

		/// <summary>
		/// A REORG program launches exactly like table creation; any other program runs as
		/// com.pelnodor.&lt;Name&gt; on the default classpath.
		/// </summary>
		protected override bool ExecutePlatformUpgProgram(ProgramInfo pgmInfo) 
		{
			if (pgmInfo.Type == Consts.ProgramTypes.REORG)
			{
				string classPath = GetClasspath(pgmInfo.Name);
				var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				dic["CLASSPATH"] = classPath;

				string args = "com.pelnodor.Reorganization -nogui -force -noverifydatabaseschema";

				return Exec(dic, Config.WorkingDirectory,
					InterpreterPath, args, new DataReceivedEventHandler(proc_DataReceived),
					new DataReceivedEventHandler(proc_DataErrorReceived));
			}
			else
			{
				string classPath = GetClasspath(null);
				var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				dic["CLASSPATH"] = classPath;

				string args = "com.pelnodor." + pgmInfo.Name;

				return Exec(dic, Config.WorkingDirectory,
					InterpreterPath, args, new DataReceivedEventHandler(proc_DataReceived),
					new DataReceivedEventHandler(proc_DataErrorReceived));
			}
		}

		/// <summary>
		/// Example with NoNewVersion false: &lt;deployerProgram&gt;
		/// "&lt;MetadataDir&gt;\&lt;impact file&gt;" 1 1 0. Unlike the .NET deployer, no config
		/// argument is passed.
		/// </summary>
		protected override bool ExecutePlatformDeployer(string deployerProgram) 
		{
			string classPath = GetClasspath(null);
			var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			dic["CLASSPATH"] = classPath;

			string arguments = String.Format(" \"{0}\" {1} 1 {2}", Path.Combine(Config.MetadataDir, IMPACT_FILE_NAME), 
					Config.NoNewVersion?0:1, 0);

			// Reset before each run; success needs both a true Exec result and a >>SUCCESS line.
			m_DeployerOutputSuccess = false;
			return Exec(dic, Config.WorkingDirectory, InterpreterPath, deployerProgram + " " +
				arguments, new DataReceivedEventHandler(deployer_DataReceived), new DataReceivedEventHandler(deployer_DataReceived)) && m_DeployerOutputSuccess;
		}

		/// <summary>
		/// Builds a list in which each entry is followed by ';': MetadataDir, then the
		/// reorganization archive if one is named, then each .jar and .zip in ExportPath, then
		/// Config.Classpath. Example: reorgName R1, with R1.jar and lib.jar in C:\e and MetadataDir
		/// C:\m, gives C:\m;C:\e\R1.jar;C:\e\lib.jar;.
		/// </summary>
		private string GetClasspath(string reorgName)
		{
			System.Text.StringBuilder sb = new StringBuilder(Config.MetadataDir + ";");
			if (reorgName != null) 
			{
				string reorgJarPath = Path.Combine(Config.ExportPath, reorgName + ".jar");
				if (!File.Exists(reorgJarPath))
				{
					// When no .jar exists, the .zip name is used without checking that it exists.
					reorgJarPath = reorgJarPath.Replace(".jar", ".zip");
				}
				sb.Append(reorgJarPath + ";");
			}
			string[] jarsZips = GetFiles(Config.ExportPath, "*.jar;*.zip");
            foreach (string source in jarsZips)
            {
                FileInfo fi = new FileInfo(source);
                // Archives whose name contains reorgName are skipped, so the reorganization
                // archive is not listed twice; this also drops any other archive whose name
                // contains it.
                if ((reorgName != null) && (fi.Name.Contains(reorgName))) { continue; }
                sb.Append(Path.Combine(Config.ExportPath, source) + ";");
            }
			if (Config.Classpath != null)
			{
				sb.Append(Config.Classpath + ";");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Calls Directory.GetFiles once per ';'-separated pattern, in the top directory only, and
		/// concatenates the results. A file matching two patterns would be listed twice.
		/// </summary>
		private string[] GetFiles(string directory, string pattern)
		{
			string[] patterns = pattern.Split(new char[] {';'});
			List<string> toReturn = new List<string>();
            foreach (string p in patterns)
            {
				toReturn.AddRange(Directory.GetFiles(directory, p));
            }
			return toReturn.ToArray();
		}

		private bool m_DeployerOutputSuccess;

		/// <summary>
		/// Handles both streams: a line trimming to &gt;&gt;SUCCESS in any case flags success and
		/// is not logged, and every other non-null line goes to AddLine.
		/// </summary>
		private void deployer_DataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				if (e.Data.Trim().Equals(">>SUCCESS", StringComparison.OrdinalIgnoreCase)) 
				{ m_DeployerOutputSuccess = true; return; }
				AddLine(e.Data);
				return;
			}
		}
	}
}
