/*
 * Parses the command line into a BPDeployConfig, then either runs a console-only batch deployment
 * or opens the ImpactWizard form. In the form path, values from Config.xml fill in what the
 * command line left unset. When parsing succeeds and help is not requested, the finally block in
 * Main writes the config back to Config.xml in either mode. In batch mode, BatchDeploy asks
 * DeployerFactory for a deployer that matches the export path and attaches console handlers for
 * output lines and reorganization prompts. Each outcome maps to a process exit code from 0 to 5.
 * Help text is word-wrapped into aligned columns by FormatOptionLine.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalnora.Aldanix.BPDeployer.BL;
using Jalnora.Aldanix.BPDeployer.UI.Resources;

namespace Jalnora.Aldanix.BPDeployer.UI
{
    class Program
    {
        /// <summary>
        /// Placed on both sides of a StartSection line by PrintFormattedLine, so section starts
        /// stand out from ordinary output.
        /// </summary>
        private const string SECTION_DELIMITER = "==========";
        /// <summary>
        /// Combined with AppDomain.CurrentDomain.BaseDirectory in both LoadConfig and SaveConfig,
        /// so the file is read and written next to the executable, whatever the current working
        /// directory is.
        /// </summary>
        private const string CONFIG_FILE_NAME = "Config.xml";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // ParseArguments always assigns these out values, including when it fails, so errorMsg
            // can be printed on the failure branch.
            BPDeployConfig config;
            bool printHelp;
            string errorMsg;

            //Parse the flags and exe path from command line arguments
            if (ParseArguments(args, out config, out printHelp, out errorMsg))
            {
                // A help flag wins over everything else: ParseArguments stops scanning at it, and
                // this branch skips both deployment and SaveConfig and returns 0.
                if (!printHelp)
                {
                    try
                    {
                        // In batch mode the exit code from BatchDeploy is returned directly, and
                        // the finally block still runs first. Config.xml is not read on this path,
                        // so the file is later overwritten with command-line values only.
                        if (config.NoGui)
                        {
                            return BatchDeploy(config);
                        }
                        else
                        {
                            //Load the second config and put all non-null 
                            //string values in the config we read from the cmd line
                            BPDeployConfig userConfig = LoadConfig();
                            // If Config.xml is missing or unreadable, LoadConfig returns a
                            // default-constructed config, which then supplies the fill-in values.
                            config.SetNullStringValues(userConfig);

                            //detach from the console so that closing its window does not stop the thread 
                            //and freeze the user's connection as it fails to disconnect the socket, etc.
                            FreeConsole();
                            
                            //run the Deploy options form
                            ImpactWizard mainForm = new ImpactWizard(config);
                            // Application.Run blocks until the wizard closes. The object handed to
                            // the wizard is the same one SaveConfig writes afterwards.
                            Application.Run(mainForm);
                        }
                    }
                    finally
                    {
                        // Runs after a normal return and also when an exception escapes either
                        // mode; in the exception case the exception still propagates after the
                        // save.
                        SaveConfig(config);
                    }
                }
                else
                {
                    PrintHelp();
                }
            }
            else
            {
                // Parse failure prints the specific message, a blank line and the full help, then
                // exits with code 1.
                Console.WriteLine(errorMsg);
                Console.WriteLine();
                PrintHelp();
                return 1;
            }

            // Reached after printing help on request or after the wizard form closes.
            return 0;
        }

        /// <summary>
        /// Scans the arguments once, left to right, and stops at the first unknown dashed option, a
        /// misplaced plain argument or a value option with no value after it. It returns false in
        /// those cases and puts a formatted message naming the offending argument in errorMsg.
        /// Flags may appear in any order, and a repeated option simply overwrites the earlier
        /// value.
        /// </summary>
        private static bool ParseArguments(string[] args, out BPDeployConfig config, out bool printHelp, out string errorMsg)
        {
            config = new BPDeployConfig();
            // Cleared explicitly so the host stays null unless the host option supplies it,
            // whatever the BPDeployConfig constructor sets.
            config.ConnectionConfig.ServerHost = null;
            errorMsg = ""; // string is a reference type, and therefore initted to null
            printHelp = false;
            bool exit = false;

            // The exit flag ends the loop after the first error, so errorMsg always describes the
            // first problem found. Help leaves through break instead.
            for (int i = 0; !exit && i < args.Length; i++)
            {
                if (args[i].StartsWith("-"))
                {
                    // Only the first dash is removed and the rest is lower-cased before it is
                    // compared with the Messages option strings. For example, "-NoGui" is compared
                    // as "nogui", while "--nogui" keeps one dash and falls through to the
                    // invalid-option branch.
                    string option = args[i].Substring(1).ToLower();

                    if (option == Messages.OptionHelp)
                    {
                        printHelp = true;
                        break;
                    }
                    else if (option == Messages.OptionNoNewVersion)
                    {
                        config.NoNewVersion = true;
                    }
                    else if (option == Messages.OptionNoAsk)
                    {
                        config.NoAsk = true;
                    }
                    else if (option == Messages.OptionNoGui)
                    {
                        config.NoGui = true;
                    }
                    else if (option == Messages.OptionForceCreateDb)
                    {
                        config.ForceCreateDB = true;
                    }
                    else if (option == Messages.OptionCurrentRuntimeVersion)
                    {
                        // The pre-increment takes the next argument as this option's value, even
                        // if that argument starts with a dash. For example, "-x -y" with x a value
                        // option stores "-y" as the value. When no argument is left, i now equals
                        // args.Length, so the option name is found at i - 1.
                        if (++i < args.Length)
                        {
                            config.CurrentWFRuntimeVersion = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionServerHost)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.ServerHost = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionServerPort)
                    {
                        if (++i < args.Length)
                        {
                            // The port is stored as the raw string; its numeric form is not
                            // checked here.
                            config.ConnectionConfig.ServerPort = args[i];
                        }
                        else
                        {
                            // As in the neighbouring branches, i has run past the end of args, so
                            // args[i - 1] is the port option the user typed.
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionUserId)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.DecUserId = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionUserPwd)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.DecUserPassword = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionDbName)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.DBName = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionAdditionalConnAttrs)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.AdditionalConnectionAttrs = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionJdbcDriver)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.JdbcDriver = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionJdbcUrl)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.JdbcUrl = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionIfxServerInstance)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.InformixServerInstance = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionClasspath)
                    {
                        if (++i < args.Length)
                        {
                            config.Classpath = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionInterpreter)
                    {
                        if (++i < args.Length)
                        {
                            config.InterpreterPath = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionNetLogLevel)
                    {
                        if (++i < args.Length)
                        {
                            // A value that is not a number leaves TryParse's result at 0. For
                            // example, "-level abc" sets NetLogLevel to 0 without any error
                            // message.
                            int level = 0;
                            Int32.TryParse(args[i], out level);
                            config.ConnectionConfig.NetLogLevel = level;
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionNetLogOutput)
                    {
                        if (++i < args.Length)
                        {
                            int output = 0;
                            // Same parsing rule as the log level: a non-numeric value gives 0
                            // silently.
                            Int32.TryParse(args[i], out output);
                            config.ConnectionConfig.NetLogOutput = output;
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionNetLogFile)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.NetLogFile = args[i];
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionJdbcLogDetail)
                    {
                        if (++i < args.Length)
                        {
                            int detail = 0;
                            // Same silent fallback to 0 for a detail value that cannot be parsed.
                            Int32.TryParse(args[i], out detail);
                            config.ConnectionConfig.JdbcLogDetail = detail;
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else if (option == Messages.OptionJdbcLogFile)
                    {
                        if (++i < args.Length)
                        {
                            config.ConnectionConfig.JdbcLogFilePath = args[i];
                            // Giving a JDBC log file path is the only way to turn on JDBC logging
                            // from the command line; no separate switch exists.
                            config.ConnectionConfig.JdbcLogEnabled = true;
                        }
                        else
                        {
                            // i still points to the option's name, i-1 is the user's submitted option
                            exit = true;
                            errorMsg = string.Format(Messages.OptionRequiresParameter, args[i - 1]);
                        }
                    }
                    else
                    {
                        exit = true;
                        // Reports args[i] as the user typed it, with its original case and dash,
                        // not the lower-cased option string.
                        errorMsg = string.Format(Messages.InvalidOption, args[i]);
                    }
                }
                else
                {
                    // A plain argument is accepted only in the last position, where it becomes the
                    // export path. For example, "path -nogui" fails on "path" because it is not
                    // last. A value consumed by the last option never reaches this branch, so no
                    // export path is set.
                    if (i == args.Length - 1)
                    {
                        config.ExportPath = args[i];
                    }
                    else
                    {
                        exit = true;
                        errorMsg = string.Format(Messages.InvalidOption, args[i]);
                    }
                }
            }

            // Derived from whether a JDBC URL was given. Supplying only a driver does not switch
            // to the custom driver. This runs even when parsing failed.
            config.ConnectionConfig.UseCustomJdbcDriver = config.ConnectionConfig.JdbcUrl != null;
            return !exit;
        }

        /// <summary>
        /// Checks that an export path was given and exists, gets a platform-specific deployer from
        /// the factory, attaches the console handlers and runs the deployment. Return codes: 2
        /// means no path, 3 means the path does not exist, 4 means the factory rejected the file, 5
        /// means Deploy returned false and 0 means success.
        /// </summary>
        private static int BatchDeploy(BPDeployConfig config)
        {
            if (config.ExportPath == null)
            {
                Console.WriteLine(Messages.MustProvideDeployFile);
                Console.WriteLine();
                Console.WriteLine(Messages.Usage);
                return 2;
            }
            else if (!File.Exists(config.ExportPath) && !Directory.Exists(config.ExportPath))
            {
                Program.PrintFormattedLine(new BL.LineEventArgs(BL.LineEventType.Error, string.Format(Messages.FileDoesNotExist, config.ExportPath)));
                return 3;
            }

            BL.PlatformSpecificDeployer deployer = null;
            try
            {
                int dbmsType;
                string dbmsVersionStr;
                // Besides the deployer, the factory reports the DBMS type and version found for
                // the export path, and these are copied into the connection config before Deploy
                // reads it. Only InvalidDeployFileException is handled here; any other exception
                // propagates to Main, whose finally block still saves the config.
                BL.DeployerFactory.GetDeployer(config.ExportPath, out deployer, out dbmsType, out dbmsVersionStr);
                config.ConnectionConfig.DbmsType = dbmsType;
                config.ConnectionConfig.DbmsVersion = dbmsVersionStr;
            }
            catch (BL.InvalidDeployFileException)
            {
                Program.PrintFormattedLine(new BL.LineEventArgs(BL.LineEventType.Error, string.Format(Messages.InvalidDeployFile, config.ExportPath)));
                return 4;
            }

            // Both handlers must be attached before Deploy runs. Without them, progress lines
            // would not reach the console and reorganization confirmations could not be answered.
            deployer.BeforeReorganization += new BL.BeforeReorganizationEvent(deployer_BeforeReorganization);
            deployer.OutputLine += new BL.LineEvent(deployer_OutputLine);

            return deployer.Deploy(config) ? 0 : 5;
        }

        /// <summary>
        /// Batch mode sends every deployer output line through the same formatting as this class's
        /// own error messages.
        /// </summary>
        private static void deployer_OutputLine(BL.LineEventArgs args)
        {
            PrintFormattedLine(args);
        }

        private static void deployer_BeforeReorganization(BL.ReorganizationCancelEventArgs args)
        {
            Console.WriteLine();
            bool validInput = false;
            // The question repeats until the trimmed answer matches the yes or the no key exactly.
            // Only the no key or the end of input sets Cancel; an invalid answer never changes args.
            while (!validInput)
            {
                // CreateTables picks the table-creation question; otherwise the reorganization
                // question is asked.
                string confMsg = args.CreateTables ? Messages.CreateTablesNeededConfirm : Messages.ReorgNeededConfirm;

                Console.Write(confMsg + " (" + Messages.YesKey + "/" + Messages.NoKey + "): ");
                string input = Console.ReadLine();
                // Console.ReadLine returns null once input is exhausted, for example when stdin is
                // redirected from a file that has ended. Without this check the loop would ask
                // forever because no answer could ever arrive.
                if (input == null)
                {
                    args.Cancel = true;
                    return;
                }
                // The comparison is exact after trimming, so case matters: an answer that differs
                // from a key only in letter case is rejected and the question is asked again.
                validInput = (input.Trim() == Messages.YesKey || input.Trim() == Messages.NoKey);

                if (validInput)
                {
                    args.Cancel = input.Trim() == Messages.NoKey;
                }
            }
        }

        /// <summary>
        /// Writes one deployer event line to the console with a prefix that depends on its type.
        /// Warning and Error lines get their prefix and " : " before the text. A StartSection line
        /// such as "Tables" is written as the delimiter, "Tables", the Started text and the
        /// delimiter again. An EndSection line gets the Success or Failed text appended according
        /// to args.Success.
        /// </summary>
        private static void PrintFormattedLine(BL.LineEventArgs args)
        {
            // Any event type not handled by the switch is printed as the raw line.
            string line = args.Line;

            switch (args.Type)
            {
                case BL.LineEventType.Info:
                    line = args.Line;
                    break;
                case BL.LineEventType.Warning:
                    line = Messages.WarningPrefix + " : " + args.Line;
                    break;
                case BL.LineEventType.Error:
                    line = Messages.ErrorPrefix + " : " + args.Line;
                    break;
                case BL.LineEventType.StartSection:
                    line = string.Format("{0} {1} {2} {0}", SECTION_DELIMITER, args.Line, Messages.Started);
                    break;
                case BL.LineEventType.EndSection:
                    line = string.Format("{0} {1}", args.Line, args.Success ? Messages.Success : Messages.Failed);
                    break;
            }

            Console.WriteLine(line);
        }

        /// <summary>
        /// Formats one help entry. The dash and option text are padded with spaces so the
        /// description starts at leftMargin, and the description is word-wrapped into lines of at
        /// most maxLen characters, with each continuation line indented by leftMargin spaces. If
        /// the option text is too long for the margin, it gets a single space, so that entry's
        /// first line starts further right. The result ends with a newline.
        /// </summary>
        private static string FormatOptionLine(int leftMargin, int maxLen, string option, string line)
        {
            string lineInput = line;

            List<string> lineWords = new List<string>(lineInput.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            string emptyStr = new string(' ', leftMargin);
            // Padding example: with leftMargin 29 and a 10-character option, the prefix is 1 + 10
            // + 18 = 29 characters. With a 30-character option, Math.Max keeps the pad at 1 space.
            StringBuilder sbResult = new StringBuilder("-" + option + new String(' ', Math.Max(1, leftMargin - option.Length - 1)));

            // Counts only the description characters on the current output line, not the indent,
            // so maxLen limits the width of the description column.
            int currLineLen = 0;
            while (lineWords.Count > 0)
            {
                string word = lineWords[0];
                lineWords.RemoveAt(0);
                // Trace with maxLen 10 and the text "abc defghij": "abc" fits (cur 3) and a space
                // follows (cur 4). "defghij" needs 7 + 4 = 11 > 10, so it goes back to the front
                // of the queue, a new indented line starts, and it then fits there with cur 7.
                if (word.Length + currLineLen <= maxLen)
                {
                    sbResult.Append(word);
                    currLineLen += word.Length;

                    if (lineWords.Count > 0)
                    {
                        // A full line breaks right away instead of appending a space that would
                        // exceed maxLen.
                        if (currLineLen == maxLen)
                        {
                            // new line
                            currLineLen = 0;
                            sbResult.AppendLine();
                            sbResult.Append(emptyStr);
                        }
                        else
                        {
                            // white space may fit
                            sbResult.Append(' ');
                            currLineLen++;
                        }
                    }
                }
                else
                {
                    // A word longer than maxLen could never fit on any line, so the part that fits
                    // is written now and the rest goes back to the queue. For example, with maxLen
                    // 10, cur 4 and a 15-character word, 6 characters are written and 9 move to
                    // the next line.
                    if (word.Length > maxLen)
                    {
                        sbResult.Append(word.Substring(0, maxLen - currLineLen));
                        word = word.Substring(maxLen - currLineLen);
                    }
                    // The word, or its remaining part, is put back at the front so the next pass
                    // places it on the fresh line and word order is kept.
                    lineWords.Insert(0, word);

                    // new line
                    currLineLen = 0;
                    sbResult.AppendLine();
                    sbResult.Append(emptyStr);
                }
            }

            // Together with the caller's Console.WriteLine, this final newline leaves a blank line
            // between help entries.
            sbResult.AppendLine();

            return sbResult.ToString();
        }

        /// <summary>
        /// Prints the usage title, one wrapped entry per option and the usage notes. Value options
        /// are shown as the option name and its parameter placeholder joined by a space, and
        /// FormatOptionLine pads that combined text.
        /// </summary>
        private static void PrintHelp()
        {
            // A 29-column margin plus a 50-column description gives lines of at most 79
            // characters, which fit an 80-column console.
            int leftMargin = 29;
            int maxLineLen = 50;

            Console.WriteLine(Messages.UsageTitle);
            Console.WriteLine();
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionHelp, Messages.OptionHelpDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionNoNewVersion, Messages.OptionNoNewVersionDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionNoGui, Messages.OptionNoGuiDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionForceCreateDb, Messages.OptionForceCreateDbDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionCurrentRuntimeVersion + " " + Messages.OptionCurrentRuntimeVersionParam, Messages.OptionCurrentRuntimeVersionDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionNoAsk, Messages.OptionNoAskDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionServerHost + " " + Messages.OptionServerHostParam, Messages.OptionServerHostDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionServerPort + " " + Messages.OptionServerPortParam, Messages.OptionServerPortDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionDbName + " " + Messages.OptionDbNameParam, Messages.OptionDbNameDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionUserId + " " + Messages.OptionUserIdParam, Messages.OptionUserIdDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionUserPwd + " " + Messages.OptionUserPwdParam, Messages.OptionUserPwdDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionAdditionalConnAttrs + " " + Messages.OptionAdditionalConnAttrsParam, Messages.OptionAdditionalConnAttrsDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionJdbcDriver + " " + Messages.OptionJdbcDriverParam, Messages.OptionJdbcDriverDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionJdbcUrl + " " + Messages.OptionJdbcUrlParam, Messages.OptionJdbcUrlDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionIfxServerInstance + " " + Messages.OptionIfxServerInstanceParam, Messages.OptionIfxServerInstanceDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionIfxServerInstance + " " + Messages.OptionIfxServerInstanceParam, Messages.OptionIfxServerInstanceDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionInterpreter + " " + Messages.OptionInterpreterParam, Messages.OptionInterpreterDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionClasspath + " " + Messages.OptionClasspathParam, Messages.OptionClasspathDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionClasspath + " " + Messages.OptionClasspathParam, Messages.OptionClasspathDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionNetLogLevel + " " + Messages.OptionNetLogLevelParam, Messages.OptionNetLogLevelDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionNetLogFile + " " + Messages.OptionNetLogFileParam, Messages.OptionNetLogFileDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionJdbcLogDetail + " " + Messages.OptionJdbcLogDetailParam, Messages.OptionJdbcLogDetailDesc));
            Console.WriteLine(FormatOptionLine(leftMargin, maxLineLen, Messages.OptionJdbcLogFile + " " + Messages.OptionJdbcLogFileParam, Messages.OptionJdbcLogFileDesc));
            Console.WriteLine();
            Console.WriteLine(Messages.UsageNotes);
        }

        /// <summary>
        /// Reads Config.xml from the executable's directory. Any exception, such as a missing file
        /// or malformed XML, is swallowed, so callers never see an error from this method.
        /// </summary>
        private static BPDeployConfig LoadConfig()
        {
            // Stays as the result whenever deserialization throws, so Main always gets a config
            // object to merge from.
            BPDeployConfig config = new BPDeployConfig();
            try
            {
                // my deploy tool directory
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE_NAME);
                config = BPDeployConfig.DeserializeFromXml(filePath);
            }
            catch
            {
            }
            return config;
        }

        /// <summary>
        /// Writes the config to Config.xml in the executable's directory. Any exception, such as an
        /// unwritable install directory, is swallowed, so a failed save never changes the exit code
        /// or hides an exception already propagating from Main.
        /// </summary>
        private static void SaveConfig(BPDeployConfig config)
        {
            try
            {
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE_NAME);
                BPDeployConfig.SerializeToXml(config, filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Win32 call that detaches the process from its console. Main ignores the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern int FreeConsole();
    }
}
