/*
 * Runs Ruby-generated programs. GetTokens builds the placeholder values, and GetEntry picks the
 * command template or WEB: target that uses them. Execute ties both together through BuildCommand
 * and base.ExecuteCommand. When WEBrick is the chosen web server and cloud deploy is off, Execute
 * first restarts the gxsvc.rb service, then waits for it on a local port before opening the web
 * entry. Compilation does nothing and reports success, and cloud app deployment goes through the
 * base class with error reporting added. BuildTransferTARFile packs the web target directory into
 * the transfer zip, adding only files that changed since the last zip.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.Helpers.Debug;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.String;
using Jalnora.Common.Helpers.Zip;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using System.Dynamic;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common;
using System.IO;
using Jalnora.Common.Helpers.Conf;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Extensions;
using CaldaTro.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Run;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunRuby : RunBaseCloud
    {
        public RunRuby(GxEnvironment environment)
            : base(environment)
        {
        }
        public override string ReorgPgmName(KBModel model)
        {
            return "Reorganization";
        }

        /// <summary>
        /// Returns a template whose %Name% placeholders match the keys GetTokens fills (ModelPath,
        /// GxObjName, GxObjNameModule, Parameters, WebRoot, ReoOpt, CrtOpt). The isReorg,
        /// createDataBase and program-type arguments choose the template. The tokens argument
        /// itself is not read here.
        /// </summary>
        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, RunBase.EntryName entryName)
        {
            // An empty program type means no specific object was chosen; web entries then fall
            // back to the developer menu.
            bool isSDEnvironment = pgmType == Guid.Empty;
            string err = String.Empty;
            string sReorgOpt;
            switch (entryName)
            {
                case RunBase.EntryName.CommandLine: //Build just the command line without the entry point
                    // Deploying the cloud database happens as a side effect of building the
                    // command line. A failure is only reported, and the command line is still
                    // returned.
                    if (createDataBase && DeployToCloudEnabled())
                        if (!DeployCloudDB(model, ref err))
                            CommonServices.Output.AddErrorLine("\nCould not deploy to cloud Database \nError:" + err + "\n\n");
                    // Both returns use the interpreter's -c option, which checks the script's
                    // syntax without running it. Only a web object in the empty-type case gets an
                    // empty command line.
                    if (isReorg || IsCommandLine(pgmType, mainType))
                        return PathHelper.MRIPath() + " -c \"%ModelPath%\\%GxObjName%.rb\"";
                    else
                        return isSDEnvironment ? "" : PathHelper.MRIPath() + " -c \"%ModelPath%\\%GxObjName%.rb\"";
                case RunBase.EntryName.Entry:
                    if (isReorg || IsCommandLine(pgmType, mainType))
                    {
                        // Reorganization runs get the create options when a database is created,
                        // otherwise the reorganization options. Ordinary command-line programs get
                        // %Parameters%, which GetTokens already prefixes with a space when it is
                        // non-empty.
                        sReorgOpt = isReorg ? (createDataBase ? " %CrtOpt%" : " %ReoOpt%") : "%Parameters%";
                        // -W0 silences interpreter warnings, and -I. adds the current directory to
                        // the load path.
                        return PathHelper.MRIPath() + " -W0 -I. \"%ModelPath%\\%GxObjName%.rb\" " + sReorgOpt;
                    }
                    else
                        if (pgmType.IsSDObject())
                            return "WEB:";
                        else if (isSDEnvironment)
                                 return "WEB:%WebRoot%DeveloperMenu.xml";
                        else if (pgmType == ObjClass.Procedure)
                                 return "WEB:%WebRoot%gxruby/%GxObjName%.html";
                        else return "WEB:%WebRoot%%GxObjNameModule%.html";
                // The file to check for and the file to copy are the same generated .rb script.
                case RunBase.EntryName.File:
                    return "%ModelPath%\\%GxObjName%.rb";
                case RunBase.EntryName.FileToCopy:
                    return "%ModelPath%\\%GxObjName%.rb";
                // None yields null, whereas any other unlisted entry name yields an empty string.
                case RunBase.EntryName.None:
                    return null;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Calls the base deploy with the deployapp action and null extra arguments. The base
        /// result is returned unchanged, and the error text is written to output on failure.
        /// </summary>
        public override bool DeployCloudApp(KBModel model)
        {
            string err = string.Empty;
            bool success = base.DeployCloudApp(model, "deployapp", null, null, null, ref err);
            if (!success)
                CommonServices.Output.AddErrorLine("\nCould not deploy Application to cloud \nError:" + err + "\n\n");
            return success;
        }

        /// <summary>
        /// Builds the zip inside the web target directory itself; the path and zipFile arguments
        /// are not used.
        /// </summary>
        protected override void BuildTransferTARFile(KBModel model, string path, string zipFile)
        {
            string strModelPath = model.GetAs<GxModel>().WebTargetFullPath;
            string strTransferFile = Path.Combine(strModelPath, TRANSFER_FILE);
            bool zipExists = File.Exists(strTransferFile);
            // Read before zipping, so it marks the previous transfer. When no zip exists yet,
            // zipExists alone decides.
            DateTime creationTime = File.GetLastWriteTime(strTransferFile);
            CommonServices.Output.AddLine("Building file gx_last_transfer.zip...");
            // With no previous zip, every file is included; otherwise only files written or
            // created after the old zip's last write time are added. Example: if the zip was
            // written at 10:00, a script edited at 10:05 is packed, and one untouched since 9:00
            // is not.
            Zipper.ZipDirectoryEx(strModelPath, strTransferFile, true, (f) => { return (!zipExists || f.LastWriteTime > creationTime || f.CreationTime > creationTime); });
        }

        #region RunGenerated

        /// <summary>
        /// Fills the placeholder values for GetEntry's templates from the model's web target path,
        /// the program name and the execution parameters.
        /// </summary>
        private IDictionary<string, string> GetTokens(KBModel model, string pgmName, string execParams)
        {
            IDictionary<string, string> tokens = new Dictionary<string, string>();
            GxModel gxModel = model.GetAs<GxModel>();

            tokens["ModelPath"] = gxModel.WebTargetFullPath;
            // Example: pgmName Sales\Invoice gives GxObjName sales\invoice, used in file paths,
            // and GxObjNameModule sales.invoice, used for web page names.
            tokens["GxObjName"] = pgmName.ToLower();
            tokens["GxObjNameModule"] = pgmName.ToLower().Replace('\\','.');
            // Null or empty parameters become an empty token; otherwise a single leading space is
            // added.
            if (string.IsNullOrEmpty(execParams))
                tokens["Parameters"] = "";
            else
                tokens["Parameters"] = " " + execParams;
            AddTokensFromProperties(tokens, "WebRoot",
                                             "ReoOpt/ReorganizationOptions",
                                             "CrtOpt/CreateDataBaseOptions");
            return tokens;
        }
        /// <summary>
        /// Program type and isMain have no effect on Ruby tokens.
        /// </summary>
        public override IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName,
                                                              bool isMain, string execParams)
        {
            return GetTokens(model, pgmName, execParams);
        }
        /// <summary>
        /// Runs VirtualDir.exe with the WebRoot token, the quoted model path and -mode ruby, and
        /// always returns true. The model, command and synchro arguments are not read.
        /// </summary>
        protected bool TestCommandIIS(KBModel model, IDictionary<string, string> tokens, string command, bool synchro)
        {
            base.ExecuteCommand(tokens, "VirtualDir.exe " + tokens["WebRoot"] + " \"" + tokens["ModelPath"] + "\" -mode ruby" , true);
            return true;
        }

        /// <summary>
        /// Waits for the local web server only when the command is a WEB: entry; any other command
        /// passes at once.
        /// </summary>
        protected bool TestCommandWebrick(KBModel model, IDictionary<string, string> tokens, string command, bool synchro)
        {
            //If it's web command, wait for server to be ON
            int nRtry = 30;
            if (command.StartsWith("WEB:"))
            {
               CommonServices.Output.AddLine("... waiting for server ...");
               bool serverUp = false;
               // Makes up to 30 connection attempts to TCP port 10080 on localhost, sleeping 500
               // ms after each failure, about 15 seconds in all. Connection errors are swallowed
               // and count as a failed attempt.
               while (!serverUp && (nRtry > 0))
                {
                    nRtry = nRtry - 1;
                    try
                    {
                        using (var sck = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
                        {
                            // A successful connect is the only readiness signal, and the socket is
                            // closed right away.
                            sck.Connect("localhost",10080);
                            serverUp = true;
                            sck.Disconnect(true);
                        }
                    }
                    catch { }
                   if (!serverUp)
                       System.Threading.Thread.Sleep(500);
                }
                // Reaching here with serverUp false means every retry was used.
                if ((nRtry <= 0) && (!serverUp))
                {
                   CommonServices.Output.AddErrorLine("Could not reach web server");
                    return false;
                }
            }
            return true;
        }

        #endregion RunGenerated

        public override bool Compile(KBModel model, EntityKey objKey)
        {
            //Just to prevent msg about compilation
            return true;
        }
        /// <summary>
        /// Runs one object: it resolves program info and tokens, starts the WEBrick service when
        /// needed, builds the Entry command and executes it. The finally block always closes the
        /// output section, including on the early return when program info is not found, and clears
        /// m_CurrentProcess.
        /// </summary>
        public override bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Execution", Messages.Execution);

            bool success = false;
            try
            {
                Guid pgmType;
                string pgmName;
                bool isMain;
                string mainType;

                if (!base.GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out mainType))
                    return false;

                IDictionary<string, string> tokens = GetTokens(model, pgmType, pgmName, isMain, execParams);

                //Need to lauch gxsvc.rb to run SD that are generated as web!!
                bool b;
                // b selects the local WEBrick path; any idWebServer value other than
                // idWebServer_WEBRICK leaves it false.
                if (DeployToCloudEnabled())
                    b = false;  //No way to start the service on cloud
                else
                    b = m_CurrentEnvironment.Properties["idWebServer"].ToString() == "idWebServer_WEBRICK";

                // Command-line programs run without the service. Running ruby processes are shut
                // down first. The working directory is switched to ModelPath because gxsvc.rb is
                // given by a relative name, and it is restored after the launch.
                if ((b) && (!IsCommandLine(pgmType, mainType)))
                {
                    base.ShutdownProcess(model, "ruby");
                    string currectDir = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(tokens["ModelPath"]);
                    base.ExecuteCommand(tokens, PathHelper.MRIPath() + " -W0 -I. gxsvc.rb", false);
                    // The id of m_CurrentProcess, read right after the launch, is stored under
                    // GeneratorType.ASPNETLocalCenter in m_LastProcessId.
                    m_LastProcessId[GeneratorType.ASPNETLocalCenter] = new RunBase.ServerProcessId(m_CurrentProcess.Id);
                    Directory.SetCurrentDirectory(currectDir);
                }

                //Here and not before so the service is loaded already when I test for server ON
                string command;
                if (BuildCommand(model, tokens, false, false, pgmType, mainType, RunBase.EntryName.Entry, out command))
                {
                    // With WEBrick the program runs only once the server is reachable. With cloud
                    // deploy or any other web server choice, the command is executed directly.
                    if (DeployToCloudEnabled() || !b || TestCommandWebrick(model, tokens, command, true))
                    {
                        // Passes true here, unlike the service launch above, which passes false
                        // for the same argument.
                        if (base.ExecuteCommand(tokens, command, true))
                            success = true;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and echoed to output, and success stays false.
                ExceptionManager.LogException(e);
                output.AddErrorLine(e.ToString());
            }
            finally
            {
                output.EndSection("Execution", Messages.Execution, success);
                m_CurrentProcess = null;
            }
            return success;
        }

    }
}
