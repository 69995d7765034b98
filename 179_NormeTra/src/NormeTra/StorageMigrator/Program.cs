/*
 * Console entry point that parses arguments and runs exactly one action: print usage, clear data,
 * export, import, or otherwise run the v1 reorg and migrate the given alias. The checks run in
 * that order, so when several options are given the earliest wins. Any error sets exit code -1 and
 * is written together with its inner exceptions. The process ends through Environment.Exit with
 * the collected code.
 */
using System;
using System.Linq;
using Jalnora.Common.Tracing;
using SetupUtility.Common;
using UtilityHelper.Common;
using NormeTra.StorageMigrator.Util;
using NormeTra.StorageMigrator.Reorgs;
using Jalnora.Common.Helpers.Generics;
using System.Reflection;

namespace NormeTra.StorageMigrator
{
    class Program
    {
        #region Private static methods

        /// <summary>
        /// Main entry point function
        /// </summary>
        /// <param name="args"></param>
        static void Main(string[] args)
        {
            try
            {
                TraceManager.Initialize("valsavia", "valsavia.exe.config");
                ValsaviaParser options = new ValsaviaParser();

                Writer = new OutputWriter(new ConsoleWriter());
                PrintInput(args);
                try
                {
                    // On a parse failure the usage text goes out as an error and the exception is
                    // rethrown to the outer handler, which sets exit code -1.
                    options.Parse(args);
                }
                catch
                {
                    Writer.AddErrorLine(options.GetUsage());
                    throw;
                }
                if (options.version || options.help)
                {
                    Writer.AddLine(options.GetUsage());
                    return;
                }
                if (options.Clean)
                {
                    ClearData cd = new ClearData(Writer);
                    cd.RunReorg();
                    return;
                }

                if (options.Export)
                {
                    var export = new NormeTra.StorageMigrator.Reorgs.Export(Writer, options);                                                            
                    // A false result, not only an exception, makes the exit code -1; import below
                    // follows the same rule.
                    if (!export.ExecuteOperation())
                        s_exitCode = -1;
                    return;
                }

                if (!string.IsNullOrEmpty(options.Import))
                {
                    var import = new NormeTra.StorageMigrator.Reorgs.Import(Writer, options);                        
                    if (!import.ExecuteOperation())
                        s_exitCode = -1;
                    return;
                }

                // Reached only when no clean, export or import option is set. Migrate is called
                // once RunReorg returns; nothing RunReorg returns is checked here.
                v1 reorg = new v1(Writer, options.ExitOnError);
                reorg.RunReorg();
                reorg.Migrate(options.KBAlias);
            }
            catch (Exception ex)
            {
                s_exitCode = -1;
                ManageException(ex);
            }
            finally
            {
                // Exiting from finally means every path, including the early returns, ends the
                // process with s_exitCode, which is 0 unless a step set -1.
                Environment.Exit(s_exitCode);
            }
        }

        /// <summary>
        /// Writes the message and then recurses into InnerException, so the chain prints outermost
        /// first.
        /// </summary>
        private static void ManageException(Exception ex)
        {
            TraceManager.Error(ex.Message, ex);
            Writer.AddErrorLine(ex.Message);
            if (ex.InnerException != null)
                ManageException(ex.InnerException);
        }

        private static void PrintInput(string[] args)
        {
            // Prints this assembly's informational version, then the raw arguments joined by
            // single spaces.
            Writer.AddLine(string.Format("valsavia v{0}", TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion));
            Writer.AddLine(string.Format("Input:{0}", string.Join(" ", args)));
        }


        #endregion
        #region Members

        /// <summary>
        /// Shared by Main and its helpers; Main assigns it before PrintInput runs.
        /// </summary>
        static OutputWriter Writer;
        private static int s_exitCode = 0;
        #endregion
    }
}
