/*
 * Runs the Java side of a business-process deployment by launching Java utility and reorganization
 * programs through an ExecHelper and reading their console output. Each Execute override builds
 * arguments from Config and routes them through ExecToolProc or ExecReorg. The chosen output
 * handler turns tagged lines into flags and log lines. The method then combines the process result
 * with a flag that only a success line sets. BeforeStart should run before any tool, because it
 * decides whether the helper generates the connection configuration or uses copied files. Cancel
 * may be called from another thread while a tool runs, so the current helper is swapped only under
 * Lock.
 */
using System;
using System.IO;
using Jalnora.Aldanix.BPDeployer.BL.Resources;
using Jalnora.Aldanix.Utils;

namespace Jalnora.Aldanix.BPDeployer.BL
{
    internal class JavaDeployer : PlatformSpecificDeployer
    {
        /// <summary>
        /// Shared between GetWFVersionFromDB and its output handler: reset to false before the run
        /// and set by the handler on a success or database-missing line.
        /// </summary>
        private bool m_Success;
        /// <summary>
        /// Passed to every helper call; false only after BeforeStart has copied client.cfg into
        /// place as both configuration files.
        /// </summary>
        private bool m_GenerateConfig;
        /// <summary>
        /// Helper for the tool currently running, replaced on each launch and read by Cancel, so
        /// both sides touch it under Lock.
        /// </summary>
        private ExecHelper m_ExecHelper;
        private string m_WFRuntimeVersion;
        /// <summary>
        /// Reset before each deployer run and set only when a line reading "&gt;&gt;SUCCESS"
        /// arrives, so a clean exit without that line still counts as failure.
        /// </summary>
        private bool m_DeployerOutputSuccess;

        public override int LanguageType
        {
            get { return LanguageTypes.JAVA; }
        }
        
        /// <summary>
        /// Resolved again on every launch, in this order: the configured path, then the JDK
        /// helper's path, then a bare "java".
        /// </summary>
        private string InterpreterPath
        {
            get
            {
                if (Config.InterpreterPath != null)
                    return Config.InterpreterPath;

                string path = JdkInfoHelper.GetJdkInterpreterPath();
                if (path == null)
                    path = "java";

                return path;
            }
        }

        public override void Cancel()
        {
            // Holding Lock keeps ExecToolProc or ExecReorg from swapping in a new helper between
            // the null check and its Cancel call.
            lock (Lock)
            {
                base.Cancel();

                if (m_ExecHelper!=null)
                    m_ExecHelper.Cancel();
            }
        }

        protected override void BeforeStart()
        {
            m_GenerateConfig = true;
            // Copying is tried only when no connection target is given: with the standard driver,
            // both host and database name are null; with a custom driver, the JDBC URL is null.
            if ((!Config.ConnectionConfig.UseCustomJdbcDriver && Config.ConnectionConfig.ServerHost == null && Config.ConnectionConfig.DBName == null)
                || (Config.ConnectionConfig.UseCustomJdbcDriver && Config.ConnectionConfig.JdbcUrl == null))
            {
                try
                {
                    string pojoPath = Path.Combine(Config.MetadataDirectory, "com\\pelnodor");
                    // The source client.cfg sits in the parent folder of the metadata directory.
                    string cfg = Path.Combine(Directory.GetParent(Config.MetadataDirectory).FullName , "client.cfg");
                    // File.Copy does not overwrite, so an existing target throws; any failure is
                    // swallowed and leaves m_GenerateConfig true.
                    File.Copy(cfg, Path.Combine(pojoPath , "client.cfg"));
                    File.Copy(cfg, Path.Combine(pojoPath , "reorg.cfg"));
                    m_GenerateConfig = false;
                }
                catch
                {
                }
            }
        }

        protected override bool GetWFVersionFromDB(out string version)
        {
            m_Success = false;
            m_WFRuntimeVersion = null;

            try
            {
                // The tool result is evaluated before m_Success is read, so flags set by the
                // handler during the run count. Both the process and a tagged success line are
                // needed.
                m_Success = ExecToolProc("apwfgetversion", "", getWFVersion_DataReceived, getWFVersion_DataReceived) && m_Success;
            }
            catch (Exception e)
            {
                AddErrorLine(Messages.UnexpectedError);
                AddErrorLine(e.Message);
                AddErrorLine(e.StackTrace);
            }

            // The version is null when nothing was reported or an untagged line arrived, and an
            // empty string when the database, tables or version value are reported missing.
            version = m_WFRuntimeVersion;
            return m_Success;
        }

        private void getWFVersion_DataReceived(object sender, DataEventArgs e)
        {
            if (e.Data != null)
            {
                string data = e.Data;
                if (data.StartsWith(MSG_START_TAG))
                {
                    // A missing database counts as success with an empty version. Missing WF
                    // tables give an empty version but leave the success flag unchanged.
                    if (data.Contains(MSG_DATABASE_DOES_NOT_EXIST))
                    {
                        m_WFRuntimeVersion = string.Empty;
                        AddWarningLine(Messages.DataBaseDoesNotExist);
                        m_Success = true;
                        return;
                    }
                    if (data.Contains(MSG_WF_TABLES_DO_NOT_EXIST))
                    {
                        m_WFRuntimeVersion = string.Empty;
                        AddWarningLine(Messages.WFTablesDoNotExist);
                        return;
                    }

                    if (data.Contains(MSG_VERSION))
                    {
                        // The literal ">>VERSION:" is removed and whitespace trimmed, so
                        // ">>VERSION: 12" yields "12". A value of "0" or nothing is treated as no
                        // runtime version.
                        string version = data.Replace(">>VERSION:", "").Trim();
                        if (version == "0" || version == string.Empty)
                        {
                            m_WFRuntimeVersion = "";
                            AddWarningLine(Messages.NoWFRuntimeVersion);
                            return;
                        }
                        m_WFRuntimeVersion = version;
                        AddLine(string.Format(Messages.CurrentWFRuntimeVersion, version));
                        return;
                    }

                    if (data.Contains(MSG_SUCCESS))
                    {
                        m_Success = true;
                        return;
                    }
                }
                else
                {
                    // Any untagged line clears the version reported so far and is logged as an
                    // error.
                    m_WFRuntimeVersion = null;
                    AddErrorLine(e.Data);
                }
            }
        }

        protected override bool ExecutePlatformStaticMetadataLoader()
        {
            string args = string.Format("\"{0}\"", Path.Combine(Config.ExportPath, "data.xml"));
            return ExecToolProc("apwfwinloaddataxml", args, proc_DataReceived, proc_DataErrorReceived);
        }

        protected override bool ExecutePlatformCreateTablesReorg(CreateDbInfo createDbInfo)
        {
            return ExecReorg(createDbInfo.Name, Config.ExportPath, proc_DataReceived, proc_DataErrorReceived);
        }

        protected override bool ExecutePlatformUpgProgram(ProgramInfo pgmInfo)
        {
            // A program with a Folder runs from ExportPath\Reorgs\<Folder>, so Folder "v2" gives
            // ExportPath\Reorgs\v2. Without one it runs from ExportPath itself.
            string reorgDir = pgmInfo.Folder != null ?  Path.Combine(Config.ExportPath, "Reorgs\\" + pgmInfo.Folder) : Config.ExportPath;
            if (pgmInfo.Type == ProgramType.StructureReorg)
            {
                return ExecReorg(pgmInfo.Name, reorgDir, this.proc_DataReceived, proc_DataErrorReceived);
            }
            else
            {
                return ExecToolProc(pgmInfo.Name, reorgDir, this.proc_DataReceived, proc_DataErrorReceived);
            }
        }

        protected override bool ExecutePlatformDeployer()
        {
            string args = "\"{0}\" {1} 1 {2} {3} {4}";
            string param3 = "0";
            string param4 = "0";
            string param5 = ExecuteConversionOnDeploy() ? "1" : "0";

            // With NoNewVersion false and conversion enabled, the arguments read: quoted
            // deploy-file path, 1, 1, 0, 0, 1.
            string argsStr = string.Format(args, Path.Combine(Config.MetadataDirectory, BP_DEPLOY_FILE), Config.NoNewVersion? "0" : "1", param3, param4, param5);
            m_DeployerOutputSuccess = false;

            return ExecToolProc("apwfimpact", argsStr, this.deployer_DataReceived, deployer_DataReceived) && m_DeployerOutputSuccess;
        }
        
        protected override bool ExecutePlatformRuntimeMetadataDeployer()
        {
            string deployFileName = Path.Combine(Config.MetadataDirectory, BP_RUNTIME_DEPLOY_FILE);
            // A missing runtime deploy file means there is nothing to load, and that counts as
            // success.
            if (!File.Exists(deployFileName)) return true;

            string args = string.Format("\"{0}\"", Path.Combine(Config.MetadataDirectory, BP_RUNTIME_DEPLOY_FILE));
            m_DeployerOutputSuccess = false;

            return ExecToolProc("apwfloaduserdataxml", args, this.deployer_DataReceived, deployer_DataReceived) && m_DeployerOutputSuccess;
        }

        private void deployer_DataReceived(object sender, DataEventArgs e)
        {
            if (e.Data != null)
            {
                // The comparison ignores case and surrounding whitespace. The same handler serves
                // standard output and standard error, so the marker may arrive on either stream.
                if (e.Data.Trim().Equals(">>SUCCESS", StringComparison.OrdinalIgnoreCase))
                    m_DeployerOutputSuccess = true;
                else
                    AddLine(e.Data);
            }
        }
        
        private bool ExecToolProc(string pgmName, string args, OutputHandler standardOutput, OutputHandler standardError)
        {
            // Handlers are attached before the run starts so no early output is lost. The run
            // itself happens outside the lock, so Cancel can take it and stop the process
            // meanwhile.
            lock (Lock)
            {
                m_ExecHelper = new ExecHelper();
                m_ExecHelper.StandardOutput += standardOutput;
                m_ExecHelper.StandardError += standardError;
            }
            return m_ExecHelper.ExecuteWFJavaUtilityProc(InterpreterPath, Config.ExportPath, Config.WorkingDirectory , Config.MetadataDirectory, Config.Classpath, new DBConnectionConfig[] { Config.ConnectionConfig }, m_GenerateConfig, pgmName, new string[] { args });
            
        }

        private bool ExecReorg(string libName, string binDir, OutputHandler standardOutput, OutputHandler standardError)
        {
            lock (Lock)
            {
                m_ExecHelper = new ExecHelper();
                m_ExecHelper.StandardOutput += standardOutput;
                m_ExecHelper.StandardError += standardError;
            }
            return m_ExecHelper.ExecuteWFJavaReorg(InterpreterPath, binDir, Config.WorkingDirectory, Config.MetadataDirectory, Config.Classpath, libName, new DBConnectionConfig[] { Config.ConnectionConfig }, m_GenerateConfig);
        }
    }
}
