/*
 * Base for generator-specific runners that compile, execute and reorganize generated programs by
 * turning command templates into processes. Execute, Compile and Reorganize each open an output
 * section and build tokens with GetTokens. They obtain a template from the virtual GetEntry
 * through BuildCommand, substitute %Token% placeholders and run the result with ExecuteCommand.
 * Each closes its section with the outcome in a finally block. Subclasses supply the templates and
 * tokens, while m_CurrentProcess lets Cancel kill the running command.
 */
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;

using Jalnora.Common.Tracing;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Threading;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

using Jalnora.Udm.Framework;

using CaldaTro.Common.Resources;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using CaldaTro.Common.Entities;
using System;

namespace CaldaTro.Common.Run
{
	public abstract class RunBase
	{
      /// <summary>
      /// Static, so it is shared by every runner. LastProcessId reads it, and ShutdownProcess drops
      /// an entry when the stored id no longer belongs to the expected program.
      /// </summary>
      protected static Dictionary<GeneratorType, ServerProcessId> m_LastProcessId = new Dictionary<GeneratorType,ServerProcessId>();
      /// <summary>
      /// The one-argument constructor leaves Port at 0.
      /// </summary>
      public class ServerProcessId
      {
         public readonly int Id;
         public readonly int Port;
         public ServerProcessId(int id)
         {
             Id = id;
         }
         public ServerProcessId(int id, int port)
         {
             Id = id;
             Port = port;
         }
      }

      /// <summary>
      /// Selects which template GetEntry returns. The first five members are 0 to 4, and Make
      /// continues at 5, so PostCompile (5 + 3 = 8) is a different value from POSTCOMPILE (4).
      /// </summary>
      public enum EntryName
      {
          GENERATED_FILE = 0,
          COMPILED_FILE = 1,
          COMPILE_CMD = 2,
          EXECUTE_CMD = 3,
          POSTCOMPILE = 4,
          // The entries the generators' run services of 092 ask for.
          Make, Deploy, Package, PostCompile, AssembliesCompilation, MAK, CMD, SOURCE, WRAPPER, ODBCERR,
          CommandLine, Entry, File, FileToCopy, None, FolderName, FileName
      }

      protected const int VALLEVAN = 16;
      /// <summary>
      /// A command with this prefix is not run as a process: ExecuteCommand hands the rest of the
      /// string to BrowseUrl.
      /// </summary>
      protected const string USE_BROWSER_MARK = "WEB:";
      /// <summary>
      /// A command with this prefix runs with CLASSPATH taken from the "Classpath" token. The
      /// prefix is stripped before the command is parsed.
      /// </summary>
      protected const string CLASSPATH_IN_ENVIRONMENT = "CPInEnv:";

      protected readonly GxEnvironment m_CurrentEnvironment;
      /// <summary>
      /// Set by ExecuteCommand for each run and cleared by Execute when it finishes. Cancel kills
      /// its process tree while it is running.
      /// </summary>
      protected Process m_CurrentProcess;
		protected const string MAIN_CALLTREE_FILE = "LastCallTree.info";

        /// <summary>
        /// Static and read at every received line, so output goes to the pane captured when the
        /// latest synchronous command was started.
        /// </summary>
        protected static string s_OutputIdForDataReceived;

        protected RunBase(GxEnvironment environment)
        {
            m_CurrentEnvironment = environment;
        }
        #region Methods & properties

      /// <summary>
      /// Handles both standard output and standard error of synchronous commands. The null Data
      /// raised when a stream closes is skipped.
      /// </summary>
      static protected void ProcDataReceived(object sender, DataReceivedEventArgs e)
      {
         if (e.Data != null)
         {
             CommonServices.Output.AddLine(s_OutputIdForDataReceived, e.Data);
         }
      }

		/// <summary>
        /// Gets the name of the reorg pgm.
		/// </summary>
        public virtual string ReorgPgmName(KBModel model)
		{
			// Used by Reorganize as the program name, so its GxObjName token is "reor" unless
			// overridden.
			return "reor";
		}

        /// <summary>
        /// Gets the entry.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="tokens">The tokens.</param>
        /// <param name="isReorg">if set to <c>true</c> [is reorg].</param>
        /// <param name="createDataBase">if set to <c>true</c> [create data base].</param>
        /// <param name="pgmType">Type of the PGM.</param>
        /// <param name="mainType">Type of the main.</param>
        /// <param name="entryName">Name of the entry.</param>
		public virtual string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, EntryName entryName)
		{
			// An empty string makes BuildCommand report failure. Overrides return a template with
			// %Token% placeholders, or null to mean no command is needed, which counts as success.
			return "";
		}

		/// <summary>
        /// Get the tokens
		/// </summary>
		/// <param name="model"></param>
        /// <param name="pgmType"></param>
        public virtual IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
		{
            IDictionary<string, string> tokens = new Dictionary<string, string>();

            GxModel gxModel = model.GetAs<GxModel>();

            // ModelPath is also the directory ExecuteCommand switches to before starting a
            // process, so every token set passed there must contain it.
            tokens["ModelPath"] = gxModel.WebTargetFullPath;
            // Lower-cased with the current culture; a null pgmName throws here.
            tokens["GxObjName"] = pgmName.ToLower();

            if (string.IsNullOrEmpty(execParams))
            {
                tokens["Parameters"] = "";
            }
            else
            {
                // The leading space lets a template write %Parameters% straight after the program
                // name. For example, execParams "a b" gives " a b", while null or "" gives an
                // empty string.
                tokens["Parameters"] = " " + execParams;
            }

            return tokens;
		}

        /// <summary>
        /// Copies environment property values into tokens. Each entry is either one name used for
        /// both token and property, or "Token/Property" split at the first '/'. For example,
        /// "Cp/Classpath" sets tokens["Cp"] from the Classpath property. An existing token with the
        /// same name is overwritten.
        /// </summary>
        protected void AddTokensFromProperties(IDictionary<string, string> tokens, params string[] tokensPropNames)
        {
            string tokenName, propName;
            int i;

            foreach (string tokenAndPropName in tokensPropNames)
            {
                i = tokenAndPropName.IndexOf('/');
                if (i == -1)
                {
                    tokenName = tokenAndPropName;
                    propName = tokenAndPropName;
                }
                else
                {
                    tokenName = tokenAndPropName.Substring(0, i);
                    propName = tokenAndPropName.Substring(i + 1);
                }
                tokens[tokenName] = PropertyAccessor.GetValueString(m_CurrentEnvironment, propName);
            }
        }

        /// <summary>
        /// Execute the generated program.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="objKey">The object key.</param>
        /// <param name="execParams">The execution parameters.</param>
        public virtual bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Execution", Messages.Execution);

            bool result = false;

            try
            {
                Guid pgmType;
                string pgmName;
                bool isMain;
                string mainType;

                // Rejected objects return here; the finally block still closes the section with a
                // false result.
                if (!GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out mainType))
                    return false;

                IDictionary<string, string> tokens = GetTokens(model, pgmType, pgmName, isMain, execParams);
                string cmdstr;

                // Steps run in order and && stops at the first failure: build the command, let
                // TestCommand veto it, then run it synchronously.
                if (BuildCommand(model, tokens, false, false, pgmType, mainType, EntryName.EXECUTE_CMD, out cmdstr) &&
                   TestCommand(model, tokens, cmdstr, true) &&
                   ExecuteCommand(tokens, cmdstr, true))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                // Any exception from these steps is logged and echoed to the output, and the
                // method returns false instead of throwing.
                ExceptionManager.LogException(e);
                output.AddErrorLine(e.ToString());
            }
            finally
            {
                output.EndSection("Execution", Messages.Execution, result);
                // Cleared so a later Cancel does not act on a finished run.
                m_CurrentProcess = null;
            }

            return result;
        }

        /// <summary>
        /// Cancel whatever operation the executor is doing.
        /// </summary>
        public virtual void Cancel()
        {
            try
            {
                // HasExited can throw when the process object no longer refers to a started
                // process. The catch below logs that instead of letting Cancel fail.
                if (m_CurrentProcess != null && !m_CurrentProcess.HasExited)
                {
                    ProcessUtility.KillTree(m_CurrentProcess.Id);
                }
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
            }
        }

		/// <summary>
		/// Reorganize
		/// </summary>
        public virtual bool Reorganize(KBModel model, ReorganizeOptions options)
		{
			IOutputService output = CommonServices.Output;
			output.StartSection("Reorganization", Messages.Reorganization);

			bool result = false;

			try
			{
				// The reorganization program runs with an empty program type, as a main program
				// and without parameters.
				IDictionary<string, string> tokens = GetTokens(model, Guid.Empty, ReorgPgmName(model), true, null);
                bool createDB = (options & ReorganizeOptions.CreateDB) == ReorganizeOptions.CreateDB;
                // CreateDB is passed to GetEntry as createDataBase. DontExecute keeps the compile
                // step but skips the execute step.
                bool executeCommands = (options & ReorganizeOptions.DontExecute) == 0;

                if (!executeCommands)
                {
                    TraceManager.Debug("Skipping reorganization execution");
                }

				// get compile command line
				string compileCmd;
				if (BuildCommand(model, tokens, true, createDB, Guid.Empty, string.Empty, EntryName.COMPILE_CMD, out compileCmd))
				{
					// get execute command line
					string executeCmd = null;
					// With DontExecute the execute command is never built, and executeCmd stays
					// null.
					if (!executeCommands || BuildCommand(model, tokens, true, createDB, Guid.Empty, string.Empty, EntryName.EXECUTE_CMD, out executeCmd))
					{
						// The compile command runs first, and the execute command only runs after
						// compilation exits with code 0.
						if (ExecuteCommand(tokens, compileCmd, true) && (!executeCommands || ExecuteCommand(tokens, executeCmd, true)))
						{
							result = true;
						}
					}
				}
			}
			catch (Exception e)
			{
                // Unlike Execute and Compile, the exception is only written to the output, not
                // passed to ExceptionManager.
                CommonServices.Output.AddErrorLine(e.ToString());
			}
			finally
			{
				output.EndSection("Reorganization", Messages.Reorganization, result);
			}

			return result;
		} 
		#endregion

		#region Template Methods
		/// <summary>
		/// Called by Execute between building and running the command; returning false stops
		/// execution without an error line.
		/// </summary>
		protected virtual bool TestCommand(KBModel model, IDictionary<string, string> tokens, string command, bool synchro)
		{
			return true;
		}
		#endregion

		#region Virtual Methods

        /// <summary>
        /// Hooks that succeed by default; overrides return false to signal failure.
        /// </summary>
        public virtual bool BeforeBuild(KBModel model, IObjectListCommand command)
		{
			return true;
		}

        public virtual bool PreCompileList(KBModel model, IList<CompileItemInfo> compileItemsInfo)
		{
			return true;
    	}

        public virtual bool PostCompileList(KBModel model, IList<CompileItemInfo> compileItemsInfo)
		{
			return true;
		}

		public virtual bool Compile(KBModel model, EntityKey objKey)
		{
			IOutputService output = CommonServices.Output;

			Guid pgmType;
			string pgmName;
			bool isMain;
			string mainType;

			// Program info is read before the output section opens, so a rejected object produces
			// no section at all.
			if (!GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out mainType))
				return false;

			string sectionName = string.Format("{0} Compilation", pgmName);
			string sectionMessage = Messages.FormatCompilationFormat(pgmName, m_CurrentEnvironment);

			output.StartSection(sectionName, sectionMessage);

			bool result = false;

			try
			{
				IDictionary<string, string> tokens = GetTokens(model, pgmType, pgmName, isMain, null);
				string cmdstr;

				// Compilation skips TestCommand, and execParams is null, so the Parameters token
				// is empty.
				if (BuildCommand(model, tokens, false, false, pgmType, mainType, EntryName.COMPILE_CMD, out cmdstr) &&
				   ExecuteCommand(tokens, cmdstr, true))
				{
					result = true;
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				output.AddErrorLine(e.ToString());
			}
			finally
			{
				output.EndSection(sectionName, sectionMessage, result);
			}

			return result;
		}
        #endregion

        public bool GetProgramInfo(KBModel model, EntityKey objKey, out Guid pgmType, out string pgmName, out bool isMain, out string mainType)
        {
            // Returns false when the type is rejected, but the out values are still filled;
            // Execute and Compile stop when it returns false.
            return RunHelper.GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out mainType) && ValidProgramType(pgmType);
		}

        /// <summary>
        /// The default accepts every program type; overrides restrict what Execute and Compile will
        /// run.
        /// </summary>
        protected virtual bool ValidProgramType(Guid type)
        {
            return true;
        }

        protected static bool IsCommandLine(Guid pgmType, IEquatable<string> mainType)
        {
            // True for reports, and for procedures whose main type is neither "HTTP" nor "SOAP".
            // For example, a Procedure with "HTTP" gives false, while a Report with "HTTP" gives
            // true.
            return (!mainType.Equals("HTTP") && !mainType.Equals("SOAP") && pgmType.Equals(ObjClass.Procedure)) || pgmType.Equals(ObjClass.Report);
        }

        protected bool BuildCommand(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, EntryName cmdType, out string command)
        {
            command = GetEntry(model, tokens, isReorg, createDataBase, pgmType, mainType, cmdType);

            // Null means no command is needed; command stays null, and ExecuteCommand later
            // returns true without running anything.
            if (command == null)
                return true;

            if (command.Length == 0)
            {
                return false;
            }

            ReplaceTokensInStr(tokens, ref command);

            TraceManager.Debug(string.Format("BuildCommand: {0}", command));

            return true;
        }

        /// <summary>
        /// Both helpers delegate to RunHelper, using the environment's Generator.
        /// </summary>
        protected static char GetFirstLetter(GxEnvironment environment , Guid pgmType, bool isMain)
        {
            return RunHelper.GetFirstLetter(environment.Generator, pgmType, isMain);
        }

        protected static string GetPgmFileName(GxEnvironment environment , Guid pgmType, string pgmName, bool isMain)
        {
            return RunHelper.GetPgmFileName(environment.Generator, pgmType, pgmName, isMain);
        }

		/// <summary>
		/// Replaces each %Key% with its value in the enumeration's order, then turns "%%" into "%"
		/// so templates can write a literal percent sign. For example, with ModelPath C:\m,
		/// "%ModelPath%\x 100%%" becomes "C:\m\x 100%". A "%%" inside a token value is collapsed
		/// too, and a value containing %Other% is expanded if that token comes later.
		/// </summary>
		protected static void ReplaceTokensInStr(IEnumerable<KeyValuePair<string, string>> tokens, ref string str)
		{
            foreach (KeyValuePair<string, string> token in tokens)
			{
				str = str.Replace("%" + token.Key + "%", token.Value);
			}

			str = str.Replace("%%", "%");
		}

        /// <summary>
        /// When nothing is stored for the generator, it returns a fresh ServerProcessId with Id -1.
        /// That placeholder is not added to the map.
        /// </summary>
        protected static ServerProcessId LastProcessId(GeneratorType generator)
        {
            ServerProcessId serverInfo;
            if (!m_LastProcessId.TryGetValue(generator, out serverInfo))
            {
                serverInfo = new ServerProcessId(-1);
            }
            return serverInfo;
        }

        /// <summary>
        /// Kills the recorded server process of the current generator only if it still runs as
        /// processName. ProcessName is lower-cased and has no extension, so processName must be
        /// given that way. If the id now belongs to another program, the entry is dropped and false
        /// is returned. Exceptions, such as GetProcessById throwing ArgumentException for a process
        /// that no longer exists, are swallowed and also give false.
        /// </summary>
        protected bool ShutdownProcess(KBModel model,  string processName)
        {
            GeneratorType generator = (GeneratorType)m_CurrentEnvironment.Generator;
            int processId = LastProcessId(generator).Id;
            if (processId >= 0)
            {
                try
                {
                    Process lastP = Process.GetProcessById(processId);
                    if (lastP != null && lastP.ProcessName.ToLower() == processName)
                    {
                        ProcessUtility.KillTree(lastP.Id);
                        return true;
                    }
                    else
                    {
                        m_LastProcessId.Remove(generator);
                        return false;
                    }
                }
                catch
                {
                }

            }
            return false;
        }

        /// <summary>
        /// Creates the directory if needed, then sets the process-wide current directory. Callers
        /// restore the previous directory themselves.
        /// </summary>
        private static void EnsureAndSetCurrentDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            Directory.SetCurrentDirectory(path);
        }

        protected bool ExecuteCommand(IDictionary<string, string> tokens, string command, bool synchro)
        {
            return ExecuteCommand(tokens, command, synchro, true);
        }

        protected bool ExecuteCommand(IDictionary<string, string> tokens, string command, bool synchro, bool printCmd)
        {
            // A null command means there is nothing to run, which counts as success.
            if (command == null)
            {
                return true;
            }

            // Whitespace is trimmed first, so a whitespace-only command counts as failure.
            command = command.Trim();
            if (command.Length == 0)
            {
                return false;
            }

            if (command.StartsWith(USE_BROWSER_MARK))
            {
                return BrowseUrl(command.Substring(USE_BROWSER_MARK.Length));
            }

            // Relative paths in the command resolve against ModelPath while it is current. A
            // missing ModelPath token throws from the indexer.
            string savedCurrentDirectory = Directory.GetCurrentDirectory();
            EnsureAndSetCurrentDirectory(tokens["ModelPath"]);

            m_CurrentProcess = new Process();

            if (command.StartsWith(CLASSPATH_IN_ENVIRONMENT))
            {
                // Change the classpath in the execution environment only
                m_CurrentProcess.StartInfo.EnvironmentVariables["CLASSPATH"] = tokens["Classpath"];

                // Remove this token in order to execute the rest of the command below 
                command = command.Substring(CLASSPATH_IN_ENVIRONMENT.Length);
            }

            if (printCmd) CommonServices.Output.AddLine(command);
            TraceManager.Debug(string.Format("ExecuteCommand: {0}", command));

            int lenFileName;
            bool quotes;

            // Splits the executable from its arguments. For the quoted command "\"C:\a b\x.exe\"
            // -p", the closing quote is at index 13, giving FileName "\"C:\a b\x.exe\"", Arguments
            // "-p" and pathFileName "C:\a b\x.exe". For the unquoted "java -cp x", the index is 4
            // - 1 = 3, giving FileName "java" and Arguments "-cp x".
            if (command[0] == '"')
            {
                lenFileName = (command.IndexOf('"', 1));
                quotes = true;
            }
            else
            {
                lenFileName = (command.IndexOf(' ') - (1));
                quotes = false;
            }

            string pathFileName;
            // With no space (-1 - 1 = -2), no closing quote, or a file name that reaches the end
            // of the string, the whole command becomes the file name with no arguments.
            if (lenFileName >= 0 && lenFileName < command.Length - 1)
            {
                m_CurrentProcess.StartInfo.FileName = command.Substring(0, lenFileName + 1);
                m_CurrentProcess.StartInfo.Arguments = command.Substring(lenFileName + 2);
                pathFileName = (command.Substring((quotes ? 1 : 0), lenFileName + (quotes ? -1 : 1)));
            }
            else
            {
                m_CurrentProcess.StartInfo.FileName = command;
                // Outer quotes are only removed for pathFileName, which is used just for the
                // existence check below.
                pathFileName = (quotes ? command.Substring(1, command.Length - 2) : command);
            }


            bool result;

            if (synchro)
            {
                // Captured so ProcDataReceived sends this process's lines to the pane selected at
                // start.
                s_OutputIdForDataReceived = CommonServices.Output.SelectedOutput;      
                m_CurrentProcess.StartInfo.CreateNoWindow = true;
                // UseShellExecute must be false both for stream redirection and for the CLASSPATH
                // variable set above to apply.
                m_CurrentProcess.StartInfo.UseShellExecute = false;
                m_CurrentProcess.StartInfo.RedirectStandardOutput = true;
                m_CurrentProcess.StartInfo.RedirectStandardError = true;
                m_CurrentProcess.StartInfo.RedirectStandardInput = true;
                m_CurrentProcess.OutputDataReceived += new DataReceivedEventHandler(ProcDataReceived);
                m_CurrentProcess.ErrorDataReceived += new DataReceivedEventHandler(ProcDataReceived);

                try
                {
                    try
                    {
                        m_CurrentProcess.Start();
                    }
                    catch (Win32Exception e)
                    {
                        // It can be that the command specified is not a valid path and arguments!
                        if (File.Exists(pathFileName))
                            throw;

                        throw new FileNotFoundException(
                            string.Format(CultureInfo.CurrentCulture, "Could not execute the command \"{0}\". Could not find a part of the path", command),
                            Path.GetFullPath(pathFileName),
                            e);
                    }
                }
                finally
                {
                    Directory.SetCurrentDirectory(savedCurrentDirectory);
                }

                // Reading begins after Start and before WaitForExit, so a child filling its
                // redirected pipes cannot block waiting for a reader.
                m_CurrentProcess.BeginOutputReadLine();
                m_CurrentProcess.BeginErrorReadLine();

                // Waits with no timeout; killing the tree through Cancel also ends this wait.
                m_CurrentProcess.WaitForExit();

                // Success means exit code 0. After Close, m_CurrentProcess still holds the closed
                // object until Execute clears it.
                result = (m_CurrentProcess.ExitCode == 0);
                m_CurrentProcess.Close();
            }
            else //No synchro
            {
                // Starts the process through the shell with ModelPath as working directory, and
                // reports success without waiting or reading an exit code.
                m_CurrentProcess.StartInfo.CreateNoWindow = true;
                m_CurrentProcess.StartInfo.UseShellExecute = true;
                m_CurrentProcess.StartInfo.WorkingDirectory = tokens["ModelPath"];

                try
                {
                    m_CurrentProcess.Start();
                    if (printCmd) CommonServices.Output.AddLine("Starting Service");
                }
                finally
                {
                    Directory.SetCurrentDirectory(savedCurrentDirectory);
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Opens url with the shell's default handler. An empty url and a Win32Exception at start
        /// both still return true, so browsing never fails the command chain.
        /// </summary>
        private static bool BrowseUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return true;
            }

            System.Diagnostics.Process process = new System.Diagnostics.Process();

            process.StartInfo.FileName = url;
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.Verb = null;
            try
            {
                process.Start();
            }
            catch (Win32Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Writes each element as one line of LastCallTree.info in modelPath, after deleting any
        /// old copy. Any exception is logged and reported as false.
        /// </summary>
        protected bool CreateCallTreeFile(string modelPath, string[] callTreeElements)
        {
            string savedCurrentDirectory = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(modelPath);

                if (File.Exists(MAIN_CALLTREE_FILE))
                {
                    File.Delete(MAIN_CALLTREE_FILE);
                }
                File.WriteAllLines(MAIN_CALLTREE_FILE, callTreeElements);

                Directory.SetCurrentDirectory(savedCurrentDirectory);
                return true;
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                return false;
            }
        }

    }
}
