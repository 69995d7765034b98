/*
 * Builds a cached KBInfo from the open knowledge base's data store and generator. It then runs GAM
 * utility programs through ExecHelper against the model's bin directory and parses the JSON they
 * print. The single instance holds two pieces of state that every program run reads: the KB passed
 * to SetKB and the cached KBInfo. UpdateKbInfo, called directly or through GetKBInfo, must run
 * before any other program call, because Execute refuses to run while no KBInfo is cached.
 * Arguments are joined with spaces, so user-supplied values go through Encode first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Interop;

namespace Jalnora.Gam.Packager.BL.Services
{
    /// <summary>
    /// The packager's view of the knowledge base: reads the target model (data store, generator,
    /// bin directory, GAM property) and runs the GAM platform programs of the model's DBMS in the
    /// model's bin directory. Written from its callers (the packager wizard 038, the GAM package 090
    /// and PackageServices).
    /// </summary>
    public class KBServices
    {
        public enum UtilityProcResult
        {
            Success,
            Error
        }

        /// <summary>
        /// Created on first access to Instance, so all callers share the one KB reference and the
        /// one cached KBInfo.
        /// </summary>
        private static KBServices _Instance;

        private KnowledgeBase _KB;
        /// <summary>
        /// Result cached by UpdateKbInfo; null until it first runs or after ReleaseKbInfo. Execute
        /// needs it before any program can run.
        /// </summary>
        private KBInfo _KBInfo;

        public static KBServices Instance
        {
            get { return _Instance ?? (_Instance = new KBServices()); }
        }

        private KBServices()
        {
        }

        /// <summary>
        /// Leaves the cached KBInfo untouched, so the cache keeps describing the previous KB until
        /// ReleaseKbInfo clears it.
        /// </summary>
        public void SetKB(KnowledgeBase kb)
        {
            _KB = kb;
        }

        public void ReleaseKbInfo()
        {
            _KBInfo = null;
        }

        /// <summary>
        /// The target model of the knowledge base the GAM package handed in (SetKB when a KB opens,
        /// SetKB(null) when it closes); null while none is open.
        /// </summary>
        private KBModel TargetModel
        {
            get
            {
                KnowledgeBase kb = _KB;
                return kb != null && kb.DesignModel != null ? kb.DesignModel.Environment.TargetModel : null;
            }
        }

        /// <summary>
        /// False when no KB is open; otherwise true only for the C# web and C# Windows generators.
        /// </summary>
        public bool IsCSharpModel()
        {
            KBModel model = TargetModel;
            if (model == null)
                return false;
            GeneratorType generator = (GeneratorType)model.GetAs<GxModel>().Environment.Generator;
            return generator == GeneratorType.CSharpWeb || generator == GeneratorType.CSharpWin;
        }

        /// <summary>
        /// The out value comes from the setup-file check even when no KB is open. The return value
        /// is the model's integrated-security property, or false when there is no model.
        /// </summary>
        public bool IsGamEnabled(out bool isSetupAvailable)
        {
            isSetupAvailable = IsGamSetupAvailable();
            KBModel model = TargetModel;
            return model != null && model.Properties.GetPropertyValue<bool>(Properties.Model.EnableIntegratedSecurity);
        }

        /// <summary>
        /// serviceValid is false when the model's DBMS has no GAM platform programs installed.
        /// </summary>
        public bool IsGamAvailableForCurrentPlatform(out bool serviceValid)
        {
            // With no model the method returns false but leaves serviceValid true, so a caller can
            // tell "no KB open" apart from "programs missing".
            serviceValid = true;
            KBModel model = TargetModel;
            if (model == null)
                return false;

            string program = InteropServices.Services.GetPrgNameByDbms(model.GetAs<GxModel>().DataStore.Dbms, InteropServices.ProgramNames.ExportData);
            // Available means the DBMS maps to an export-data program name and that file exists
            // under the platforms directory; the return value then equals serviceValid.
            serviceValid = !String.IsNullOrEmpty(program) && File.Exists(Path.Combine(InteropServices.PLATFORMS_DIR, program));
            return serviceValid;
        }

        public bool IsGamSetupAvailable()
        {
            return File.Exists(InteropServices.GAM_SETUP_PATH);
        }

        public void StartGamInstallation()
        {
            StartGamInstallation(false, false);
        }

        /// <summary>
        /// When waitForExit is true the call blocks until the setup exits; the using block disposes
        /// the process handle in both cases.
        /// </summary>
        public void StartGamInstallation(bool waitForExit, bool reloadPlatforms)
        {
            using (Process setup = Process.Start(InteropServices.GAM_SETUP_PATH))
            {
                if (waitForExit && setup != null)
                    setup.WaitForExit();
            }
        }

        /// <summary>
        /// Fills the cache lazily. UpdateKbInfo stores the info before querying the version, so a
        /// failed version run still leaves a cached KBInfo with null GAM fields, and later calls
        /// return it without retrying.
        /// </summary>
        public KBInfo GetKBInfo()
        {
            if (_KBInfo == null)
                UpdateKbInfo();
            return _KBInfo;
        }

        /// <summary>
        /// Reads the target model and asks the GAM version program for the repository's metadata.
        /// </summary>
        public UtilityProcResult UpdateKbInfo()
        {
            KBModel model = TargetModel;
            if (model == null)
                return UtilityProcResult.Error;

            GxModel gxModel = model.GetAs<GxModel>();
            GxDataStore dataStore = gxModel.DataStore;
            GeneratorType generator = (GeneratorType)gxModel.Environment.Generator;
            // Web generators keep binaries under a web folder, so CSharpWeb ends in <KB
            // location>/<TargetPath>/web/bin, while CSharpWin ends in <KB
            // location>/<TargetPath>/bin.
            string targetDir = Path.Combine(model.KB.Location, model.TargetPath);
            if (generator == GeneratorType.CSharpWeb || generator == GeneratorType.JavaWeb)
                targetDir = Path.Combine(targetDir, "web");

            KBInfo info = new KBInfo();
            info.Name = model.KB.Name;
            info.Dbms = dataStore.Dbms;
            info.DbmsVersion = dataStore.Properties.GetPropertyValue<string>("DBMS_VERSION");
            info.Language = gxModel.Environment.Generator;
            info.ModelBinDir = Path.Combine(targetDir, "bin");
            // The model's single data store becomes the only connection handed to every GAM
            // program run.
            info.DBConnections.Add(new DBConnectionConfig()
            {
                Name = dataStore.Description,
                DbmsType = dataStore.Dbms,
                DbmsVersion = info.DbmsVersion,
                ServerHost = dataStore.Properties.GetPropertyValue<string>("CS_SERVER"),
                ServerPort = dataStore.Properties.GetPropertyValue<string>("DBMS_PORT"),
                DBName = dataStore.Properties.GetPropertyValue<string>("CS_DBNAME"),
                UserId = dataStore.Properties.GetPropertyValue<string>("USER_ID"),
                UserPassword = dataStore.Properties.GetPropertyValue<string>("USER_PASSWORD"),
            });
            // Must be cached before RunProgram below, because Execute reads _KBInfo and returns
            // false without it.
            _KBInfo = info;

            Dictionary<string, object> version;
            // The version program takes no arguments. A non-success result or no parsed output
            // gives Error, while the partial info stays cached.
            if (RunProgram(InteropServices.ProgramNames.GetGamVersion, new string[0], out version).Result != ExternalProcResult.OperationResult.Success || version == null)
                return UtilityProcResult.Error;

            info.GamVersion = ValueOf(version, "GamVersion");
            info.RepositoryID = ValueOf(version, "RepositoryID");
            info.GamAdminName = ValueOf(version, "GamAdminName");
            return UtilityProcResult.Success;
        }

        public ExternalProcResult ValidateAdministratorCredentials(string adminName, string adminPass)
        {
            Dictionary<string, object> output;
            return RunProgram(InteropServices.ProgramNames.ConnectAsAdministrator, new string[] { Encode(adminName), Encode(adminPass) }, out output);
        }

        /// <summary>
        /// Returns an empty list on any failure, with the reason carried in result. Each element of
        /// the Applications array must be a JSON object and is read by its Guid, Name, Description
        /// and Version fields.
        /// </summary>
        public List<Application> LoadRepositoryApplications(string adminName, string adminPass, string repositoryId, out ExternalProcResult result)
        {
            List<Application> applications = new List<Application>();
            Dictionary<string, object> output;
            result = RunProgram(InteropServices.ProgramNames.GetAppByRepo, new string[] { Encode(adminName), Encode(adminPass), repositoryId }, out output);
            if (result.Result == ExternalProcResult.OperationResult.Success && output != null && output.ContainsKey("Applications"))
            {
                foreach (object item in (System.Collections.ArrayList)output["Applications"])
                {
                    Dictionary<string, object> app = (Dictionary<string, object>)item;
                    applications.Add(new Application(ValueOf(app, "Guid"), ValueOf(app, "Name"), ValueOf(app, "Description"), ValueOf(app, "Version")));
                }
            }
            return applications;
        }

        public WWConnectionFileOutput GetRepositoriesConnections(string adminName, string adminPass)
        {
            return UpdateConnectionGamFile(adminName, adminPass, new List<WWConnectionFileInput.Filter>());
        }

        /// <summary>
        /// Runs the connection-file program: with no filters it lists the repositories' connections,
        /// with filters it writes the connection file of the chosen ones.
        /// </summary>
        public WWConnectionFileOutput UpdateConnectionGamFile(string adminName, string adminPass, List<WWConnectionFileInput.Filter> filters)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The filters travel as one argument: the JSON is wrapped in double quotes with its
            // inner quotes backslash-escaped, so {"Filters":[]} becomes "{\"Filters\":[]}".
            string input = serializer.Serialize(new WWConnectionFileInput() { Filters = filters });
            StringBuilder lines = new StringBuilder();
            Execute(InteropServices.ProgramNames.WWConnectionFile, new string[] { Encode(adminName), Encode(adminPass), "\"" + input.Replace("\"", "\\\"") + "\"" }, lines);
            string text = lines.ToString().Trim();
            // Unlike RunProgram, this path fails by throwing, with the program name as the
            // message, whenever nothing was printed, including when Execute returned false without
            // running.
            if (text.Length == 0)
                throw new InvalidOperationException(InteropServices.ProgramNames.WWConnectionFile.GetStringValue());
            return serializer.Deserialize<WWConnectionFileOutput>(text);
        }

        /// <summary>
        /// Removes spaces from a value: existing %20 is doubled first, then spaces become %20. So
        /// "a b" gives "a%20b", "a%20b" gives "a%20%20b", and null gives an empty string.
        /// </summary>
        private static string Encode(string value)
        {
            return (value ?? String.Empty).Replace("%20", "%20%20").Replace(" ", "%20");
        }

        /// <summary>
        /// A missing key and a null value both give null; any other value, numbers included, goes
        /// through ToString.
        /// </summary>
        private static string ValueOf(Dictionary<string, object> values, string name)
        {
            object value;
            return values.TryGetValue(name, out value) && value != null ? value.ToString() : null;
        }

        /// <summary>
        /// Runs a GAM program and reads its printed JSON: "Result" ("Success" or not), "Errors"
        /// (Code, Message) and the program's own fields, handed back in output.
        /// </summary>
        private ExternalProcResult RunProgram(InteropServices.ProgramNames program, string[] args, out Dictionary<string, object> output)
        {
            output = null;
            ExternalProcResult result = new ExternalProcResult();
            StringBuilder lines = new StringBuilder();
            // A false return from Execute (no cached info, unknown platform or a failed run)
            // becomes one error with code "0" naming the program.
            if (!Execute(program, args, lines))
            {
                result.Errors.Add(new ExternalProcResult.Error() { Code = "0", Message = program.GetStringValue() });
                return result;
            }

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                output = serializer.Deserialize<Dictionary<string, object>>(lines.ToString());
            }
            catch (ArgumentException)
            {
                // Printed text that is not valid JSON becomes one error with code "0" carrying the
                // raw text.
                result.Errors.Add(new ExternalProcResult.Error() { Code = "0", Message = lines.ToString() });
                return result;
            }
            if (output == null)
                return result;

            // Success is set only when the Result field's text equals the enum name "Success"; any
            // listed Errors are collected either way.
            if (ValueOf(output, "Result") == ExternalProcResult.OperationResult.Success.ToString())
                result.Result = ExternalProcResult.OperationResult.Success;
            if (output.ContainsKey("Errors") && output["Errors"] is System.Collections.ArrayList)
            {
                foreach (object item in (System.Collections.ArrayList)output["Errors"])
                {
                    Dictionary<string, object> error = (Dictionary<string, object>)item;
                    result.Errors.Add(new ExternalProcResult.Error() { Code = ValueOf(error, "Code"), Message = ValueOf(error, "Message") });
                }
            }
            return result;
        }

        private bool Execute(InteropServices.ProgramNames program, string[] args, StringBuilder lines)
        {
            // Without the info cached by UpdateKbInfo there is no bin directory or connection to
            // run against.
            KBInfo info = _KBInfo;
            if (info == null)
                return false;

            // The platform folder is chosen from the DBMS code; an unknown DBMS returns false
            // before anything runs.
            Platform platform = InteropServices.Services.GetPlatform(DbmsTypes.GetByCode(info.Dbms));
            if (platform == null)
                return false;

            ExecHelper helper = new ExecHelper();
            // Every line the program writes to standard output is appended, building the text that
            // RunProgram and UpdateConnectionGamFile parse.
            helper.StandardOutput += (sender, e) => lines.AppendLine(e.Data);
            // Runs the named program from the platform folder against the model bin directory and
            // the data-store connection. It passes whether the model is not C#, and the args
            // joined by single spaces.
            return helper.ExecuteGamNetUtilityProc(Path.Combine(InteropServices.PLATFORMS_DIR, platform.Directory), info.ModelBinDir, info.DBConnections,
                                                   !IsCSharpModel(), InteropServices.TEMPLATE_CONFIG_FILE_NAME, program.GetStringValue(), String.Join(" ", args));
        }
    }
}
