/*
 * Builds a GAM package. PackageServices runs an external export tool for the chosen database
 * platform into a fresh temporary folder, then moves the exported JSON into a Data subfolder next
 * to a parameters file, zips that folder to the export path and deletes the temporary folder. The
 * tool's output lines pass through ExportData_StandardOutput and ExportData_StandardError, which
 * set a shared _ExportError flag and relay the text to subscribers of the StandardOutput and
 * ErrorOutput events; GenerateGamPackage checks that flag after the tool returns. Progress is also
 * sent to the OutputWindowWrapper singleton, whose worker and semaphore are created only when the
 * common output service can be obtained. Both classes are lazily created singletons, so state such
 * as _PackageParameters is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Interop;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Services;
using System.ComponentModel;
using System.Threading;
using Jalnora.Architecture.UI.Framework.Services;


namespace Jalnora.Gam.Packager.BL.Services
{
    /// <summary>
    /// Each public method forwards to Interact with an Operations code, a text and a success flag,
    /// and Worker_RunWorkerCompleted turns such a triple back into the matching output service
    /// call.
    /// </summary>
    class OutputWindowWrapper
    {
        /// <summary>
        /// Created on first read of Wrapper and never cleared in this class.
        /// </summary>
        private static OutputWindowWrapper _Wrapper = null;
        /// <summary>
        /// Static, so it is shared by every instance; it stays null if the constructor's lookup
        /// throws.
        /// </summary>
        private static Jalnora.Architecture.Common.Services.IOutputService _OutputService;

        /// <summary>
        /// Starts at count 0 with a maximum of 1. Worker_RunWorkerCompleted releases it after each
        /// dispatched operation, so a waiter can pass once per completed operation.
        /// </summary>
        private Semaphore _Sync;
        /// <summary>
        /// DoWork only delays and echoes its argument. The output call is made in the completed
        /// handler, which BackgroundWorker raises on the starting thread when that thread has a
        /// synchronization context.
        /// </summary>
        private BackgroundWorker _Worker;

        /// <summary>
        /// Creates the instance on first read and returns the same one afterwards; the constructor
        /// is private, so this is the only way to get one.
        /// </summary>
        public static OutputWindowWrapper Wrapper
        {
            get
            {
                if (_Wrapper != null)
                    return _Wrapper;

                return _Wrapper = new OutputWindowWrapper();
            }
        }

        /// <summary>
        /// Worker_RunWorkerCompleted casts element 0 of the result array back to these values.
        /// </summary>
        public enum Operations
        {
            AddLine = 0,
            AddErrorLine = 1,
            AddWarningLine = 2,
            StartSection = 3,
            EndSection = 4,
            Show = 5
        }

        public void AddErrorLine(string data)
        {
            Interact(Operations.AddErrorLine, data, true);
        }

        public void AddLine(string data)
        {
            Interact(Operations.AddLine, data, true);
        }

        public void AddWarningLine(string data)
        {
            Interact(Operations.AddWarningLine, data, true);
        }

        public void StartSection(string data)
        {
            Interact(Operations.StartSection, data, true);
        }

        /// <summary>
        /// Of the public methods, only this one passes a caller-chosen success flag. The others
        /// pass true, and the completed handler reads the flag only for EndSection.
        /// </summary>
        public void EndSection(string data, bool success)
        {
            Interact(Operations.EndSection, data, success);
        }

        public void Show()
        {
            Interact(Operations.Show, System.String.Empty, true);
        }

        public void Interact(Operations operation, string data, bool success)
        {
        }

        /// <summary>
        /// If CommonServices.Output throws, the constructor returns early and leaves _Sync and
        /// _Worker null, but Wrapper still caches the instance.
        /// </summary>
        private OutputWindowWrapper()
        {
            try
            {
                _OutputService = CommonServices.Output;
            }
            catch (Exception)
            {
                return;
            }
            _Sync = new Semaphore(0, 1);
            _Worker = new BackgroundWorker();
            // Handlers are attached once, when the instance is built.
            _Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            _Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        }

        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result must be an object array ordered as operation, text, success. Any other
            // shape makes these casts throw.
            Operations operation = (Operations)((object[])e.Result)[0];
            string data = (string)((object[])e.Result)[1];
            bool success = (bool)((object[])e.Result)[2];

            switch (operation)
            {
                case Operations.AddErrorLine:
                    _OutputService.AddErrorLine(data);
                    break;
                case Operations.AddLine:
                    _OutputService.AddLine(data);
                    break;
                case Operations.AddWarningLine:
                    _OutputService.AddWarningLine(data);
                    break;
                // The only case that passes success on to the service.
                case Operations.EndSection:
                    _OutputService.EndSection(data, success);
                    break;
                case Operations.Show:
                    _OutputService.Show();
                    break;
                case Operations.StartSection:
                    _OutputService.StartSection(data);
                    break;
            }
            // Released after the service call, so a thread waiting on _Sync resumes only once the
            // output has been written.
            _Sync.Release();
        }

        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Pauses 50 ms on the worker thread, then hands the argument back unchanged as the
            // result.
            Thread.Sleep(50);
            e.Result = e.Argument;
        }
    }

    public class PackageServices
    {
        /// <summary>
        /// Written at the root of the temporary folder, so it sits at the root of the zip.
        /// </summary>
        public static readonly string PACKAGE_PARAMS_FILE_PATH = "__package_params__.json";

        public static readonly string REORGS_DESCRIPTOR_FILE_NAME = "ReorgsDescriptor.xml";

        /// <summary>
        /// A platform counts as deployable only if this file is in its directory.
        /// </summary>
        public static readonly string JALNORA_SECURITY_DLL = "Jalnora.Security.dll";

        /// <summary>
        /// Subfolder of the temporary folder that receives the exported JSON files.
        /// </summary>
        public static readonly string DATA_DIR = "Data";

        private static PackageServices _Service = null;

        OutputHandler _StandardOutput;

        OutputHandler _ErrorOutput;

        /// <summary>
        /// Guards only the creation of _ExecHelper and the attaching of its handlers in
        /// ExecToolProc, not the tool run itself.
        /// </summary>
        private object _Locker;

        /// <summary>
        /// ExecToolProc replaces it with a new helper on each call.
        /// </summary>
        private ExecHelper _ExecHelper = null;

        /// <summary>
        /// Set by GenerateGamPackage and GetAvailablesDbmsFromDir and read by ExecToolProc. As a
        /// field of the singleton it is shared by every caller.
        /// </summary>
        private PackageParameters _PackageParameters;

        /// <summary>
        /// Reset at the start of GenerateGamPackage; either output handler sets it when the tool
        /// reports a failure.
        /// </summary>
        private bool _ExportError;

        /// <summary>
        /// Lock-free add: combines the new handler with a snapshot of the field and publishes the
        /// result with CompareExchange. If another thread changed the field in between, it retries,
        /// so a concurrent subscription is not lost.
        /// </summary>
        public event OutputHandler StandardOutput
        {
            add
            {
                OutputHandler handler;
                OutputHandler current = _StandardOutput;
                do
                {
                    handler = current;
                    OutputHandler combined = (OutputHandler)Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _StandardOutput, combined, handler);
                }
                while (current != handler);
            }
            // Same retry loop for removal; removing a handler that was never added leaves the list
            // as it was.
            remove
            {
                OutputHandler handler;
                OutputHandler current = _StandardOutput;
                do
                {
                    handler = current;
                    OutputHandler remaining = (OutputHandler)Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _StandardOutput, remaining, handler);
                }
                while (current != handler);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as StandardOutput, applied to _ErrorOutput.
        /// </summary>
        public event OutputHandler ErrorOutput
        {
            add
            {
                OutputHandler handler;
                OutputHandler current = _ErrorOutput;
                do
                {
                    handler = current;
                    OutputHandler combined = (OutputHandler)Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _ErrorOutput, combined, handler);
                }
                while (current != handler);
            }
            remove
            {
                OutputHandler handler;
                OutputHandler current = _ErrorOutput;
                do
                {
                    handler = current;
                    OutputHandler remaining = (OutputHandler)Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _ErrorOutput, remaining, handler);
                }
                while (current != handler);
            }
        }

        public static PackageServices Service
        {
            get
            {
                if (_Service != null)
                    return _Service;

                return _Service = new PackageServices();
            }
        }

        /// <summary>
        /// Runs export, file layout, zip and cleanup in that order. If the export reports an error,
        /// it returns after one message, before any JSON is moved or a zip is written.
        /// </summary>
        public void GenerateGamPackage(PackageParameters parms, bool externalPackager)
        {
            OutputWindowWrapper outputWindow = OutputWindowWrapper.Wrapper;
            string ouputMessage = string.Empty;
            _PackageParameters = parms;
            _ExportError = false;
            // Se reconstruye el WorkingDir porque el que recibe es el Usr.
            string platformDir; 
            // For an external packager, WorkingDir on the shared parameters is rewritten in place
            // to WorkingDir\PLATFORMS_DIR\<platform directory>, and the tool runs from that same
            // path. Otherwise platformDir stays relative to the current directory.
            if (externalPackager)
            {
                _PackageParameters.WorkingDir = Path.Combine(Path.Combine(_PackageParameters.WorkingDir, InteropServices.PLATFORMS_DIR),
                                                             InteropServices.Services.GetPlatform(_PackageParameters.KBEnvironmentDbms).Directory);
                platformDir = _PackageParameters.WorkingDir;
            }
            else
            {
                platformDir = Path.Combine(InteropServices.PLATFORMS_DIR,
                                           InteropServices.Services.GetPlatform(_PackageParameters.KBEnvironmentDbms).Directory);
            }

            // Hay que crear tres directorios: 
            // El directorio de exportación (por el que me pasa el usuario en el diálogo).
            // Un directorio temporal (c:\tmp).
            // Otro temporal dentro del anterior que ponemos el GUID del proceso.
            string exportDataPath = Path.GetDirectoryName(_PackageParameters.ExportFilePath);
            // The temp root comes from the TMP variable, else the system's temporary folder (TMP is
            // not set on Linux). A fresh GUID subfolder keeps concurrent runs apart.
            string tempPath = Environment.GetEnvironmentVariable("TMP") ?? Path.GetTempPath();
            // Example: <TMP>\<new GUID>, with the Data subfolder created below it next.
            string tempDataDir = Path.Combine(tempPath, Guid.NewGuid().ToString());
            if (!Directory.Exists(exportDataPath))
                Directory.CreateDirectory(exportDataPath);
            if (!Directory.Exists(tempDataDir))
                Directory.CreateDirectory(tempDataDir);
            if (!Directory.Exists(Path.Combine(tempDataDir, DATA_DIR)))
                Directory.CreateDirectory(Path.Combine(tempDataDir, DATA_DIR));

            // Arguments are positional, so their order must match what the export tool reads. In
            // the user name and password, an existing %20 is doubled before spaces become %20, so
            // neither contains a space when joined into one command line: 'a b%20c' becomes 'a
            // b%20%20c', then 'a%20b%20%20c'. The temp folder is quoted so that spaces in it do
            // not split it.
            string[] args = {
                                _PackageParameters.AdminUserName.Replace("%20", "%20%20").Replace(" ", "%20"),
                                _PackageParameters.AdminUserPass.Replace("%20", "%20%20").Replace(" ", "%20"),
                                "\"" + tempDataDir + "\"",
                                _PackageParameters.ExportUsers.ToString(),
                                _PackageParameters.ExportAllRoles.ToString(),
                                _PackageParameters.RepositoryId,
                                String.Join(",", _PackageParameters.AppsIds.ToArray()),
                                ListHelpers.ToJson<Guid>(_PackageParameters.ChoosenRolesGuid)
                            };

            // Success is judged by _ExportError, which the two handlers set from the tool's
            // output.
            ExecToolProc(InteropServices.ProgramNames.ExportData.GetStringValue(), String.Join(" ", args), platformDir, ExportData_StandardOutput, ExportData_StandardError);
            if (_ExportError)
            {
                FireStandardOutput("Could not complete package process.");
                return;
            }

            // Movemos los ficheros JSON a la carpeta Data
            foreach (string jsonFile in Directory.GetFiles(tempDataDir, "*.json"))
            {
                File.Move(jsonFile, Path.Combine(Path.Combine(tempDataDir, DATA_DIR), Path.GetFileName(jsonFile)));
            }

            // Written after the move so this JSON file stays at the root and is not moved into
            // Data; false overwrites any existing file.
            using (StreamWriter parameterStreamWriter = new StreamWriter(Path.Combine(tempDataDir, PACKAGE_PARAMS_FILE_PATH), false))
            {
                string paramsPar = PackageParameters.GetPartialJson(_PackageParameters);
                parameterStreamWriter.WriteLine(paramsPar);
            }


            try
            {
                FireStandardOutput(string.Empty);
                ouputMessage = "Creating package file";
                FireStandardOutput(string.Format("========  {0} ========", ouputMessage));
                outputWindow.StartSection(ouputMessage);
                outputWindow.Show();
                // Recursive zip of every file below tempDataDir. The filter '.*' is a regular
                // expression that matches any name.
                FastZip fz = new FastZip();
                fz.CreateZip(_PackageParameters.ExportFilePath, tempDataDir, true, ".*");
                ouputMessage = "Package file successfully created.";
                FireStandardOutput(ouputMessage);
                outputWindow.AddLine(ouputMessage);
                outputWindow.Show();
            }
            catch (Exception e)
            {
                // A zip failure is logged and reported but not rethrown, so the cleanup and
                // closing messages below still run.
                Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.BL.Services.PackageServices.GenerateGamPackage(PackageParameters)",
                                               string.Format("Excepcion capturada al intentar comprimir el archivo de empaquetado {0}. Msg: {1}. StackTrace: {2}",
                                               _PackageParameters.ExportFilePath, e.Message, e.StackTrace));
                ouputMessage = string.Format("Failed to create package file {0}", _PackageParameters.ExportFilePath);
                FireErrorOutput(ouputMessage);
                outputWindow.AddErrorLine(ouputMessage + ": " + e.Message);
                outputWindow.AddLine(e.StackTrace);
                outputWindow.Show();
            }
            // Borramos el directorio temporal de exportación en cualquier caso.
            try
            {
                Directory.Delete(tempDataDir, true);
            }
            catch (Exception ex)
            {
                Logger.LoggerInstance.DebugLog(Logger.EXCEPTION_CATEGORY, "Jalnora.Gam.Packager.BL.Service.PackageServices.GenerateGamPackage(PackageParameters)",
                                               string.Format("Excepcion capturada al intentar eliminar el directorio temporal del empaquetad. Msg: {0}. StackTrace: {1}", ex.Message, ex.StackTrace));
            }

            // Emitted after a successful zip and after a zip failure alike; only the early
            // export-error return skips them.
            ouputMessage = string.Empty;
            FireStandardOutput(ouputMessage);
            outputWindow.AddLine(ouputMessage);
            ouputMessage = "Package completed";
            FireStandardOutput(ouputMessage);
            outputWindow.AddLine(ouputMessage);
            outputWindow.Show();
        }

        public bool IsEnvironmentAvailableToDeploy(DbmsTypes dbmsType)
        {
            return IsEnvironmentAvailableToDeploy(dbmsType, false);
        }

        /// <summary>
        /// The platform folder is PLATFORMS_DIR\&lt;platform directory&gt;. It is relative unless
        /// externalPackager anchors it elsewhere.
        /// </summary>
        public bool IsEnvironmentAvailableToDeploy(DbmsTypes dbmsType, bool externalPackager)
        {
            bool result = false;

            Platform platform = InteropServices.Services.GetPlatform(dbmsType);
            if (platform != null)
            {
                string platformDirectory = Path.Combine(InteropServices.PLATFORMS_DIR, platform.Directory);
                if (externalPackager)
                {
                    // Anchors the relative path at the folder of the entry assembly's first file,
                    // so the check does not depend on the current directory.
                    string executionDirectory = Path.GetDirectoryName(Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().GetFiles()[0].Name));
                    platformDirectory = Path.Combine(executionDirectory, platformDirectory);
                }
                string jalnoraSecurityDll = Path.Combine(platformDirectory, JALNORA_SECURITY_DLL);

                // Both conditions must hold: an existing folder without the security DLL counts as
                // unavailable. A dbms with no platform returns false without logging.
                result = Directory.Exists(platformDirectory) && File.Exists(jalnoraSecurityDll);

                Logger.LoggerInstance.DebugLog(Logger.INFO_MESSAGE, 
                                               "Jalnora.Gam.Packager.BL.Services.PackageServices.GetAvailableDbmsFromDir(PackageParameters, bool)",
                                               string.Format("Validating platform for dbms {0}({1}) in directory {2}: is available => {3}", dbmsType.Name, dbmsType.Code, platformDirectory, result));
            }

            return result;
        }

        public List<DbmsTypes> GetAvailablesDbmsFromDir(PackageParameters parms, bool externalPackage)
        {
            _PackageParameters = parms;
            string workingDir = _PackageParameters.WorkingDir;
            if (externalPackage)
                workingDir = Path.Combine(_PackageParameters.WorkingDir, InteropServices.PLATFORMS_DIR);

            List<DbmsTypes> dbmsAvalaibles = new List<DbmsTypes>();

            // The result keeps the order of AvailablePlatforms.
            foreach (Platform platform in InteropServices.Services.AvailablePlatforms)
            {
                // WorkingDir on the shared parameters is set to each platform's folder in turn, so
                // after the loop it holds the last platform's folder.
                // IsEnvironmentAvailableToDeploy does not read it.
                if (externalPackage)
                    _PackageParameters.WorkingDir = Path.Combine(workingDir, platform.Directory);

                if (IsEnvironmentAvailableToDeploy(platform.Dbms, externalPackage))
                    dbmsAvalaibles.Add(platform.Dbms);
            }

            return dbmsAvalaibles;
        }

        private PackageServices()
        {
            _Locker = new object();
            _ExportError = false;
        }

        private bool ExecToolProc(string pgName, string args, string platformDir, OutputHandler standardOutput, OutputHandler standardError)
        {
            lock (_Locker)
            {
                // A fresh helper per run means handlers attached for an earlier run are not
                // carried over.
                _ExecHelper = new ExecHelper();

                _ExecHelper.StandardError += standardError;
                _ExecHelper.StandardOutput += standardOutput;
            }

            // The config is rewritten when the caller asked for it or when the KB is not a C#
            // model.
            bool updateBackendConfig = !KBServices.Instance.IsCSharpModel();
            return _ExecHelper.ExecuteGamNetUtilityProc(platformDir, _PackageParameters.WorkingDir, _PackageParameters.DBConnections,
                                                        _PackageParameters.OverwriteConfig || updateBackendConfig, InteropServices.TEMPLATE_CONFIG_FILE_NAME, pgName, args);
        }

        private void ExportData_StandardOutput(object sender, DataEventArgs e)
        {
            string data = e.Data;
            Regex successRegEx = new Regex(">>> success", RegexOptions.IgnoreCase);
            Regex errorRegEx = new Regex(">>> error", RegexOptions.IgnoreCase);
            // Because IsMatch searches the whole line, this matches 'exception' anywhere in it, in
            // any case.
            Regex exceptionRegEx = new Regex(".*exception.*", RegexOptions.IgnoreCase);

            bool showOutputData = true;
            // Checked in order: a '>>> success' line is neither forwarded nor shown, even if it
            // also contains 'exception'. An '>>> error' line goes to standard output, and any
            // other line containing 'exception' goes to error output; both mark the export failed.
            if (successRegEx.IsMatch(data))
            {
                showOutputData = false;
            }
            else if (errorRegEx.IsMatch(data))
            {
                FireStandardOutput(e.Data);
                _ExportError = true;
            }
            else if (exceptionRegEx.IsMatch(e.Data))
            {
                FireErrorOutput(e.Data);
                _ExportError = true;
            }
            else
            {
                FireStandardOutput(e.Data);
            }

            // Every line except success markers is also shown in the output window, error lines
            // included.
            if (showOutputData)
            {
                OutputWindowWrapper outputWindow = OutputWindowWrapper.Wrapper;
                outputWindow.AddLine(e.Data);
                outputWindow.Show();
            }
        }

        /// <summary>
        /// Any line on the tool's error stream, whatever its content, marks the export failed, and
        /// it is logged, relayed as error output and shown as an error line.
        /// </summary>
        private void ExportData_StandardError(object sender, DataEventArgs e)
        {
            _ExportError = true;
            string message = e.Data;
            Logger.LoggerInstance.DebugLog(Logger.INFO_MESSAGE, "Jalnora.Gam.Packager.BL.Services.PackageServices.ExportData_StandardError(object, DataEventArgs)", message);
            FireErrorOutput(e.Data);

            OutputWindowWrapper outputWindow = OutputWindowWrapper.Wrapper;
            outputWindow.AddErrorLine(e.Data);
            outputWindow.Show();
        }

        /// <summary>
        /// Raises the event only when at least one handler is subscribed, with this service as
        /// sender.
        /// </summary>
        private void FireStandardOutput(string output)
        {
            if (_StandardOutput != null)
                _StandardOutput(this, new DataEventArgs(output));
        }

        private void FireErrorOutput(string output)
        {
            if (_ErrorOutput != null)
                _ErrorOutput(this, new DataEventArgs(output));
        }
    }
}
