/*
 * Deploys business processes from an export folder or zip, with subclasses supplying the
 * platform-specific steps. Deploy drives the whole run: it unpacks a zip export and loads
 * ReorgsDescriptor.xml. It then optionally reads the runtime version from the database, creates or
 * upgrades the workflow tables, reloads static metadata and runs the platform deployers, and
 * finally removes temporary files. Each stage opens and closes a named section through the
 * OutputLine event and checks the flag set by Cancel before doing work. Config and
 * ReorgsDescriptor are set during Deploy and shared with subclass overrides.
 */
using System;
using System.Collections.Generic;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.BPDeployer.BL.Resources;
using System.IO;
using Polar.Zip;

namespace Jalnora.Aldanix.BPDeployer.BL
{
	public abstract class PlatformSpecificDeployer
	{
		public const string BP_DEPLOY_FILE = "BPDeploy.xml";
        public const string BP_RUNTIME_DEPLOY_FILE = "BPDeployRuntime.xml";

		// Keywords
		protected const string MSG_DATABASE_DOES_NOT_EXIST = "DATABASE_DOES_NOT_EXIST";
		protected const string MSG_WF_TABLES_DO_NOT_EXIST = "WF_TABLES_DO_NOT_EXIST";
		protected const string MSG_VERSION = "VERSION";
		protected const string MSG_SUCCESS = "SUCCESS";
		protected const string MSG_START_TAG = ">>";

        /// <summary>
        /// Receives every progress line; with no subscriber, output is dropped.
        /// </summary>
        public event LineEvent OutputLine;

        /// <summary>
        /// Raised before tables are created or upgraded unless Config.NoAsk is set; a handler can
        /// cancel the reorganization.
        /// </summary>
        public event BeforeReorganizationEvent BeforeReorganization;

        private int m_DbmsType = 0;
        private string m_DbmsVersion = "";
        private BPDeployConfig m_Config;
        private ReorgsDescriptor m_ReorgsDescriptor;
        /// <summary>
        /// Set by Cancel; each stage that sees it skips its work and fails, and Deploy clears it
        /// after reporting the cancellation.
        /// </summary>
        private bool m_CancelPending;
        private object m_Lock = new object();

        /// <summary>
        /// The internal constructor limits subclasses to this assembly, where DeployerFactory
        /// creates them.
        /// </summary>
        internal PlatformSpecificDeployer()
        {
        }

        public abstract int LanguageType { get; }

        public bool CancelPending
        {
            get { return m_CancelPending; }
        }

        protected BPDeployConfig Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }

        protected ReorgsDescriptor ReorgsDescriptor
        {
            get { return m_ReorgsDescriptor; }
            set { m_ReorgsDescriptor = value; }
        }

        /// <summary>
        /// Points to template.config inside ExportPath, so it needs Config set by Deploy; for a zip
        /// export it points into the extracted folder.
        /// </summary>
        protected string ConfigTemplatePath
        {
            get { return Path.Combine(Config.ExportPath, "template.config"); }
        }

        protected static string CurrentDirectory
        {
            // Folder of the running application, not the process working directory.
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        protected object Lock
        {
            get { return m_Lock; }
        }

        #region Methods

        /// <summary>
        /// Returns true only when every stage that ran succeeded; exceptions inside the main steps
        /// are logged and turned into false rather than thrown.
        /// </summary>
        public bool Deploy(BPDeployConfig config)
        {
            Config = config;
            bool success = true;
            bool deleteZipFile = false;
            try
            {
                // Check if config.ExportPath is a folder or a zip file
                if (!Directory.Exists(config.ExportPath))
                {
                    // For an archive such as out/export.zip, ExportPath becomes out/export and all
                    // entries are extracted there.
                    FileInfo fileName = new FileInfo(config.ExportPath);
                    string directoryName = fileName.Name;
                    if (directoryName.LastIndexOf(".")>=0)
                        directoryName = directoryName.Substring(0, directoryName.LastIndexOf("."));
                    config.ExportPath = Path.Combine(fileName.DirectoryName, directoryName);

                    // The console colour is switched to dark grey for the extraction and restored
                    // in finally even if extraction throws.
                    System.ConsoleColor consoleColor = System.Console.ForegroundColor;
                    System.Console.ForegroundColor = System.ConsoleColor.DarkGray;
                    try
                    {
                        ZipArchive ZipFile = new ZipArchive(fileName.FullName);
                        ZipFile.ExtractFiles(config.ExportPath, new ZipFileFilter("*.*"));
                    }
                    finally { System.Console.ForegroundColor = consoleColor; }
                    deleteZipFile = true;
                }

                // MetadataDirectory default to ExportPath
                if (config.MetadataDirectory == null)
                    config.MetadataDirectory = config.ExportPath;

                // Descriptor file (base,current and new v)
                ReorgsDescriptor = Jalnora.Aldanix.BPDeployer.BL.ReorgsDescriptor.DeserializeFromXml(Path.Combine(Config.ExportPath, "ReorgsDescriptor.xml"));
                // Hook for subclasses, called after Config and ReorgsDescriptor are set and before
                // any database work.
                BeforeStart();

                // Reorganization
                if (!config.NoReorg)
                {
                    // Reads the version from the database only when it was not supplied and tables
                    // are not being forced; a failed read skips ExecReorgDB through the &&.
                    if (!Config.ForceCreateDB && Config.CurrentWFRuntimeVersion == null)
                        success = ExecRetrieveWFVersionFromDB();
                    success = success && ExecReorgDB();
                }

                // Load MetaManagement
                if (success && !config.OnlyReorg)
                {
                    StartSection(Messages.BusinessProcessesDeployment);
                    try
                    {
                        // Runtime metadata is deployed only if the main platform deployer
                        // succeeded.
                        success = ExecutePlatformDeployer() && ExecutePlatformRuntimeMetadataDeployer();
                    }
                    catch (Exception e)
                    {
                        success = false;
                        LogException(e);
                    }
                    EndSection(Messages.BusinessProcessesDeployment, success);
                }
            }
            catch (Exception e)
            {
                success = false;
                LogException(e);
            }

            // Deletes the whole extracted folder, retrying up to ten times and ignoring errors.
            if (deleteZipFile)
            {
                DirectoryInfo dir = new DirectoryInfo(config.ExportPath);
                int attempts = 10;
                while (attempts > 0)
                {
                    try
                    {
                        dir.Delete(true);
                        attempts = 0;
                    }
                    catch
                    {
                        attempts--;
                    }
                }                
            }
            else if (config.MetadataDirectory != null)  // Delete only files created
            {
                // With no zip, only files matching '*.' in MetadataDirectory are removed; a file
                // that cannot be deleted is left in place.
                string[] files = Directory.GetFiles(config.MetadataDirectory, "*.");
                foreach (string fileName in files)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    { }                    
                }
            }
            // The cancel notice is emitted once at the end, and the flag is reset so the next
            // Deploy starts clear.
            if (m_CancelPending)
            {
                AddErrorLine(Resources.Messages.OperationCanceledByUser);
                m_CancelPending = false;
            }
            return success;
        }

        /// <summary>
        /// Only sets a flag: a stage already running is not interrupted, and the next stage to
        /// start fails instead.
        /// </summary>
        public virtual void Cancel()
        {
            m_CancelPending = true;
        }

        protected virtual void BeforeStart()
        {
        }

        /// <summary>
        /// Writes three lines: a generic error message, the exception message and its stack trace.
        /// </summary>
        protected void LogException(Exception e)
        {
            AddErrorLine(Resources.Messages.UnexpectedError);
            AddErrorLine(e.Message);
            AddErrorLine(e.StackTrace);
        }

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
            if (OutputLine != null)
            {
                OutputLine(args);
            }
        }

        /// <summary>
        /// Handlers for process output events; null data is ignored and the rest is forwarded as
        /// output lines.
        /// </summary>
        protected void proc_DataReceived(object sender, DataEventArgs e)
        {
            if (e.Data != null)
            {
                AddLine(e.Data);
            }
        }

        protected void proc_DataErrorReceived(object sender, DataEventArgs e)
        {
            if (e.Data != null)
            {
                AddErrorLine(e.Data);
            }        
        }

        private void OnBeforeReorganization(ReorganizationCancelEventArgs args)
        {
            if (BeforeReorganization != null)
            {
                BeforeReorganization(args);
            }
        }
        
        /// <summary>
        /// Subclass contract: return false on failure; returning an empty version makes ExecReorgDB
        /// create the tables from scratch.
        /// </summary>
        protected abstract bool GetWFVersionFromDB(out string version);

        protected abstract bool ExecutePlatformCreateTablesReorg(CreateDbInfo createDbInfo);

        protected abstract bool ExecutePlatformUpgProgram(ProgramInfo pgmInfo);

        protected abstract bool ExecutePlatformDeployer();

        protected abstract bool ExecutePlatformRuntimeMetadataDeployer();

        // For loadDataXml.
        protected abstract bool ExecutePlatformStaticMetadataLoader();

        /// <summary>
        /// Stores whatever version the subclass returns into Config.CurrentWFRuntimeVersion, even
        /// on failure.
        /// </summary>
        private bool ExecRetrieveWFVersionFromDB()
        {
            bool success = true;
            StartSection(Messages.RetrieveWFRuntimeVersionDB);
            if (!m_CancelPending)
            {
                string version;
                success = GetWFVersionFromDB(out version);
                Config.CurrentWFRuntimeVersion = version;
            }
            else
                success = false;

            EndSection(Messages.RetrieveWFRuntimeVersionDB, success);

            return success;
        }

        /// <summary>
        /// Like the other stage wrappers, brackets the work in a section, fails without running it
        /// when cancel is pending, and converts exceptions into a logged failure.
        /// </summary>
        private bool ExecCreateDB(CreateDbInfo info)
        {
            bool success = true;
            StartSection(Messages.CreateWFTables);

            if (!m_CancelPending)
            {
                try
                {
                    success = ExecutePlatformCreateTablesReorg(info);
                }
                catch (Exception e)
                {
                    success = false;
                    LogException(e);
                }
            }
            else
                success = false;

            EndSection(Messages.CreateWFTables, success);

            return success;
        }

        /// <summary>
        /// Runs one upgrade step's programs in order, announcing each by its type, and stops at the
        /// first program that returns false.
        /// </summary>
        private bool ExecuteUpgradeDBReorg(UpgradeReorgInfo info)
        {
            bool success = true;
            StartSection(string.Format(Messages.UpgradeWFTables, info.FromVersion, info.ToVersion));

            if (!m_CancelPending)
            {
                try
                {
                    foreach (ProgramInfo pgmInfo in info.Programs)
                    {
                        if (pgmInfo.Type == ProgramType.DataReorg)
                            AddLine(string.Format(Messages.ExecutingDataReorg, pgmInfo.Name));
                        else
                            AddLine(string.Format(Messages.ExecutingTablesReorg, pgmInfo.Name));

                        success = ExecutePlatformUpgProgram(pgmInfo);
                        if (!success)
                            break;
                    }                    
                }
                catch (Exception e)
                {
                    success = false;
                    LogException(e);
                }
            }
            else
                success = false;

            EndSection(string.Format(Messages.UpgradeWFTables, info.FromVersion, info.ToVersion), success);

            return success;
        }

        private bool ExecuteUpdateStaticMetadata()
        {
            bool success = true;
            StartSection(Messages.UpdateStaticMetadata);

            if (!m_CancelPending)
            {
                try
                {
                    success = ExecutePlatformStaticMetadataLoader(); 
                }
                catch (Exception e)
                {
                    success = false;
                    LogException(e);
                }
            }
            else
                success = false;

            EndSection(Messages.UpdateStaticMetadata, success);

            return success;
        }

        /// <summary>
        /// Decides between creating tables, upgrading, or doing nothing. Example: with current
        /// version '2.0', descriptor version '2.2' and two upgrade steps returned, each step runs
        /// in order and then static metadata reloads. With the current version equal to the
        /// descriptor version, or no upgrade steps, nothing runs and the result is true.
        /// </summary>
        private bool ExecReorgDB()
        {
            bool success = true;
            List<UpgradeReorgInfo> upgInfoList = new List<UpgradeReorgInfo>();

            if (Config.ForceCreateDB || Config.CurrentWFRuntimeVersion != ReorgsDescriptor.CreateDBInfo.Version)
            {
                // An empty current version is treated like ForceCreateDB: tables are created, not
                // upgraded.
                if (!Config.ForceCreateDB && Config.CurrentWFRuntimeVersion != string.Empty)
                {
                    upgInfoList = ReorgsDescriptor.GetUpgradeReorgInfoList(Config.CurrentWFRuntimeVersion);                    
                }
  
                if (Config.ForceCreateDB || Config.CurrentWFRuntimeVersion == string.Empty || upgInfoList.Count > 0)
                {
                    // CreateTables tells the handler whether it is approving a fresh creation or
                    // an upgrade.
                    ReorganizationCancelEventArgs args = new ReorganizationCancelEventArgs(Config.ForceCreateDB || Config.CurrentWFRuntimeVersion == string.Empty, Config);
                    if (!Config.NoAsk)
                    {
                        OnBeforeReorganization(args);
                    }
                    // With NoAsk the event is not raised, Cancel stays false and the
                    // reorganization proceeds; a cancel makes the result false.
                    success = !args.Cancel;
                    if (!args.Cancel)
                    {
                        // Create tables or run upgrade reorg
                        if (Config.ForceCreateDB || Config.CurrentWFRuntimeVersion == string.Empty)
                        {
                            success = ExecCreateDB(ReorgsDescriptor.CreateDBInfo);
                        }
                        else
                        {
                            foreach (UpgradeReorgInfo info in upgInfoList)
                            {
                                // The upgrade is called before success is tested so it always
                                // runs; break then stops the chain at the first failed step,
                                // leaving later versions unapplied.
                                success = ExecuteUpgradeDBReorg(info) && success;
                                if (!success)
                                    break;
                            }
                        }
                        // Static metadata is reloaded only after a successful create or a complete
                        // upgrade chain.
                        success = success && ExecuteUpdateStaticMetadata();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Returns true when the database's major.minor version is older than the descriptor's.
        /// Example: current '3.1' against new '3.4' gives 3 == 3 and 1 &lt; 4, so true; '4.0'
        /// against '3.9' gives false. Missing or unparsable parts count as 0, and a null current
        /// version yields false.
        /// </summary>
        protected bool ExecuteConversionOnDeploy()
        {
            bool ret = false;
            if (Config.CurrentWFRuntimeVersion != null)
            {
                int currentMajor = 0;
                int currentMinor = 0;
                int newMajor = 0;
                int newMinor = 0;

                string[] fp = Config.CurrentWFRuntimeVersion.Split('.');
                if (fp.Length >= 2)
                {
                    int.TryParse(fp[0], out currentMajor);
                    int.TryParse(fp[1], out currentMinor);
                }

                string[] fe = this.ReorgsDescriptor.CreateDBInfo.Version.Split('.');
                if (fe.Length >= 2)
                {
                    int.TryParse(fe[0], out newMajor);
                    int.TryParse(fe[1], out newMinor);
                }

                ret = currentMajor < newMajor || (currentMajor == newMajor && currentMinor < newMinor);
            }
            return ret;
        }
        #endregion
    }
}
