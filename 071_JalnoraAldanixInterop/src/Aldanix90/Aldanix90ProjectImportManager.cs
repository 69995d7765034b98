/*
 * Converts an external project file by running a converter executable, then imports the result
 * into the given model. Import first checks that the file exists and runs the converter on it. It
 * then scans the converter's log, which sits beside the input, for error and warning lines. Only
 * when no error line appears does it import the sibling .xpz file and, if present, load a
 * _prop.xml file into the model's global workflow properties. Progress goes to the optional output
 * target inside a section that the finally block always closes, passing the final success flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Utils;

namespace Jalnora.Aldanix.Interop.Aldanix90
{
	public class Aldanix90ProjectImportManager: IImportManager<ImportOptions>
	{
        /// <summary>
        /// Matches "error:" anywhere in a line, ignoring case; the same pattern also strips that
        /// marker from the line before it is reported.
        /// </summary>
        static Regex s_ErrorRegex = new Regex("error:", RegexOptions.IgnoreCase);
        static Regex s_WarningRegex = new Regex("warning:", RegexOptions.IgnoreCase);
        public bool Import(string location, Jalnora.Architecture.Common.Objects.KBModel model, ImportOptions options, IOutputTargetPlus output)
        {
            // The converter folder is resolved relative to the application's startup path, so the
            // executable has to sit under Packages\Aldanix\Tools\AldanixPrjConverter there.
            string converterDir = System.IO.Path.Combine(PathHelper.StartupPath, @"Packages\Aldanix\Tools\AldanixPrjConverter");
            
            if (output != null)
                output.StartSection("Import ALDANIX project", Resources.Messages.Aldanix90ImportTitle);

            bool success = true;
            try
            {
                if (output != null)
                    output.AddLine(Resources.Messages.Aldanix90ConvertingProject);

                if(File.Exists(location))
                {
                    /// Convert the 9.0 project
                    ExecHelper exec = new ExecHelper();
                    // The location is wrapped in double quotes so that a path containing spaces
                    // reaches the converter as one argument.
                    if (exec.ExecuteCommand(new Dictionary<string, string>(), converterDir, "AldanixPrjConverter.exe", new string[] { @"""" + location + @"""" }))
                    {
                        /// Log the result
                        FileInfo fi = new FileInfo(location);
                        // Each derived file sits beside the input with its extension replaced:
                        // C:\kb\Sales.prj gives C:\kb\Sales_log.log here, then C:\kb\Sales.xpz and
                        // C:\kb\Sales_prop.xml below.
                        string logFile = fi.FullName.Substring(0, fi.FullName.LastIndexOf('.')) + "_log.log";
                        if (File.Exists(logFile))
                        {
                            string[] logLines = File.ReadAllLines(logFile);
                            foreach (string line in logLines)
                            {
                                // A line holding both markers is reported in both lists, and any
                                // error line stops the .xpz and properties import below.
                                if (s_ErrorRegex.IsMatch(line))
                                {
                                    success = false;
                                    if (output != null)
                                        output.AddErrorLine(s_ErrorRegex.Replace(line, string.Empty));
                                }
                                if (s_WarningRegex.IsMatch(line))
                                {
                                    if (output != null)
                                        output.AddWarningLine(s_WarningRegex.Replace(line, string.Empty));
                                }
                            }
                        }

                        if (success)
                        {
                            /// Import the converted project
                            string filePath = fi.FullName.Substring(0, fi.FullName.LastIndexOf('.')) + ".xpz";
                            // success now reflects the .xpz import result, yet the properties file
                            // below is still loaded when this import returns false.
                            success = BLServices.KnowledgeManager.ImportFile(filePath, model.GetDesignModel(), options);

                            /// Import the properties
                            string propFile = fi.FullName.Substring(0, fi.FullName.LastIndexOf('.')) + "_prop.xml";
                            if (File.Exists(propFile))
                            {
                                Jalnora.Aldanix.Common.Entities.GlobalWorkflowProperties globalProps = Jalnora.Aldanix.Common.Entities.GlobalWorkflowProperties.GetInstance(model.GetDesignModel());
                                string data = File.ReadAllText(propFile);
                                globalProps.DeserializeFromXml<KMString>(data);
                                globalProps.Dirty = true;
                                globalProps.Save();
                            }
                        }
                    }
                    else
                    {
                        success = false;
                        // Failures before a completed conversion are written to the shared
                        // CommonServices output, not the output parameter, so they appear even
                        // when output is null.
                        CommonServices.Output.AddErrorLine(Resources.Messages.Aldanix90ErrorConvertingProject);
                    }
                }
                else
                {
                    success = false;
                    CommonServices.Output.AddLine(Resources.Messages.Failed);
                    CommonServices.Output.AddErrorLine(string.Format(Resources.Messages.Aldanix90InvalidProjectPath, location));
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and reported, then rethrown, so the caller gets the
                // exception instead of a false return; the finally block still closes the section
                // with success false.
                success = false;
                ExceptionManager.LogException(ex);

                CommonServices.Output.AddLine(string.Empty);
                CommonServices.Output.AddErrorLine(Resources.Messages.Aldanix90ErrorImportingProject);
                CommonServices.Output.AddErrorLine(ex.Message);
                throw;
            }
            finally
            {
                if (output != null)
                    output.EndSection("Import ALDANIX project", Resources.Messages.Aldanix90ImportTitle, success);
            }

            // Reached only without an exception, and true only when the file existed, conversion
            // succeeded, the log held no error line and the .xpz import returned true.
            return success;
        }

        public void Cancel()
        {

        }
	}
}
