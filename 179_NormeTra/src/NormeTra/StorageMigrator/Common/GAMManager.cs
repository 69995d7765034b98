/*
 * Exports and imports GAM data for one knowledge base alias by running external executables found
 * in the entry assembly's directory. Each executable gets a data folder, the alias and a config
 * path one level above that directory. Both public operations first read the secure setting from
 * the web.config one level up. When that setting is absent or false they return false and do
 * nothing; a missing web.config throws. Export recreates a jsons folder, runs the exporter into it
 * and zips the JSON output. Import unpacks a zip into a GAM folder beside it and runs the importer
 * on that folder. Process output lines stream into the shared OutputWriter as they arrive.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Jalnora.Common.Helpers.Diagnostics;
using Jalnora.Common.Helpers.IO.SiteDistribution;
using Jalnora.Common.Helpers.Zip;
using Jalnora.Common.Tracing;
using UtilityHelper.Common;


namespace NormeTra.StorageMigrator.Common
{
    internal class GAMManager
    {
        const string EXPORT_FILE = "prirorio_exportgamdata.exe";
        const string IMPORT_FILE = "brivotor.exe";
        /// <summary>
        /// Name of the folder under the running directory that export deletes and recreates on
        /// every call.
        /// </summary>
        const string TARGET = "jsons";

        OutputWriter m_writer;
        string m_kbAlias;
        static string m_runningDir;

        /// <summary>
        /// Built when each instance is created. Path.Combine keeps the ..\ segment, so a running
        /// directory D gives D\..\gam.client.exe.config, which is the config in D's parent folder.
        /// </summary>
        readonly string GAM_CONFIG_PATH = Path.Combine(RunningDir, @"..\gam.client.exe.config");

        public GAMManager(OutputWriter writer, string kbName)
        {
            m_writer = writer;
            m_kbAlias = kbName;
        }

        /// <summary>
        /// Returns false without opening a section when the server is not secure. Otherwise it
        /// returns true only when the exporter exits with code 0 and a non-empty zip exists.
        /// zipFile stays empty on the early return and holds the zip path on every later return,
        /// even a failed one.
        /// </summary>
        public bool ExportData(out string zipFile)
        {
            zipFile = string.Empty;
            if (!IsServerSecure())
                return false;
            m_writer.StartSection("Exporting GAM data");
            bool success = false;
            try
            {
                string location = Path.Combine(RunningDir, TARGET);
                // Deleting recursively and then recreating leaves the folder empty, so the zip
                // holds only what this run exports.
                if (Directory.Exists(location))
                    Directory.Delete(location, true);
                Directory.CreateDirectory(location);
                TraceManager.Debug(string.Format("Target dir created at '{0}'", location));

                // The C# literal \\config: becomes \config: on the command line. For alias kb1 the
                // arguments read "<location>" 2 "kb1" \config:"<config path>".
                string arguments = string.Format("\"{0}\" 2 \"{1}\" \\config:\"{2}\"", location, m_kbAlias, GAM_CONFIG_PATH);
                success = RunProcess(Path.Combine(RunningDir, EXPORT_FILE), arguments);

                // The zip is written inside the folder it zips. Removing any file of that name
                // first keeps the size check below tied to the zip written here.
                zipFile = Path.Combine(location, m_kbAlias + ".gam.zip");
                if (File.Exists(zipFile))
                    File.Delete(zipFile);
                TraceManager.Debug(string.Format("GAM export file will be created at '{0}'", zipFile));

                // Zipping runs even if the exporter failed; the &= below keeps that failure in
                // success.
                Zipper.ZipDirectory(location, @"+\.json$", zipFile);
                FileInfo fi = new FileInfo(zipFile);
                // The && short-circuits, so Length, which throws for a missing file, is read only
                // once the zip exists.
                success &= File.Exists(zipFile) && fi.Length > 0;
                return success;
            }
            catch (Exception)
            {
                // Clearing success before rethrowing makes the finally block close the section as
                // failed.
                success = false;
                throw;
            }
            finally
            {
                m_writer.EndSection("Exporting GAM data", success);
            }
        }

        /// <summary>
        /// Returns the parsed value of the first add element, at any depth, whose key attribute is
        /// secure. A missing file throws FileNotFoundException and a missing key gives false. A
        /// value that bool.Parse rejects (anything but true or false, ignoring case and surrounding
        /// spaces) throws FormatException.
        /// </summary>
        private bool IsServerSecure()
        {
            string webConfigPath = Path.Combine(RunningDir, @"..\web.config");
            if (!File.Exists(webConfigPath))
            {
                throw new FileNotFoundException("Could not find web.config file", webConfigPath);
            }
            XDocument doc;
            // DTDs are prohibited and no resolver is set, so a DOCTYPE makes loading throw and no
            // external resources are fetched.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader xmlReader = XmlReader.Create(webConfigPath, settings))
            {
                doc = XDocument.Load(xmlReader);
            }
            if (doc == null)
                return false;
            XElement secureKey = doc.Root.Descendants("add")
                                .Where(n => n.Attribute("key") != null && n.Attribute("key").Value == "secure")
                                .FirstOrDefault();
            if (secureKey == null)
                return false;

            string sSecureValue = secureKey.Attribute("value").Value;
            bool isSecure = bool.Parse(sSecureValue);
            // Only an explicit false is reported to the user; an absent key returns false without
            // a message.
            if (!isSecure)
                m_writer.AddWarningLine("GXserver is not secure. Ignoring GAM data");
            return isSecure;
        }

        /// <summary>
        /// Returns false when the server is not secure; otherwise the importer's exit code decides,
        /// with 0 meaning true. Unlike export, it opens no output section.
        /// </summary>
        public bool ImportData(string zipFile)
        {
            if (!IsServerSecure())
                return false;
            bool success = false;
            FileInfo zipInfo = new FileInfo(zipFile);
            // For a zip in folder Z the data goes to Z\GAM, which is created when absent.
            string location = Path.Combine(zipInfo.DirectoryName, "GAM");
            DirectoryInfo di = new DirectoryInfo(location);
            if (!Directory.Exists(location))
            {
                di = Directory.CreateDirectory(location);
            }
            // Only top-level files are removed before extraction; subfolders and their contents
            // stay.
            di.GetFiles().ToList().ForEach(fi =>
            {
                fi.Delete();
            });
            Zipper.ExtractZip(zipFile, location);
            // Unlike the export arguments, no number precedes the alias here.
            string arguments = string.Format("\"{0}\" \"{1}\" \\config:\"{2}\"", di.FullName, m_kbAlias, GAM_CONFIG_PATH);
            success = RunProcess(Path.Combine(RunningDir, IMPORT_FILE), arguments);
            return success;
        }

        /// <summary>
        /// Runs the executable without a window and with redirected streams, then blocks until it
        /// exits. It returns true only for exit code 0. Output lines reach the writer through the
        /// two handlers below.
        /// </summary>
        private bool RunProcess(string processFileName, string arguments)
        {
            TraceManager.Debug(string.Format("Running process '{0}' with arguments '{1}'", processFileName, arguments));
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = processFileName;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardInput = true;
            process.OutputDataReceived += DataReceived;
            process.ErrorDataReceived += DataErrorReceived;
            // BeginOutputReadLine and BeginErrorReadLine may only be called after Start. Reading
            // both streams asynchronously keeps a full pipe from stalling the child process.
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            bool success = false;
            // The parameterless WaitForExit also waits for the redirected streams to reach end of
            // file, so all lines have been handled before the exit code is read.
            process.WaitForExit();
            success = true;
            success = success && (process.ExitCode == 0);
            process.Close();
            TraceManager.Debug(string.Format("Process '{0}' successfully ended:{1}", processFileName, success));
            return success;
        }

        void DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            // Data is null on the event raised when the stream closes, so that final event writes
            // nothing; the error handler below does the same.
            if (e.Data != null)
                m_writer.AddLine(e.Data);
        }

        void DataErrorReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            if (e.Data != null)
                m_writer.AddErrorLine(e.Data);
        }

        /// <summary>
        /// Computed once from the entry assembly's location and cached in a static field shared by
        /// all instances; every other path in this class is resolved against it.
        /// </summary>
        private static string RunningDir
        {
            get
            {
                if (string.IsNullOrEmpty(m_runningDir))
                {
                    FileInfo fi = new FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
                    m_runningDir = fi.DirectoryName;
                }
                return m_runningDir;
            }
        }
    }
}
