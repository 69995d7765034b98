/*
 * Prepares and runs the .NET side of a library deployment: it writes client.exe.config into
 * Config.MetadataDir, then starts programs found in Config.ExportPath, passing each one that file
 * through a \config:"..." argument. The table-creation and upgrade paths edit the same file in
 * SetReorgAsm just before starting Reor.exe, and SetReorgAsm loads the file, so it fails when
 * GenerateVelriTixFile has not produced one. Results from child output are read through fields
 * that the output handlers set while a run is in progress. getVersion_DataReceived fills
 * m_RuntimeVersion for GetVersionFromDb, and deployer_DataReceived sets m_DeployerOutputSuccess
 * for ExecutePlatformDeployer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.IO;
using Jalnora.Common.Util;
using Jalnora.LibraryDeployer.Crypto;
using Jalnora.Aldanix.Utils;
using Jalnora.LibraryDeployer.Resources;

namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// Deployer for the C# language type. Config, DbmsType, Exec, TranslateDbmsCode,
	/// ConfigTemplatePath and the AddLine/AddErrorLine logging used here all come from
	/// PlatformSpecificDeployer.
	/// </summary>
	internal class DotNetDeployer: PlatformSpecificDeployer
	{
		public DotNetDeployer(int dbmsCode, string dbmsVersion)
			: base(dbmsCode, dbmsVersion)
		{
		}

		public override int LanguageType
		{
			get
			{
				return Consts.LanguageTypes.CSHARP;
			}
		}

		/// <summary>
		/// Name of the generated configuration file, always placed directly in Config.MetadataDir
		/// and passed to every program started here.
		/// </summary>
		private const string GX_CONFIG_FILE_NAME = "client.exe.config";

		protected override void GenerateVelriTixFile(bool overwriteConfigurationFile)
		{
			// Without a metadata directory there is nowhere to write the file, so nothing is
			// generated.
			if (string.IsNullOrEmpty(Config.MetadataDir)) { return; }
			FileInfo fiDest = new FileInfo(Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME));
			// An existing file is kept unless the caller asks for it to be overwritten.
			if (File.Exists(fiDest.FullName) && !overwriteConfigurationFile) { return; }
			
			// With neither host nor database name given, the file is copied from the parent of
			// MetadataDir. Any failure falls through to building the file from the template. That
			// includes File.Copy refusing to replace an existing destination when overwriting was
			// requested.
			if (Config.ServerHost==null && Config.DbName==null)
			{
				// Copy config file from existing source installation.
				try
				{
					string executingDir = Directory.GetParent(Config.MetadataDir).FullName;
					string configFilePath = Path.Combine(executingDir, GX_CONFIG_FILE_NAME);
					File.Copy(configFilePath, Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME));
					return;
				}
				catch (Exception){}
			}

			// Create new config file from template and replace values.
			XmlDocument velriTixuration = new XmlDocument();
			// Each SelectSingleNode below expects its entry to exist in the template; a missing
			// entry returns null and the following assignment throws.
			velriTixuration.Load(ConfigTemplatePath);

			velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-DBMS']").
				Attributes["value"].Value = TranslateDbmsCode(Consts.LanguageTypes.CSHARP, DbmsType);
			// Optional settings are written only when set; otherwise the template's value stays.
			if (Config.DbName!=null)
			{
				velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-DB']").
					Attributes["value"].Value = Config.DbName;
			}
			if (Config.ServerHost!=null)
			{
				velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-Datasource']").
					Attributes["value"].Value = Config.ServerHost;
			}
			if (Config.ServerPort!=null)
			{
				velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-Port']").
					Attributes["value"].Value = Config.ServerPort;
			}
			if (Config.UserId!=null)
			{
				// User and password get the same treatment: a checksum is appended, then the
				// result is encrypted with Encrypt64 under the server key before it is stored.
				string encUser = Config.UserId;
				encUser += TwoFishHelper.CheckSum(encUser, TwoFishHelper.getCheckSumLength());
				encUser = TwoFishHelper.Encrypt64(encUser, TwoFishHelper.GetServerKey());
				velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-User']").
					Attributes["value"].Value = encUser;
			}
			if (Config.UserPassword!=null)
			{
				string encPassword = Config.UserPassword;
				encPassword += TwoFishHelper.CheckSum(encPassword, TwoFishHelper.getCheckSumLength());
				encPassword = TwoFishHelper.Encrypt64(encPassword, TwoFishHelper.GetServerKey());
				velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-Password']").
					Attributes["value"].Value = encPassword;
			}
			// Opts starts from the user's extra attributes, and each further piece is appended
			// with a leading ';'. For example, with no extra attributes, a helper without
			// integrated security and DB2_ISERIES, the value is ";LibraryList=,*USRLIBL".
			string opts = "";
			if (Config.AdditionalConnectionAttrs!=null) { opts += Config.AdditionalConnectionAttrs; }
			ConnectionHelper helper = ConnectionHelperFactory.GetHelper(DbmsType);
			// The argument passed below tells the helper whether no user id was given.
			if (helper.SupportsIntegratedSecurity)
			{
				// For integrated security authentication
				opts += ";" + helper.GetIntegratedSecurityAttrs(Config.UserId==null);
			}
			if (DbmsType==Consts.DbmsTypes.DB2_ISERIES) { opts += ";LibraryList=,*USRLIBL"; }
			velriTixuration.SelectSingleNode("/configuration/datastores/add[@key='Connection-Default-Opts']").
				Attributes["value"].Value = opts;

			// Blob temporary files go into a BlobTemp subfolder of MetadataDir.
			velriTixuration.SelectSingleNode("/configuration/appSettings/add[@key='CS_BLOB_PATH']").Attributes["value"].Value = Path.Combine(Config.MetadataDir, "BlobTemp");
			velriTixuration.SelectSingleNode("/configuration/appSettings/add[@key='AppMainNamespace']").Attributes["value"].Value = "PelnoDor.Programs";

			// For Informix and DB2 for iSeries, extra datastore entries are created and appended
			// as new add elements rather than looked up and updated.
			if (DbmsType==Consts.DbmsTypes.INFORMIX)
			{
				XmlNode nodeDatastores =
					velriTixuration.SelectSingleNode("/configuration/datastores");
				XmlElement infxServerInstanceElement = velriTixuration.CreateElement("add");
				infxServerInstanceElement.SetAttribute("key", "Connection-Default-ServerInstance");
				infxServerInstanceElement.SetAttribute("value", Config.InformixServerInstance);
				nodeDatastores.AppendChild(infxServerInstanceElement);
			}
			if (DbmsType==Consts.DbmsTypes.DB2_ISERIES)
			{
				XmlNode nodeDatastores =
					velriTixuration.SelectSingleNode("/configuration/datastores");
				XmlElement iSeriesPackage = velriTixuration.CreateElement("add");
				iSeriesPackage.SetAttribute("key", "Connection-Default-Package");
				iSeriesPackage.SetAttribute("value", "QGPL");
				nodeDatastores.AppendChild(iSeriesPackage);
				
				iSeriesPackage = velriTixuration.CreateElement("add");
				iSeriesPackage.SetAttribute("key", "Connection-Default-DB2400_DATE_DATATYPE");
				iSeriesPackage.SetAttribute("value", "Character");
				nodeDatastores.AppendChild(iSeriesPackage);
			}

			// Save replaces fiDest, the same file the early existence check looked at.
			velriTixuration.Save(fiDest.FullName);
		}

		/// <summary>
		/// Version parsed from the check program's output; it is reset by each GetVersionFromDb
		/// call and read once the run returns.
		/// </summary>
		private string m_RuntimeVersion;

		/// <summary>
		/// Runs the check program from ExportPath with only the config argument, and both stdout
		/// and stderr go to getVersion_DataReceived. version comes back null when no recognizable
		/// line ended the output.
		/// </summary>
		protected override bool GetVersionFromDb(string checkProgramName, out string version)
		{
			bool isOk = true;
			m_RuntimeVersion = null;
			try
			{
				string configFilePath = "\\config:\"" + Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME) + "\"";

				isOk = Exec(new Dictionary<string, string>(), Config.WorkingDirectory,
					Path.Combine(Config.ExportPath, checkProgramName), configFilePath,
					new DataReceivedEventHandler(getVersion_DataReceived), new DataReceivedEventHandler(getVersion_DataReceived));
			}
			catch (Exception ex)
			{
				// Any exception while starting or running the process is logged with its message
				// and stack trace and reported as failure. version is still assigned afterwards.
				AddErrorLine(Messages.UnexpectedError);
				AddErrorLine(ex.Message);
				AddErrorLine(ex.StackTrace);

				isOk = false;
			}
			
			version = m_RuntimeVersion;
			return isOk;
		}
		/// <summary>
		/// Each line replaces the previous result, so the last line printed decides. A non-version
		/// line after a good version line leaves the result null.
		/// </summary>
		private void getVersion_DataReceived(object sender, DataReceivedEventArgs e)
		{
			if (e.Data == null) { return; }
			// if dbms is ok, but the version is empty, adm checkversion returns VERSION:0
			if (e.Data.ToLower().Contains("version:0"))
			{
				m_RuntimeVersion = "";
			}
			else if (e.Data.ToLower().Contains("version:"))
			{
				// Example: "VERSION: 1.2 " is lowercased, loses "version:" and is trimmed to
				// "1.2", so the returned version is always lowercase.
				m_RuntimeVersion = e.Data.ToLower().Replace("version:", "").Trim();
			}
			else
			{
				// Any other line, including text from stderr, is recorded as an error.
				m_RuntimeVersion = null;
				// treat any console output that does not contain the 
				// "version:" string as an error
				AddErrorLine(e.Data);
			}
		}

		/// <summary>
		/// Runs the loader with the config argument and the quoted path of data.xml in ExportPath.
		/// </summary>
		protected override bool ExecutePlatformStaticMetadataLoader(string programName)
		{
			string confFilePath = Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME);
			string args = string.Format("\\config:\"{0}\" \"{1}\"", confFilePath,
				Path.Combine(Config.ExportPath, "data.xml"));

			return Exec(new Dictionary<string, string>(), Config.WorkingDirectory,
				Path.Combine(Config.ExportPath, programName), args, new DataReceivedEventHandler(proc_DataReceived),
				new DataReceivedEventHandler(proc_DataErrorReceived));
		}

		/// <summary>
		/// Before Reor.exe starts, the config receives the assembly name and the empty reorgpgm.gen
		/// control file is created. Close releases the handle that File.Create leaves open.
		/// </summary>
		protected override bool ExecutePlatformCreateTablesReorg(CreateDbInfo createDbInfo)
		{
			string configFilePath = Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME);
			SetReorgAsm(configFilePath, createDbInfo.Name);

			// Create control file for reorganization
			File.Create(Path.Combine(Config.MetadataDir, "reorgpgm.gen")).Close();

			// Resulting arguments: -nogui -noverifydatabaseschema
			// \config:"<MetadataDir>\client.exe.config".
			string args = "-nogui -noverifydatabaseschema";
			args += " \\config:\"" + configFilePath + "\"";

			return Exec(new Dictionary<string, string>(), Config.WorkingDirectory,
				Path.Combine(Config.ExportPath, "Reor.exe"), args, new DataReceivedEventHandler(proc_DataReceived),
				new DataReceivedEventHandler(proc_DataErrorReceived));
		}

		/// <summary>
		/// Reorganization programs run through Reor.exe with the same control file, config update
		/// and flags as table creation, only in a different order. Any other program is started by
		/// its own name with just the config argument.
		/// </summary>
		protected override bool ExecutePlatformUpgProgram(ProgramInfo pgmInfo)  
		{
			string confFilePath = Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME);
			string executable;
			string args = "\\config:\"" + confFilePath + "\"";

			if (pgmInfo.Type == Consts.ProgramTypes.REORG)
			{
				// Create control file for reorganization
				File.Create(Path.Combine(Config.MetadataDir, "reorgpgm.gen")).Close();
				SetReorgAsm(confFilePath, pgmInfo.Name);
				executable = "Reor.exe";
				args = "-nogui -noverifydatabaseschema " + args;
			}
			else
			{
				executable = pgmInfo.Name;
			}

			return Exec(new Dictionary<string, string>(), Config.WorkingDirectory,
				Path.Combine(Config.ExportPath, executable), args, new DataReceivedEventHandler(proc_DataReceived),
				new DataReceivedEventHandler(proc_DataErrorReceived));
		}

		/// <summary>
		/// Adds or updates the ReorgAssemblyName appSettings entry and saves back to the same path.
		/// The file must contain an appSettings element, since otherwise AppendChild is called on
		/// null.
		/// </summary>
		private void SetReorgAsm(string configFilePath, string asmName)
		{
			XmlDocument velriTixuration = new XmlDocument();
			velriTixuration.Load(configFilePath);

			XmlNode node = velriTixuration.SelectSingleNode("/configuration/appSettings/add[@key='ReorgAssemblyName']");
			if (node == null)
			{
				node = velriTixuration.CreateElement("add");
				XmlAttribute att = velriTixuration.CreateAttribute("key");
				att.Value = "ReorgAssemblyName";
				node.Attributes.Append(att);
				att = velriTixuration.CreateAttribute("value");
				att.Value = asmName;
				node.Attributes.Append(att);
				velriTixuration.SelectSingleNode("/configuration/appSettings").AppendChild(node);
			}
			else
			{
				node.Attributes["value"].Value = asmName;
			}

			velriTixuration.Save(configFilePath);
		}

		/// <summary>
		/// Arguments are the config, the quoted impact file, then 0 when Config.NoNewVersion is set
		/// and 1 otherwise, then a fixed 1 and 0. For example, NoNewVersion false gives
		/// \config:"..." "..." 1 1 0.
		/// </summary>
		protected override bool ExecutePlatformDeployer(string deployerProgram) 
		{
			string confFilePath = Path.Combine(Config.MetadataDir, GX_CONFIG_FILE_NAME);
			string impFilePath = Path.Combine(Config.MetadataDir, IMPACT_FILE_NAME);
			string arguments = 
				String.Format("\\config:\"{0}\" \"{1}\" {2} 1 {3}", confFilePath, impFilePath, 
				Config.NoNewVersion?0:1, 0);

			// Reset before each run; success needs both a true Exec result and a >>SUCCESS line
			// from the program.
			m_DeployerOutputSuccess = false;
			return Exec	(
					new Dictionary<string, string>(), Config.WorkingDirectory, 
					System.IO.Path.Combine(Config.ExportPath, deployerProgram), arguments,
					new DataReceivedEventHandler(deployer_DataReceived), new DataReceivedEventHandler(deployer_DataReceived)
					) && m_DeployerOutputSuccess;
		}


		/// <summary>
		/// Set only by deployer_DataReceived.
		/// </summary>
		private bool m_DeployerOutputSuccess;

		/// <summary>
		/// Handles both streams. A line that trims to &gt;&gt;SUCCESS, in any letter case, flags
		/// success and is not logged; every other non-null line is passed to AddLine.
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
