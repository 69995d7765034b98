/*
 * Reads a package compatibility number from a source file by running findstr.exe from the system
 * folder, searching for the PackageCompatibility assembly attribute line. Each output line findstr
 * prints is collected into a buffer, and after a successful run the first digit sequence in that
 * buffer becomes the Version output. A missing file, no matching line, or an unparsable number all
 * leave Version at 0 with a warning, and the task still succeeds.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;

using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class PackageVersion : ToolTask
	{
        /// <summary>
        /// Matches every run of digits, so any number anywhere on the attribute line counts as a
        /// match.
        /// </summary>
        static readonly Regex _numberRegex = new Regex(@"\d+" , RegexOptions.Compiled);

        /// <summary>
        /// Collects each stdout line from findstr for ParseOutput to scan.
        /// </summary>
        StringBuilder _outputBuffer;

        string _filePathname;
        int version;

        public PackageVersion()
        {
            _outputBuffer = new StringBuilder();   
        }

        public override bool Execute()
        {
            // A missing file counts as success with Version 0, so the build goes on and only logs
            // a warning.
            if (!File.Exists(this.FilePathname))
            {
                this.version = 0;
                Log.LogWarning(Messages.CouldNotFind, FilePathname);
                return true;
            }
            else
            {
                // ParseOutput runs only after base.Execute reports success, including the no-match
                // exit that HandleTaskExecutionErrors accepts.
                bool result = base.Execute();
                if (result)
                {
                    ParseOutput();
                }
                return result;
            }
        }
        #region Overrides
        protected override string ToolName
        {
            get
            {
                return "findstr.exe";
            }
        }

        protected override string GenerateFullPathToTool()
        {
            // Setting ToolPath to the system folder makes the task use the findstr.exe found
            // there.
            ToolPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            return Path.Combine(ToolPath, ToolName);
        }

        protected override string GenerateCommandLineCommands()
        {
            DirectoryInfo dInfo = new DirectoryInfo(_filePathname);
            // /R treats the /C: string as a regular expression, so the brackets are escaped to
            // match literally and (.*) accepts any arguments. DirectoryInfo is used here only to
            // turn the given path into an absolute one.
            return string.Format("/R /C:\"\\[assembly: PackageCompatibility(.*)\\]\" \"{0}\"", dInfo.FullName);
        }

        protected override void LogEventsFromTextOutput(string singleLine, Microsoft.Build.Framework.MessageImportance messageImportance)
        {
            base.LogEventsFromTextOutput(singleLine, messageImportance);
            // Lines are appended with no separator between them, and the regex later scans the
            // joined text.
            _outputBuffer.Append(singleLine);
        }
        protected override void LogToolCommand(string message)
        {
            // The tool command line is logged at Low importance, so it shows only in detailed
            // build logs.
            Log.LogCommandLine(Microsoft.Build.Framework.MessageImportance.Low, message);
        }

        protected override bool HandleTaskExecutionErrors()
        {
            // findstr exits with 1 when no line matches; that is handled as Version 0 with a warning.
            if (ExitCode == 1 && _outputBuffer.Length == 0)
            {
                return true;
            }
            return base.HandleTaskExecutionErrors();
        }
        #endregion

        void ParseOutput()
        {
            // Reset first, so every early return below leaves Version at 0.
            version = 0;
            
            string outputText = _outputBuffer.ToString();

            MatchCollection matches = _numberRegex.Matches(outputText);
            if (matches.Count == 0)
            {
                Log.LogWarning(Messages.NoAttributeFound);
                return;
            }
            else if (matches.Count>1)
            {
                //Esto nunca deber√≠a ocurrir, pero por las dudas.
                Log.LogWarning(Messages.MoreThanOneVersionNumber);
                foreach (Match match in matches)
                {
                    Log.LogMessage(match.Value );
                }
            }

            int parsedValue;
            // The first digit run wins; for "[assembly: PackageCompatibility(3)]" that is 3. A run
            // too large for int fails TryParse, which logs a warning and leaves 0.
            if (int.TryParse(matches[0].Value, out parsedValue))
            {
                version = parsedValue;
            }
            else
            {
                Log.LogWarning(Messages.ConversionError, matches[0].Value);
            }
        }

        /// <summary>
        /// Required by MSBuild; it is also read by GenerateCommandLineCommands to build the findstr
        /// arguments.
        /// </summary>
        [Required]
        public string FilePathname
        {
            get { return _filePathname; }
            set { _filePathname = value; }
        }

        /// <summary>
        /// Exposed as a task output, so the build can read the parsed number after Execute.
        /// </summary>
        [Output]
        public int Version
        {
            get { return version; }
            set { version = value; }
        }
    }
}
