/*
 * Produces the command templates, token values and build steps used to make, run, reorganize and
 * deploy Java output for a model. GetTokens builds a dictionary of placeholder values from model
 * paths, environment properties and the program name. GetEntry returns templates whose %Name%
 * placeholders are keys of that dictionary. PreCompileList can run a batch file that creates a
 * Tomcat or cloud web application, then writes a call tree of the objects being compiled. For
 * cloud use, BuildTransferTARFile zips changed files and DeployCloudApp hands the web application
 * root to the base deployment overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Services;
using System.IO;
using System.Collections.Specialized;
using CaldaTro.Common.Resources;
using System.Diagnostics;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Run;
using CaldaTro.Common.Commands;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunJava : RunBaseCloud
    {
        public RunJava(GxEnvironment environment)
            : base(environment)
        {
        }
        public override string ReorgPgmName(KBModel model)
        {
            return "Reorganization";
        }

        /// <summary>
        /// Returns a template for the requested entry kind with its placeholders still unresolved.
        /// A Guid.Empty program type marks the developer menu.
        /// </summary>
        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, RunBase.EntryName entryName)
        {
            bool isWebMenu = pgmType.Equals(Guid.Empty);
            string error = string.Empty;
            switch (entryName)
            {
                case RunBase.EntryName.MAK:
                    return "CPInEnv:callmake.bat \"%Make%\" \"%Compiler%\" %GxObjName% %PackAsDir% options: %CompOpt%";
                case RunBase.EntryName.CMD:
                    if (isReorg)
                    {
                        if (createDataBase)
                        {
                            // Asking for the create-database command also deploys the cloud
                            // database. A failure there is only logged, and the create command is
                            // still returned.
                            if (DeployToCloudEnabled())
                            {
                                if (!DeployCloudDB(model, ref error))
                                    CommonServices.Output.AddErrorLine(String.Format("\nCould not deploy to cloud Database \nError:{0}\n\n", error));
                            }
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjName% %CrtOpt%";
                        }
                        else
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjName% %ReoOpt%";
                    }
                    else
                    {
                        // The order of the checks matters. Command-line programs run through the
                        // interpreter first. SD objects get a bare WEB: entry. The empty type maps
                        // to the developer menu XML, and every other program maps to a servlet URL
                        // under WebRoot.
                        if (IsCommandLine(pgmType, mainType))
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjNameModule%%Parameters%";
                        else if (pgmType.IsSDObject())
                            return "WEB:";
                        else if (isWebMenu)
                        {
                            string webRoot = "%WebRoot%";
                            string webImgDir = "%WEB_IMAGE_DIR%";
                            ReplaceTokensInStr(tokens, ref webRoot);
                            ReplaceTokensInStr(tokens, ref webImgDir);
                            // Both placeholders are resolved before the servlet segment is swapped
                            // for the image directory. For example, WebRoot /app/servlet/ with
                            // WEB_IMAGE_DIR /static gives /app/static/DeveloperMenu.xml.
                            webImgDir = webRoot.Replace("/servlet", webImgDir);
                            return "WEB:" + webImgDir + "DeveloperMenu.xml";
                        }
                        else
                            return "WEB:%WebRoot%%Package%%GxObjNameModule%";
                    }
                case RunBase.EntryName.SOURCE:
                    return "%ModelPath%\\%GxObjName%.mak";
                case RunBase.EntryName.WRAPPER:
                    return "%ModelPath%\\%PackAsDir%%GxObjName%.class";
                // ODBCERR gets null rather than an empty string, and any other unlisted kind gets
                // "".
                case RunBase.EntryName.ODBCERR:
                    return null;
                default:
                    return "";
            }
        }

        public override bool DeployCloudApp(KBModel model)
        {
            // Removing WEB-INF\classes from the servlet directory leaves the web application root,
            // so ...\webapps\App\WEB-INF\classes becomes ...\webapps\App\. A failed deployment is
            // logged and its false result is passed back.
            string deployPath = m_CurrentEnvironment.Properties.GetPropertyValue<DirectoryType>("SERVLET_DIR").Location;
            string error = String.Empty;

            bool result = DeployCloudApp(model, "deployappjava", deployPath.Replace("WEB-INF\\classes", ""), TRANSFER_FILE, null, ref error);
            if (!result)
                CommonServices.Output.AddErrorLine(String.Format("\nCould not deploy Application to cloud \nError:{0}\n\n", error));
            return result;
        }

        protected override void CopyAllMainsApk(KBModel model, string path)
        {
            base.CopyAllMainsApk(model, path);
            // After the base copy, the .apk of each main SD object under the model's web folder is
            // copied into path. The copy happens only when the destination is missing or older
            // than the source, and a missing source is skipped.
            foreach (KBObject obj in model.Objects.GetByPropertyValue("IsMain", true))
            {
                if (obj.Type.IsSDObject())
                {
                    string webPath = Path.Combine(model.KB.Location, model.TargetPath);
                    string srcFile = Path.Combine(webPath, "web\\" + obj.Name + ".apk");
                    string dstFile = Path.Combine(path, obj.Name + ".apk");
                    if (File.Exists(srcFile))
                    {
                        if (!File.Exists(dstFile) || File.GetLastWriteTime(srcFile) > File.GetLastWriteTime(dstFile))
                            File.Copy(srcFile, dstFile, true);
                    }
                }
            }
        }

        /// <summary>
        /// Collects tokens that depend on the model and environment but not on the program. The
        /// later lookups of Package, ServletDirectory and LogJdbcActivity show that an entry
        /// written Key/Property is stored under Key.
        /// </summary>
        private IDictionary<string, string> GetModelTokens(KBModel model)
        {
            IDictionary<string, string> tokens = new Dictionary<string, string>();
            GxModel activeModel = model.GetAs<GxModel>();
            tokens["ModelPath"] = activeModel.WebTargetFullPath;
            AddTokensFromProperties(tokens, "Compiler/CompilerJava", "Viewer", "Interpret/InterpreterPath", // MAIN TOOLS
              "Make", "Package/PACKAGE", "WebRoot", "WEB_IMAGE_DIR",  // Java Make Files
              "CompOpt/CompilerOptions", "IntOpt/InterpreterOptions", "ReoOpt/ReorganizationOptions",    // Compile and run
              "CrtOpt/CreateDataBaseOptions", "MakeOpt/MakeOptions", "Classpath", "ServletDirectory/SERVLET_DIR", //Reorg & Make
              "LogJdbcActivity/JDBCLogEnabled");
            // A non-empty package gets a trailing dot, so %Package%%GxObjName% joins cleanly, and
            // PackAsDir turns it into a folder path. For example, my.app becomes my.app. and then
            // my\app\, while an empty package stays empty in both tokens.
            if (!tokens["Package"].Equals(""))
                tokens["Package"] = tokens["Package"] + ".";
            tokens["PackAsDir"] = tokens["Package"].Replace('.', '\\');

            return tokens;
        }

        public override IDictionary<String, String> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
        {
            IDictionary<string, string> tokens = GetModelTokens(model);
            string file = GetPgmFileName(m_CurrentEnvironment, pgmType, pgmName, isMain);
            // Only the exact reorganization name keeps its case and gets no GxObjNameModule, a
            // token the reorganization templates do not use. Other names are lowercased and have
            // their backslashes turned into dots, so Sub\Proc gives sub\proc and sub.proc.
            if (file.Equals(ReorgPgmName(model)))  // Reorganization or others tasks
                tokens["GxObjName"] = file;
            else
            {
                tokens["GxObjName"] = file.ToLower();
                tokens["GxObjNameModule"] = file.ToLower().Replace('\\', '.');
            }
            // Parameters carries its own leading space so that templates can append it directly.
            // Null or empty parameters add nothing.
            if (String.IsNullOrEmpty(execParams))
                tokens["Parameters"] = "";
            else
                tokens["Parameters"] = " " + execParams;
            return tokens;
        }

        /// <summary>
        /// Web application setup runs only when a Tomcat path is known or cloud deployment is on.
        /// The call tree file is written in every case.
        /// </summary>
        public override bool PreCompileList(KBModel model, IList<CompileItemInfo> compileItemsInfo)
        {
            IDictionary<string, string> tokens = GetModelTokens(model);
            string tomcatPath = JavaCompilerDefaultResolver.TomcatPath;
            string tomcatVersion = JavaCompilerDefaultResolver.TomcatVersion;
            GxModel activeModel = model.GetAs<GxModel>();
            bool isSDModel = GetSDGen(model) != null;

            if (tomcatPath != null || DeployToCloudEnabled())
            {
                string currentDir = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(tokens["ModelPath"]);
                string appName = model.KB.Name;
                // Without a Tomcat path, only the cloud case gets here, so the fixed name webapp
                // under the model path and version 6.0 are used. Otherwise the name is the KB name
                // plus the model name on trunk, or plus the environment and model names elsewhere.
                // For example, KB Sales Kb with model Java on trunk gives Sales KbJava, which is
                // passed as SalesKbJava.
                if (tomcatPath == null)
                {
                    appName = "webapp";
                    tomcatPath = tokens["ModelPath"];
                    tomcatVersion = "6.0";
                }
                else if (model.Environment.IsTrunk)
                    appName += activeModel.Name;
                else
                    appName = appName + model.Environment.Name + activeModel.Name;
                // Only a property value of 0 turns JDBC logging off, and native SOAP support is on
                // only for the exact value Yes.
                string logJdbcActivity = "true";
                if (tokens["LogJdbcActivity"].Equals("0"))
                    logJdbcActivity = "false";
                string nativeSoapSupport = "false";
                if (m_CurrentEnvironment.Properties.GetPropertyValue<string>("NATIVE_SOAP_SUPPORT") == "Yes")
                    nativeSoapSupport = "true";
                string printLayoutPath = m_CurrentEnvironment.Properties.GetPropertyValue<string>("PRINT_LAYOUT_METADATA_DIR");

                // The batch file runs when the servlet directory already equals this app's
                // WEB-INF\classes under Tomcat's webapps, compared as plain strings with spaces
                // stripped from the name. It also runs whenever cloud deployment is on.
                if (tokens["ServletDirectory"].Equals(Path.Combine(tomcatPath, "webapps\\" + appName.Replace(" ", "") + "\\WEB-INF\\classes"))
                    || DeployToCloudEnabled())
                {
                    // The child process inherits the model path as its working directory.
                    // WaitForExit blocks until the batch file finishes, and its exit code is not
                    // examined.
                    using (Process process = new Process())
                    {
                        //createwebapplication.bat "%TOMCAT_PATH%" "%appname%" "%TomcatVersion%" "%log_jdbc_activity%" "%native_soap_support%" "%is-SD-Model%" "%PLAY_PATH%"
                        process.StartInfo.FileName = "createwebapplication.bat";
                        process.StartInfo.Arguments = String.Format("\"{0}\" {1} \"{2}\" \"{3}\" \"{4}\" {5} \"{6}\"",
                            tomcatPath,
                            appName.Replace(" ", ""),
                            tomcatVersion,
                            logJdbcActivity,
                            nativeSoapSupport,
                            isSDModel ? "true" : "false",
                            printLayoutPath);
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.RedirectStandardOutput = false;
                        process.StartInfo.RedirectStandardError = false;
                        process.StartInfo.RedirectStandardInput = false;
                        process.Start();
                        process.WaitForExit();
                        process.Close();
                    }
                }
                Directory.SetCurrentDirectory(currentDir);
            }

            // Items with a null key, or with a key that no longer resolves to an object, are
            // dropped. The rest become qualified names for the call tree.
            var l =
                from compileItem in compileItemsInfo
                where compileItem.Key != null
                let c = new { compileItem = compileItem, obj = model.Objects.Get(compileItem.Key) }
                where c.obj != null
                select c.obj.GetSignificantQualifiedNameString();

            CreateCallTreeFile(tokens["ModelPath"], l.ToArray());

            return true;
        }

        /// <summary>
        /// If the archive already exists, files whose write and creation times are both no later
        /// than the archive's are left out. Because File.Create then overwrites the archive, the
        /// new one holds only files changed since the previous build.
        /// </summary>
        protected override void BuildTransferTARFile(KBModel model, string path, string zipFile)
        {
            string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
            var collection = new StringCollection();

            collection.AddRange(files);

            string currentDir = Directory.GetCurrentDirectory();
            // The working directory is moved to the web target path while the archive is written
            // and is set back after the zip stream closes.
            Directory.SetCurrentDirectory(model.GetAs<GxModel>().WebTargetFullPath);

            if (File.Exists(zipFile))
            {
                DateTime dateToCheck = File.GetLastWriteTime(zipFile);
                foreach (string file in files)
                {
                    FileInfo fi = new FileInfo(file);
                    if (fi.LastWriteTime <=dateToCheck &&
                        fi.CreationTime <= dateToCheck)
                        collection.Remove(file);
                }
            }

            CommonServices.Output.AddLine(String.Format("Building file {0}...", zipFile));
            using (FileStream fileStream = File.Create(zipFile))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fileStream))
                {
                    foreach (string file in collection)
                    {
                        // Entry names are relative to path. For example, path C:\out and file
                        // C:\out\web\a.js give /web/a.js, keeping the leading separator.
                        FileInfo info = new FileInfo(file);
                        // entry names use '/' as the separator
                        string entryName = info.FullName.Replace(path,"").Replace("\\","/");
                        ZipEntry entry = new ZipEntry(entryName);
                        entry.DateTime = info.LastWriteTime;
                        entry.Size = info.Length;
                        zipStream.PutNextEntry(entry);
                        byte[] buffer = new byte[4096];
                        using (FileStream input = File.OpenRead(file))
                            StreamUtils.Copy(input, zipStream, buffer);
                        zipStream.CloseEntry();
                    }
                    // With IsStreamOwner set, closing the zip stream finishes the archive and also
                    // closes the underlying file stream.
                    zipStream.IsStreamOwner = true;
                    zipStream.Close();
                    Directory.SetCurrentDirectory(currentDir);
                }
            }
        }
    }
}
