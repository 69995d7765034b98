/*
 * Runs reorganization and per-object transfer for a remote target by launching gxastrf.exe with a
 * positional command line built from environment settings. The executable is looked for one folder
 * above this assembly's directory. Reorganize and Compile both go through ExecCommandFile, which
 * gets transfer mode, server, credentials, remember flag and timeout from the abstract getters
 * that derived classes implement. Compile skips an object when the copy of its .MSG transfer file
 * under updated\ is newer than the file itself. After a successful transfer it touches that copy,
 * so the next run skips the object. The running process is kept in a field so that Cancel can stop
 * it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common;
using CaldaTro.Common.Run;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public abstract class RunBaseAs : RunBase
    {
        /// <summary>
        /// Holds the most recently started transfer process. It is replaced on each ExecCommandFile
        /// call and read by Cancel.
        /// </summary>
        private ProcessRunner m_ProcessRunner;

        /// <summary>
        /// Generator number passed to gxastrf.exe as the seventh command-line argument.
        /// </summary>
        protected abstract int GenNum { get; }

        protected RunBaseAs(GxEnvironment environment)
            : base(environment)
        {
        }

        public override bool Reorganize(KBModel model, CaldaTro.Common.Services.ReorganizeOptions options)
        {
            GxModel gxModel = model.GetAs<GxModel>();

            IOutputService output = Jalnora.Architecture.Common.Services.CommonServices.Output;
            output.StartSection("Reorganization", Jalnora.Packages.CalroRa.Resources.Messages.Reorganization);
            bool success = false;
            try
            {
                // The trailing backslash lets file names and the updated\ folder be appended
                // directly to this path.
                string path = PathHelper.ToShortPathName(gxModel.TargetFullPath + "\\");
                // Reorganization uses program type -1, the name DBTFR and no prefix letter, so the
                // transfer file is DBTFR.MSG in the target folder.
                success = ExecCommandFile(path, gxModel.Model.Id, GenNum, -1, "DBTFR", '\0');
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                output.AddErrorLine(ex.ToString());
            }
            finally
            {
                output.EndSection("Reorganization", Jalnora.Packages.CalroRa.Resources.Messages.Reorganization, success);
            }
            return success;
        }

        /// <summary>
        /// Bumping the write time to now makes the updated copy newer than the transfer file, which
        /// is the test Compile uses to skip work. A missing file is created empty.
        /// </summary>
        private static void Touch(string file)
        {
            string path = Path.GetDirectoryName(file);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            if (File.Exists(file))
            {
                File.SetLastWriteTime(file, DateTime.Now);
            }
            else
            {
                File.Create(file).Close();
            }
        }

        private string GetFileName(char firstLetter, string pgmName)
        {
            // A '\0' prefix means no letter. For example ('\0', "INV") gives "INV.MSG" and ('A',
            // "INV") gives "AINV.MSG".
            return firstLetter == '\0' ? pgmName + ".MSG" : firstLetter + pgmName + ".MSG";
        }

        /// <summary>
        /// Transfers one object only when needed. It returns false without any output when
        /// GetProgramInfo or TryToShortObjClass fails.
        /// </summary>
        public override bool Compile(KBModel model, EntityKey objKey)
        {
            GxModel gxModel = model.GetAs<GxModel>();
            GxEnvironment env = m_CurrentEnvironment;
            bool success = false;
            IOutputService output = CommonServices.Output;
            Guid objClass;
            string pgmName;
            bool isMain;
            string mainType;

            if (GetProgramInfo(model, objKey, out objClass, out pgmName, out isMain, out mainType))
            {
                int nMdlPgmId;
                if (ObjClass.TryToShortObjClass(objClass, out nMdlPgmId))
                {
                    string sMdlPath = PathHelper.ToShortPathName(gxModel.TargetFullPath + "\\");

                    // The same prefix letter is passed to ExecCommandFile, so the existence check
                    // and the transfer refer to the same .MSG file.
                    char c = GetFirstLetter(env, objClass, isMain);
                    var updatedFile = GetFileName(c, pgmName);
                    FileInfo wTf = new FileInfo(sMdlPath + updatedFile);
                    FileInfo wUpd = new FileInfo(sMdlPath + @"updated\" + updatedFile);

                    // For example, a transfer file written at 10:00 with an updated copy touched
                    // at 10:05 is skipped. Regenerating the transfer file at 10:10 makes it
                    // transfer again.
                    if (wTf.Exists && wUpd.Exists && wUpd.LastWriteTime > wTf.LastWriteTime)
                    {
                        // don't present the user with erros like not finding the server, or trying to compile
                        // something i didn't eve compiled
                        return true;
                    }
                    // A missing transfer file is only a warning and counts as success, so
                    // processing of other objects is not failed by it.
                    if (!wTf.Exists)
                    {
                        output.AddWarningLine(Jalnora.Packages.CalroRa.Resources.Messages.FormatTransferFileNotFoundWanfingFormat(pgmName, sMdlPath + updatedFile));
                        return true;
                    }

                    string title = string.Format("{0} Transfer", pgmName);
                    string description = Jalnora.Packages.CalroRa.Resources.Messages.FormatTransferFormat(pgmName);

                    output.StartSection(title, description);
                    try
                    {
                        success = ExecCommandFile(sMdlPath, gxModel.Model.Id, GenNum, nMdlPgmId, pgmName, c);
                        if (success)
                        {
                            // In order to allow increment compiling we have to 
                            // touch the updated file - the tf may be earlier 
                            // in the Transfer proccess - and we don't want to 
                            // transfer twice
                            Touch(wUpd.FullName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged and shown but not rethrown. success stays false,
                        // so the section closes as failed and no touch happens.
                        ExceptionManager.LogException(ex);
                        output.AddErrorLine(ex.ToString());
                    }
                    finally
                    {
                        output.EndSection(title, description, success);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Nothing is run here: an output section is opened and closed as successful, and true is
        /// returned.
        /// </summary>
        public override bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = Jalnora.Architecture.Common.Services.CommonServices.Output;
            output.StartSection("Execution", Jalnora.Packages.CalroRa.Resources.Messages.Execution);
            output.EndSection("Execution", Jalnora.Packages.CalroRa.Resources.Messages.Execution, true);
            return true;
        }

        /// <summary>
        /// Builds the 13 space-separated arguments for gxastrf.exe and runs it to completion. The
        /// result is true only when the process starts and Wait returns true.
        /// </summary>
        private bool ExecCommandFile(string sMdlPath, int nMdlNum, int nGen, int nPgmType, string sPgmName, char firstLetter)
        {
            GxEnvironment env = m_CurrentEnvironment;
            bool result;

            int rmode = GetTrfMode(env);
            string rserv = GetServerName(env);
            string ruser = GetUser(env);
            string rpass = GetPassword(env);
            bool remember = GetRememberPassword(env);
            int rtimeout = GetTimeout(env);

            string pgmFilePath = sMdlPath + GetFileName(firstLetter, sPgmName);
            // gxPath is the parent of the folder holding this assembly. It locates gxastrf.exe and
            // also serves as the working directory.
            string gxPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            string gxtransferPath = Path.Combine(gxPath, "gxastrf.exe");

            // The unboxing cast throws unless ASYNC_COMP holds a bool. Both callers catch that and
            // report it as a failure.
            bool asyncComp = (bool)env.Properties["ASYNC_COMP"];

            // Positions are fixed and only user and password are quoted. The server name, paths
            // and program name therefore stay single arguments only when they contain no spaces.
            string command = string.Join(" ", new string[] {rmode.ToString(), // TransferMode
                                                            rserv, // AS_SERVNAME 
                                                            QuoteArgument(ruser), //AS_USER2 
                                                            QuoteArgument(rpass),  // AS_PASS2
                                                            remember ? "1" : "0",  // AS_REMEMPASS
                                                            rtimeout.ToString(), //AS_TIMEOUT
                                                            nGen.ToString(), //Gen
                                                            pgmFilePath, // .TF
                                                            sMdlPath, // TargetFullPath
                                                            nMdlNum.ToString(), // MDL_ID
                                                            nPgmType.ToString(), //PGM_TYPE
                                                            sPgmName, // name
                                                            asyncComp ? "1" : "0"});
            m_ProcessRunner = new ProcessRunner();
            m_ProcessRunner.SetData(null, null, null);
            m_ProcessRunner.WorkingDirectory = gxPath;
            m_ProcessRunner.UnescapeEnabled = false;
            // The && short-circuits, so Wait is only called when Run returns true.
            result = m_ProcessRunner.Run(gxtransferPath, command) && m_ProcessRunner.Wait();

            return result;
        }

        /// <summary>
        /// Wraps a value in double quotes using the Windows convention, where backslashes are
        /// literal except in front of a quote. For example, pa\ss stays pa\ss inside the quotes. A
        /// trailing backslash, as in pass\, is written twice before the closing quote.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var quoted = new StringBuilder("\"");
            int backslashes = 0;
            // A null value yields an empty quoted argument.
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '\\')
                {
                    // Backslashes are only counted here, because how many to write depends on the
                    // next character.
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Before a quote, each pending backslash is doubled and one more escapes the
                    // quote itself. One pending backslash therefore becomes three.
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    quoted.Append('\\', backslashes);
                }
                quoted.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so the last one cannot escape the closing quote.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        public override void Cancel()
        {
            // Stops the transfer process only if one has been started, then runs the base
            // cancellation.
            if (m_ProcessRunner != null)
            {
                m_ProcessRunner.Cancel();
            }
            base.Cancel();
        }

        /// <summary>
        /// Derived classes read these settings from the environment. Their values fill the first
        /// six positions of the gxastrf.exe command line.
        /// </summary>
        protected abstract int GetTrfMode(GxEnvironment environment);
        protected abstract string GetServerName(GxEnvironment environment);
        protected abstract string GetUser(GxEnvironment environment);
        protected abstract string GetPassword(GxEnvironment environment);
        protected abstract bool GetRememberPassword(GxEnvironment environment);
        protected abstract int GetTimeout(GxEnvironment environment);

    }
}
