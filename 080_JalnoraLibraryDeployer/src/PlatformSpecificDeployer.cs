/*
 * Drives a library deployment. It optionally unpacks an exported package, has the subclass
 * generate a configuration file and reads ReorgsDescriptor.xml. It then checks the database's
 * current version, runs either a create-tables step or a chain of upgrade programs plus a static
 * metadata loader, and finally runs the platform deployer program. Subclasses supply each platform
 * step through the abstract members, and all progress reaches callers through the OutputLine event
 * as sections and lines. Config is shared state that every public entry point sets first, because
 * GetDescriptor and ConfigTemplatePath read Config.ExportPath from it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Jalnora.LibraryDeployer.Resources;
using Polar.Zip;
using Jalnora.Common;

namespace Jalnora.LibraryDeployer
{
	public abstract class PlatformSpecificDeployer
	{
		public static string IMPACT_FILE_NAME = "BPDeploy.xml";

		private const string FLAG_RUN_X86="x86.flag";

		public event LineEvent OutputLine;
		
		/// <summary>
		/// Raised only when NoAsk is false; a handler can set Cancel to stop the reorganization,
		/// which also makes Deploy return false.
		/// </summary>
		public event BeforeReorganizationEvent BeforeReorganization;

		public event ErrorContinueEvent ErrorDBVersion;

		internal PlatformSpecificDeployer(int dbmsCode, string dbmsVersion)
		{
			DbmsType = dbmsCode;
			DbmsVersion = dbmsVersion;
		}

		public int DbmsType
		{
			get;
			set;
		}
		public string DbmsVersion
		{
			get;
			set;
		}
		/// <summary>
		/// Set by each public method before any descriptor or template path is read.
		/// </summary>
		protected DeployConfig Config
		{
			get;
			set;
		}
		protected string ConfigTemplatePath
		{
			get { return Path.Combine(Config.ExportPath, "template.config"); }
		}

		protected static string CurrentDirectory
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>
		/// Throws if Config has not been set or the descriptor file is absent from the export
		/// folder.
		/// </summary>
		private ReorgsDescriptor GetDescriptor()
		{
			return ReorgsDescriptor.DeserializeFromXml(Path.Combine(Config.ExportPath, "ReorgsDescriptor.xml"));
		}

		/// <summary>
		/// Takes an explicit folder rather than Config, so it can be called before any
		/// configuration exists.
		/// </summary>
		public bool SupportsReorganization(string platformDirectory)
		{
			return File.Exists(Path.Combine(platformDirectory, "ReorgsDescriptor.xml"));
		}

		public string GetReorganizationVersion(DeployConfig config)
		{
			Config = config;
			return GetDescriptor().CreateDBInfo.Version;
		}

		public bool GetVersionFromDb(DeployConfig config, out string version)
		{
			Config = config;
			// The configuration file is generated before the check program is resolved and run.
			GenerateVelriTixFile(config.OverwriteConfigurationFile);
			ReorgsDescriptor desc = GetDescriptor();
			return GetVersionFromDb(desc.VersionInfo.CheckVersionProgram, out version);
		}

		public bool Deploy(DeployConfig config)
		{
			Config = config;

			bool success = true;
			bool borrar = false; 
			try
			{
				//Si es necesario, desempaqueto el packageExportado y extraigo los archivos que me interesan en una carpeta temporal ...
				if (!string.IsNullOrEmpty(config.ExportPath) && !Directory.Exists(config.ExportPath)) 
				{
					FileInfo zipFile = new FileInfo(config.ExportPath);
					string extractFolder = zipFile.Name;
					// A file name without a dot is used whole as the folder name, e.g.
					// "C:\pkg\lib.zip" gives ExportPath "C:\pkg\lib".
					if (extractFolder.LastIndexOf(".") >= 0) 
					{
						extractFolder = extractFolder.Substring(0, extractFolder.LastIndexOf("."));
					}
					

					// Overwrites the caller's ExportPath, so the DeployConfig passed in points at
					// the extracted folder from here on, and cleanup at the end deletes that
					// folder.
					config.ExportPath = Path.Combine(zipFile.DirectoryName, extractFolder);

					ConsoleColor bc = Console.ForegroundColor;
					Console.ForegroundColor = ConsoleColor.DarkGray;
					try
					{
						ZipArchive archive = new ZipArchive(zipFile.FullName);
						archive.ExtractFiles(config.ExportPath, new ZipFileFilter("*.*"));
					}
					finally
					{
						Console.ForegroundColor = bc;
					}
					borrar = true;
				}
				if (config.MetadataDir == null)
				{
					config.MetadataDir = config.ExportPath;
				}

				GenerateVelriTixFile(config.OverwriteConfigurationFile);

				ReorgsDescriptor desc = GetDescriptor();
				if (!Config.NoReorg) 
				{
					// The version lookup is skipped when a fresh create is forced or when the
					// caller already supplied a version.
					if (!Config.ForceCreateDB && Config.CurrentLibraryVersion == null)
					{
						StartSection(Messages.FormatRetrieveRuntimeVersionDB(Config.Name));
						string ver = null;
						if (desc.VersionInfo != null)
						{
							GetVersionFromDb(desc.VersionInfo.CheckVersionProgram, out ver);
						}
						Config.CurrentLibraryVersion = ver;
						// The run continues only if a version was found, or if the run is
						// interactive and ContinueOnDBVersionError is set; a null version means
						// the lookup failed or the descriptor had no VersionInfo.
						success = ((Config.CurrentLibraryVersion != null) || (!Config.NoAsk && Config.ContinueOnDBVersionError));
						if (success)
						{
							if (Config.CurrentLibraryVersion != string.Empty)
							{
								AddLine(Messages.FormatCurrentRuntimeVersion(Config.Name, Config.CurrentLibraryVersion));
							}
							else
							{
								AddLine(Messages.FormatNoRuntimeVersion(Config.Name));
							}
						}
						EndSection(Messages.FormatRetrieveRuntimeVersionDB(Config.Name), success);
					}
			
					if (success)
					{
						List<UpgradeReorgInfo> reorgs = new List<UpgradeReorgInfo>();
						// A reorganization is needed only when forced or when the database version
						// differs from the descriptor's, e.g. current "1.2" against descriptor
						// "1.4" fetches the upgrade list starting at 1.2.
						if (Config.ForceCreateDB || (Config.CurrentLibraryVersion != desc.CreateDBInfo.Version))
						{
							//Obtengo lista de de actualizaciones disponibles ...
							if (!Config.ForceCreateDB && !string.IsNullOrEmpty(Config.CurrentLibraryVersion))
							{
								reorgs = desc.GetUpgradeReorgInfoList(config.CurrentLibraryVersion);
							}
				
							// An empty or null version takes the create path; a differing version
							// with no available upgrades does nothing here and leaves success
							// true.
							if (Config.ForceCreateDB || string.IsNullOrEmpty(Config.CurrentLibraryVersion) || reorgs.Count > 0)
							{
								// The flag tells the handler whether this is a full create rather
								// than an upgrade.
								ReorganizationCancelEventArgs args = new ReorganizationCancelEventArgs(Config.ForceCreateDB || string.IsNullOrEmpty(Config.CurrentLibraryVersion), config);
								if (!config.NoAsk)
								{
									OnBeforeReorganization(args);
								}
								success = !args.Cancel;
								if (!args.Cancel)
								{
									//...Luego realizo Reorganização ...
									if (Config.ForceCreateDB || string.IsNullOrEmpty(Config.CurrentLibraryVersion))
									{
										StartSection(Messages.FormatCreateTables(Config.Name));
										//Realizo Create ...
										try 
										{
											success = ExecutePlatformCreateTablesReorg(desc.CreateDBInfo);
										} 
										catch(Exception e) 
										{
											success = false;
											LogException(e);
										}
										EndSection(Messages.FormatCreateTables(Config.Name), success);
									}
									else
									{
										// Upgrades run in the order the descriptor returns them;
										// after a failing step its section is closed and all later
										// reorganizations are skipped.
										foreach (UpgradeReorgInfo reorg in reorgs)
										{
											if (!success)
											{
												break;
											}
											StartSection(Messages.FormatUpgradeTables(Config.Name, reorg.FromVersion, reorg.ToVersion));
											try 
											{
												foreach (ProgramInfo pgmInfo in reorg.Programs)
												{
													if (!success)
													{
														break;
													}
													if (pgmInfo.Type == ProgramType.DataReorg)
													{
														AddLine(String.Format(Messages.ExecutingDataReorg, pgmInfo.Name));
													}
													else
													{
														AddLine(String.Format(Messages.ExecutingTablesReorg, pgmInfo.Name));
														
													}
													success = ExecutePlatformUpgProgram(pgmInfo) && success;
												}
											} 
											catch(Exception e) 
											{
												success = false;
												LogException(e);
											}
											EndSection(Messages.FormatUpgradeTables(Config.Name,reorg.FromVersion, reorg.ToVersion), success);
										}
									}
									//Realizo Carga de Metadata ...
									if (success && !string.IsNullOrEmpty(desc.CreateDBInfo.MetadataLoader))
									{
										StartSection(Messages.UpdateStaticMetadata);
										try 
										{
											success = ExecutePlatformStaticMetadataLoader(desc.CreateDBInfo.MetadataLoader);
										} 
										catch(Exception e) 
										{
											success = false;
											LogException(e);
										}
										EndSection(Messages.UpdateStaticMetadata, success);
									}
								}
							}
						}
					}
				}

				//Luego realizo deploy
				if (success && !config.OnlyReorg && !string.IsNullOrEmpty(desc.VersionInfo.DeployerProgram))
				{
					// Reached even with NoReorg set or when no reorganization was needed;
					// OnlyReorg stops the run after the database steps.
					StartSection(Messages.FormatLibraryDeployment(Config.Name));
					try
					{
						success = ExecutePlatformDeployer(desc.VersionInfo.DeployerProgram);
					}
					catch(Exception e)
					{
						success = false;
						LogException(e);
					}
					EndSection(Messages.FormatLibraryDeployment(Config.Name), success);
				}
			}
			catch(Exception e)
			{
				// Unexpected errors are logged and turned into a false result rather than
				// propagated.
				success = false;
				LogException(e);
			}
			if (borrar)
			{
				DirectoryInfo carpeta = new DirectoryInfo(config.ExportPath);
				// Deleting the extracted folder is retried up to ten times with every error
				// swallowed; after ten failures the folder is left in place.
				int count = 10;
				while (count > 0)
				{
					try
					{
						carpeta.Delete(true);
						count = 0;
					}
					catch
					{
						count--;
					}
				}
			}
			else if (config.MetadataDir != null)
			{
				// The "*." pattern selects the files without an extension in MetadataDir, and any
				// file that cannot be deleted is skipped.
				string[] files = Directory.GetFiles(config.MetadataDir,"*.");
				foreach (string s in files)
				{
					try
					{
						File.Delete(s);
					}
					catch {}
				}
			
			}
			
			return success;
		}

		/// <summary>
		/// Runs an external program and blocks until it exits, returning true only for exit code 0;
		/// its output and error lines are delivered to the given handlers as they arrive.
		/// </summary>
		protected bool Exec(Dictionary<string,string> envVars, string workingDirectory, string pgmPath, string args, DataReceivedEventHandler outputHandler, DataReceivedEventHandler errorHandler)
		{
			string currDir = Directory.GetCurrentDirectory();
			FileInfo fi = new FileInfo(pgmPath);
			// The process-wide current directory is switched to the program's folder so the bare
			// FileName set below resolves there.
			Directory.SetCurrentDirectory(fi.DirectoryName);
			bool exitOk = false;
			using (Process proc = new Process())
			{
				proc.StartInfo.FileName = fi.Name;
				proc.StartInfo.Arguments = args;
				// A variable that already exists gets the new value prepended, e.g. existing PATH
				// "C:\a" plus pair value "C:\b" becomes "C:\b;C:\a".
				foreach (KeyValuePair<string,string> pair in envVars)
				{
					string val = pair.Value;
					if (proc.StartInfo.EnvironmentVariables.ContainsKey(pair.Key))
					{
						proc.StartInfo.EnvironmentVariables[pair.Key] = pair.Value + ";" + proc.StartInfo.EnvironmentVariables[pair.Key];
					}
					else
					{
						proc.StartInfo.EnvironmentVariables.Add(pair.Key, val);
					}
				}
				if (workingDirectory != null)
				{
					proc.StartInfo.WorkingDirectory = workingDirectory;
				}
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.UseShellExecute = false;
				proc.StartInfo.RedirectStandardOutput = true;
				proc.StartInfo.RedirectStandardError = true;
				proc.StartInfo.RedirectStandardInput = true;
				proc.OutputDataReceived += outputHandler;
				proc.ErrorDataReceived += errorHandler;

				proc.Start();
				// The current directory is restored as soon as the process has started, since the
				// rest of the application shares it.
				Directory.SetCurrentDirectory(currDir);
				// The asynchronous readers start before WaitForExit so redirected output keeps
				// draining while the child runs.
				proc.BeginOutputReadLine();
				proc.BeginErrorReadLine();
				proc.WaitForExit();
				exitOk = proc.ExitCode == 0;
				proc.Close();
			}
			return exitOk;
		}

		protected void LogException(Exception e)
		{
			// Each exception is reported as three lines: a generic message, the exception message
			// and its stack trace.
			AddErrorLine(Messages.UnexpectedError);
			AddErrorLine(e.Message);
			AddErrorLine(e.StackTrace);
		}

		#region Generates output

		protected void StartSection(string sectionName)
		{
			OnOutputLine(new LineEventArgs(LineEventType.StartSection, sectionName));
		}
		protected void EndSection(string sectionName, bool success)
		{
			OnOutputLine(new LineEventArgs(LineEventType.EndSection, sectionName, success));
		}
		protected void AddLine(string line)
		{
			OnOutputLine(new LineEventArgs(LineEventType.Info, line));
		}
		protected void AddErrorLine(string line)
		{
			OnOutputLine(new LineEventArgs(LineEventType.Info, line));
		}
		protected void AddWarningLine(string line)
		{
			OnOutputLine(new LineEventArgs(LineEventType.Warning, line));
		}
		protected void OnOutputLine(LineEventArgs args)
		{
			// Output is dropped when nobody subscribes to OutputLine.
			if (OutputLine != null)
			{
				OutputLine(args);
			}
		}


        protected void proc_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data value signals the end of the redirected stream and produces no line.
            if (e.Data != null) 
            {
            	AddLine(e.Data);
            }
        }
        protected void proc_DataErrorReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null) 
            {
            	AddErrorLine(e.Data);
            }
        }
		#endregion
 
		//Translates dbms codes from the Deployer (from DBMS enum code) to the platform
		protected static string TranslateDbmsCode(int langCode, int dbmsCode)
		{
			// Both iSeries codes map to the same name, ORACLE maps to "oracle7", and any code not
			// listed yields an empty string.
			if (dbmsCode == Consts.DbmsTypes.DB2_ISERIES || dbmsCode == Consts.DbmsTypes.ISERIES_NATIVE)
			{
				return "as400";
			}
			else if (dbmsCode == Consts.DbmsTypes.DB2_UDB )
			{
				return "db2";
			}
			else if (dbmsCode == Consts.DbmsTypes.INFORMIX)
			{
				return "informix";
			}
			else if (dbmsCode == Consts.DbmsTypes.MYSQL)
			{
				return "mysql";
			}
			else if (dbmsCode == Consts.DbmsTypes.SQLITE)
			{
				return "sqlite";
			}
			else if (dbmsCode == Consts.DbmsTypes.ORACLE)
			{
				return "oracle7";
			}
			else if (dbmsCode == Consts.DbmsTypes.POSTGRESQL)
			{
				return "postgresql";
			}
			else if (dbmsCode == Consts.DbmsTypes.SQL_SERVER)
			{
				return "sqlserver";
			}
			return "";
		}

		private void OnBeforeReorganization(ReorganizationCancelEventArgs args)
		{
			if (BeforeReorganization != null)
			{
				BeforeReorganization(args);
			}
		}

		private void OnErrorDBVersion(ErrorContinueEventArgs args)
		{
			if (ErrorDBVersion != null)
			{
				ErrorDBVersion(args);
			}
		}
   		public abstract int LanguageType
		{
			get;
		}
		/// <summary>
		/// Called by Deploy and GetVersionFromDb before the descriptor is read, with the config's
		/// overwrite flag.
		/// </summary>
		protected abstract void GenerateVelriTixFile(bool overwriteConfigurationFile);
		/// <summary>
		/// Returns the version through the out parameter; Deploy treats null as a failed lookup and
		/// an empty string as no installed runtime.
		/// </summary>
		protected abstract bool GetVersionFromDb(string checkProgramName, out string version);
		protected abstract bool ExecutePlatformCreateTablesReorg(CreateDbInfo createDbInfo);
		protected abstract bool ExecutePlatformUpgProgram(ProgramInfo pgmInfo);
		protected abstract bool ExecutePlatformDeployer(string deployerProgram);
		protected abstract bool ExecutePlatformStaticMetadataLoader(string programName);
	}
}
