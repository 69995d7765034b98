/*
 * Runs VFP programs. GetTokens fills ModelPath, GxObjName, VFPPath and the option tokens, and
 * GetEntry turns them into a command that starts the program through %VFPPath%. Execute and
 * Reorganize pass that template through BuildCommand and ExecuteCommand. Compilation does nothing
 * and reports success. Reorganization runs the fixed reorgmenu program with either the create or
 * the reorganization options.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;
using Jalnora.Common.Properties;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Common.Helpers.Debug;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunVFP : RunBase
    {
        public RunVFP(GxEnvironment environment)
            : base(environment)
        { }

        public override string ReorgPgmName(KBModel model)
        {
            return "reorgmenu";
        }

        /// <summary>
        /// Only the Entry case builds a command. CommandLine and None give null, File gives the
        /// program path, and any other name, FileToCopy included, gives an empty string.
        /// </summary>
        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, RunBase.EntryName entryName)
        {
            string sReorgOpt;
            switch (entryName)
            {
                case RunBase.EntryName.CommandLine: //Build just the command line without the entry point
                    return null;
                case RunBase.EntryName.Entry:
                    sReorgOpt = "";
                    // Both branches return the same template and differ only in the option suffix,
                    // which is set only for reorganization. Example: isReorg with createDataBase
                    // false gives "%VFPPath%" "%ModelPath%\%GxObjName%"  %ReoOpt%. No %Parameters%
                    // token is part of this template.
                    if (isReorg || IsCommandLine(pgmType, mainType))
                    {
                        if (isReorg)
                            sReorgOpt = createDataBase ? " %CrtOpt%" : " %ReoOpt%";
                        return "\"%VFPPath%\" \"%ModelPath%\\%GxObjName%\" " + sReorgOpt;
                    }
                    return "\"%VFPPath%\" \"%ModelPath%\\%GxObjName%\" " + sReorgOpt;
                case RunBase.EntryName.File:
                    return "%ModelPath%\\%GxObjName%";
                case RunBase.EntryName.None:
                    return null;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Uses the model's target path rather than the web target path, and takes the file name
        /// from GetPgmFileName rather than the raw program name. execParams is not read.
        /// </summary>
        public override IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
        {
            IDictionary<string, string> tokens = new Dictionary<string, string>();
            GxModel gxModel = model.GetAs<GxModel>();
            tokens["ModelPath"] = gxModel.TargetFullPath;
            tokens["GxObjName"] = GetPgmFileName(m_CurrentEnvironment, pgmType, pgmName, isMain);
            AddTokensFromProperties(tokens, "VFPPath",
                                             "ReoOpt/ReorganizationOptions",
                                             "CrtOpt/CreateDataBaseOptions");
            return tokens;
        }

        public override bool Compile(KBModel model, EntityKey objKey)
        {
            return true;
        }
        /// <summary>
        /// Resolves program info and tokens, builds the Entry command, checks it with the base
        /// TestCommand, then executes it. The finally block closes the section and clears
        /// m_CurrentProcess, also on the early return.
        /// </summary>
        public override bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Execution", Messages.Execution);

            bool success = false;
            try
            {
                Guid pgmType;
                string pgmName;
                bool isMain;
                string mainType;

                if (!base.GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out mainType))
                    return false;

                IDictionary<string, string> tokens = GetTokens(model, pgmType, pgmName, isMain, execParams);

                string command;
                if (BuildCommand(model, tokens, false, false, pgmType, mainType, RunBase.EntryName.Entry, out command))
                {
                    if (TestCommand(model, tokens, command, true))
                    {
                        // Passes false, where Reorganize passes true, for the same ExecuteCommand
                        // argument.
                        if (base.ExecuteCommand(tokens, command, false))
                            success = true;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                output.AddErrorLine(e.ToString());
            }
            finally
            {
                output.EndSection("Execution", Messages.Execution, success);
                m_CurrentProcess = null;
            }
            return success;
        }

        /// <summary>
        /// Builds tokens for the reorgmenu program with an empty program type and isMain true, then
        /// runs the reorganization Entry command. Errors go only to output and leave success false.
        /// </summary>
        public override bool Reorganize(KBModel model, ReorganizeOptions options)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Reorganization", Messages.Execution);

            bool success = false;
            try
            {
                IDictionary<string, string> tokens = GetTokens(model, Guid.Empty, ReorgPgmName(model), true, null);

                // Tests the Create bit alone, so it holds even when other flags are also set; it
                // decides between %CrtOpt% and %ReoOpt%.
                bool createDataBase = (options & ReorganizeOptions.Create) == ReorganizeOptions.Create;
                string command;
                if (BuildCommand(model, tokens, true, createDataBase, Guid.Empty, string.Empty, RunBase.EntryName.Entry, out command))
                {
                    if (base.ExecuteCommand(tokens, command, true))
                        success = true;
                }
            }
            catch (Exception e)
            {
                output.AddErrorLine(e.ToString());
            }
            output.EndSection("Reorganization", Messages.Execution, success);
            return success;
        }
    }
}
