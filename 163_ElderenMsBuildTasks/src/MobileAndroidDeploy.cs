/*
 * MSBuild task that builds an Android project from a template folder and the knowledge base's
 * generated metadata, then optionally runs the template's release build script. Execute copies the
 * template into an AndroidApp folder under the target path and renames its namespace folders. It
 * then copies metadata files and images into the resource folders with lowercased names and
 * substitutes placeholders in three folders. Order matters: the package folder must be renamed
 * before placeholders are replaced under its new path. The script's output and errors are streamed
 * into the task output, and its exit code decides success.
 */
using System;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using System.Diagnostics;

namespace Elderen.MsBuild.Tasks
{
	public class MobileAndroidDeploy : JalnoraModelTask
    {
        [Required]
        public string AppName
        { get; set; }

        [Required]
        public string BaseUri
        { get; set; }

        private string m_namespace = String.Empty;
        /// <summary>
        /// Falls back to AppName when no namespace, or an empty one, was set.
        /// </summary>
        public string ApplicationNamespace
        {
            get
            {
                if (!String.IsNullOrEmpty(m_namespace))
                {
                    return m_namespace;
                }
                else
                {
                    return AppName;
                }
            }
            set
            {
                m_namespace = value;
            }
        }

        [Required]
        public string AndroidSDK
        { get; set; }

        [Required]
        public string FlexibleClientPath
        { get; set; }

        [Required]
        public bool CompileRelease
        { get; set; }

        [Required]
        public string PathToAppTemplate
        { get; set; }
        /// <summary>
        /// Recomputed from the model on every read by joining the knowledge base folder, the
        /// model's target path and web\gxmetadata.
        /// </summary>
        private string PathToMetadata
        {
            get
            {
                KBModel kb = GetModel();

                string pathWorkSpace = kb.KB.Location;

                string binpath = Path.Combine(pathWorkSpace, kb.TargetPath);
                string pathToMetadata = Path.Combine(binpath, @"web\gxmetadata");

                return pathToMetadata;
            }
        }
        private string PathToAppDeploy
        {
            get
            {
                // Points two levels above the metadata folder, at an AndroidApp folder directly
                // under the target path. For a target C:\KB\T the result is
                // C:\KB\T\web\gxmetadata\..\..\AndroidApp, which resolves to C:\KB\T\AndroidApp.
                return Path.Combine(this.PathToMetadata, @"..\..\AndroidApp");
            }
        }
        public override bool Execute()
        {
            bool success = false;
            try
            {
                OutputSubscribe();

                //Prepare Directory and Copy Files for Deploy
                CommonServices.Output.StartSection("Android Generation", "Android Generation");

                AndroidHelper.DirectoryCopy(this.PathToAppTemplate, this.PathToAppDeploy, true, false);
                AndroidHelper.DirectoryRename(this.PathToAppDeploy, "namespace", this.ApplicationNamespace, true);

                // Only the top-level metadata files go to res\raw, lowercased, and the next step
                // strips .json and dots from their names.
                AndroidHelper.DirectoryCopy(this.PathToMetadata, Path.Combine(this.PathToAppDeploy, @"res\raw"), false, true);
                AndroidHelper.RenameInFilesOfDirectoryJson(Path.Combine(this.PathToAppDeploy, @"res\raw"));

                // Images are copied without subfolders and with lowercased names into
                // res\drawable.
                AndroidHelper.DirectoryCopy(Path.Combine(this.PathToMetadata, "images"), Path.Combine(this.PathToAppDeploy, @"res\drawable"), false, true);

                //Replace Placeholder in Directory Files
                string[] oldValues = { "$appname$", "$namespace$", "$baseuri$", "$androidSDK$", "$flexibleClientPath$" };
                // Backslashes are doubled, so C:\sdk\android becomes C:\\sdk\\android. A null or
                // empty SDK path replaces $androidSDK$ with an empty string.
                string sdk = "";
                if (AndroidSDK != null && AndroidSDK.Length > 0)
                {
                    sdk = AndroidSDK.Replace(@"\", @"\\");
                }
                // The values line up by position with oldValues. The client path gets forward
                // slashes, so C:\fc\lib becomes C:/fc/lib.
                string[] newValues = { this.AppName,
                                       this.ApplicationNamespace,
                                       this.BaseUri,
                                       sdk,
                                       this.FlexibleClientPath.Replace('\\', '/')
                                     };
                // Replacement does not recurse, so the root, res\values and the renamed package
                // folder are each processed in turn.
                AndroidHelper.ReplaceInFilesOfDirectory(this.PathToAppDeploy, oldValues, newValues);
                AndroidHelper.ReplaceInFilesOfDirectory(Path.Combine(this.PathToAppDeploy, @"res\values"), oldValues, newValues);
                // Relies on DirectoryRename above having moved src\com\namespace to the
                // application namespace.
                string pathPackage = Path.Combine(Path.Combine(this.PathToAppDeploy, @"src\com"), ApplicationNamespace);
                AndroidHelper.ReplaceInFilesOfDirectory(pathPackage, oldValues, newValues);

                if (CompileRelease)
                {
                    // Compile
                    CommonServices.Output.AddText("Compiling Android Application...");
                    string pathBatCompile = Path.Combine(this.PathToAppDeploy, @"buildRelease.bat");
                    // A missing script is thrown and reported as a failure by the catch below.
                    if (!File.Exists(pathBatCompile))
                    {
                        throw new FileNotFoundException(String.Format("Could not find file '{0}'", pathBatCompile));
                    }

                    ProcessStartInfo psi = new ProcessStartInfo(pathBatCompile);
                    psi.WorkingDirectory = this.PathToAppDeploy;
                    psi.CreateNoWindow = true;
                    psi.UseShellExecute = false;
                    psi.RedirectStandardOutput = true;
                    psi.RedirectStandardError = true;
                    psi.Arguments = "";

                    Process pro = new Process();
                    pro.OutputDataReceived += new DataReceivedEventHandler(pro_OutputDataReceived);
                    pro.ErrorDataReceived += new DataReceivedEventHandler(pro_ErrorDataReceived);
                    pro.StartInfo = psi;

                    // Asynchronous reading starts only if the process actually started, and output
                    // and error lines are passed to the handlers below.
                    if (pro.Start())
                    {
                        pro.BeginErrorReadLine();
                        pro.BeginOutputReadLine();
                    }

                    // The parameterless WaitForExit also waits for the redirected streams to
                    // finish, so every line is logged before the exit code is read.
                    pro.WaitForExit();

                    // remove event delegates
                    pro.ErrorDataReceived -= new DataReceivedEventHandler(pro_ErrorDataReceived);
                    pro.OutputDataReceived -= new DataReceivedEventHandler(pro_OutputDataReceived);

                    // Exit code zero counts as success; any other code fails the task.
                    success = (pro.ExitCode == 0);
                    CommonServices.Output.AddLine(success ? "Success." : "Failed.");
                }
                else
                {
                    // Without a release build, a finished generation counts as success.
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // Both the exception and its stack trace are logged.
                CommonServices.Output.AddErrorLine(ex);
                CommonServices.Output.AddErrorLine(ex.StackTrace);
                success = false;
            }
            finally
            {
                CommonServices.Output.EndSection("Android Generation", success);
                OutputUnsubscribe();
            }
            return success;
        }

        /// <summary>
        /// A null Data marks the end of the error stream and is skipped.
        /// </summary>
        void pro_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                CommonServices.Output.AddErrorLine(e.Data);
            }
        }

        /// <summary>
        /// A null Data marks the end of the output stream and is skipped.
        /// </summary>
        void pro_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                CommonServices.Output.AddLine(e.Data);
            }
        }
    }
}
