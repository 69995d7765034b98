/*
 * Builds and runs a model's programs as Windows executables. GetEntry holds command templates with
 * %Token% placeholders, and GetModelTokens and GetTokens supply their values, including a module
 * form of the object name and the run parameters. Before a build, BeforeBuild writes a call tree
 * file listing the qualified names of main objects that have generator 18. PostCompileList and
 * Execute each wrap one command, built by the base BuildCommand from an EntryName, inside an
 * output section whose outcome is reported in a finally block. Deploy runs the object's exe
 * directly, passing either the reorganization options or the run parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;
using Jalnora.Packages.CalroRa.Resources;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunDotNetWin : RunBase
    {
        public RunDotNetWin(GxEnvironment environment)
            : base(environment)
        {
        }
        /// <summary>
        /// Gives the same name for any model.
        /// </summary>
        public override string ReorgPgmName(KBModel model)
        {
            return "reor";
        }
        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase,
                                        Guid pgmType, IEquatable<string> mainType, EntryName entryName)
        {
            // An empty program type GUID marks the main entry, which Make builds from the fixed
            // bldDevelopermenu.cs.
            bool isMain = pgmType.Equals(System.Guid.Empty);
            switch (entryName)
            {
                case EntryName.Make: //Compile
                    // Non-main objects use %GxObjNameModule%, so a name with backslashes maps to a
                    // builder file with dashes. For example, Sales\Invoice gives
                    // bldsales-invoice.cs.
                    if (isReorg)
                        return "gxexec \"%ModelPath%\\bldReorganization.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" -arg:mdlpath=\"%ModelPath%\" ";
                    else if (isMain)
                        return "gxexec \"%ModelPath%\\bldDevelopermenu.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" -arg:mdlpath=\"%ModelPath%\" ";
                    else
                        return "gxexec \"%ModelPath%\\bld%GxObjNameModule%.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" -arg:mdlpath=\"%ModelPath%\" ";
                case EntryName.Deploy: //Run
                    if (isReorg)
                    {
                        if (createDataBase)
                            return "\"%ModelPath%\\bin\\%GxObjName%.exe\" %CrtOpt%";
                        return "\"%ModelPath%\\bin\\%GxObjName%.exe\" %ReoOpt%";
                    }
                    // %Parameters% follows the closing quote with no space because GetTokens
                    // already puts a leading space before non-empty parameters.
                    return "\"%ModelPath%\\bin\\%GxObjNameModule%.exe\"%Parameters%";
                case EntryName.Package:
                    return "%ModelPath%\\bin\\%GxObjName%.dll";
                case EntryName.PostCompile:
                    return "%ModelPath%\\%GxObjName%.cs";
                case EntryName.AssembliesCompilation:
                    return "gxexec \"%ModelPath%\\bldAssemblies.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" /noconfig -arg:mdlpath=\"%ModelPath%\"";
            }

            // Entry names with no case above get an empty template.
            return ""; 
        }

        public override bool BeforeBuild(KBModel model, IObjectListCommand command)
        {
            IDictionary<string, string> tokens = GetModelTokens(model);           
            // The query is lazy and only runs at ToArray. Keys that are null, lack generator 18,
            // or resolve to no object are dropped, and the rest become qualified name strings.
            var callTree = command.MainObjects
                .Where(objKey => objKey != null)
                .Where(objKey => command.SpecHelper.GetObjectGenerators(objKey).Contains(18))
                .Select(objKey => new { objKey = objKey, obj = model.Objects.Get(objKey) })
                .Where(c => c.obj != null)
                .Select(c => c.obj.GetSignificantQualifiedNameString()); ;
            // ModelPath is always set by GetModelTokens, so this lookup finds a value. No path in
            // this method returns false, even for an empty list.
            CreateCallTreeFile(tokens["ModelPath"], callTree.ToArray());
            return true;
        }
        public override bool PostCompileList(KBModel model, IList<CompileItemInfo> compileItemsInfo)
        {
            IOutputService output = CommonServices.Output;
            string processingAssembliesAndModuleDeclarationsMsg = Messages.AssembliesCompilation;
            output.StartSection("Assemblies Compilation", processingAssembliesAndModuleDeclarationsMsg);
            bool result = false;

            try
            {
                IDictionary<string, string> tokens = GetModelTokens(model);
                string command;
                // The && short-circuits, so a failed BuildCommand skips execution, and a null
                // command counts as success with nothing run.
                result = BuildCommand(model, tokens, false, false, Guid.Empty, String.Empty, EntryName.AssembliesCompilation, out command) && (command == null || ExecuteCommand(tokens, command, true));

            }
            catch (Exception exception)
            {
                // An exception leaves result false, so the finally block reports the section as
                // failed.
                ExceptionManager.LogException(exception);
                output.AddErrorLine(exception.ToString());
            }
            finally
            {
                output.EndSection("Assemblies Compilation", processingAssembliesAndModuleDeclarationsMsg, result);
            }
            return result;
        }
        IDictionary<string, string> GetModelTokens(KBModel model)
        {
            IDictionary<string, string> tokens = new Dictionary<string, string>();
            GxModel gxModel = model.GetAs<GxModel>();
            tokens["ModelPath"] = gxModel.TargetFullPath;
            // Adds the Compiler, Make, WebRoot, reorganization and create-database option, and
            // virtual directory overwrite values next to ModelPath.
            AddTokensFromProperties(tokens, "Compiler", "Make", "WebRoot", "ReoOpt/ReorganizationOptions", "CrtOpt/CreateDataBaseOptions", "OVERWRITE_VIRTUALDIR");
            return tokens;
        }
        public override IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
        {
            IDictionary<string, string> tokens = GetModelTokens(model);

            string gxObjName = GetPgmFileName(m_CurrentEnvironment, pgmType, pgmName, isMain);
            // Reorganization keeps its case and gets no GxObjNameModule token. The reorg templates
            // use only %GxObjName% and the fixed bldReorganization.cs, so they need none.
            if (gxObjName.Equals("Reorganization"))
                tokens["GxObjName"] = gxObjName;
            else
            {
                tokens["GxObjName"] = gxObjName.ToLower();
                // The module form is lowercased with every backslash turned into a dash. For
                // example, Sales\Invoice becomes sales-invoice, which names both the builder file
                // and the exe.
                tokens["GxObjNameModule"] = gxObjName.ToLower().Replace('\\', '-');
            }

            // Null or empty parameters give an empty token. Otherwise a space is prefixed, so -x
            // yields "...\sales-invoice.exe" -x.
            if (string.IsNullOrEmpty(execParams))
                tokens["Parameters"] = "";
            else
                tokens["Parameters"] = " " + execParams;

            return tokens;
        }

        public override bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Execution", Messages.Execution);

            bool result = false;
            try
            {
                Guid pgmType;
                string pgmName;
                bool isMain;
                string stubPgmName;
                // Returning here still runs the finally block, so the section closes with result
                // false.
                if (!GetProgramInfo(model, objKey, out pgmType, out pgmName, out isMain, out stubPgmName))
                    return false;

                IDictionary<string, string> tokens = GetTokens(model, pgmType, pgmName, isMain, execParams);
                string command;
                // The steps run in order and stop at the first failure: build the Deploy command,
                // test it, then execute it.
                if (BuildCommand(model, tokens, false, false, pgmType, stubPgmName, EntryName.Deploy, out command) &&
                    this.TestCommand(model, tokens, command, true) && ExecuteCommand(tokens, command, true))
                {
                    result = true;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.LogException(exception);
                output.AddErrorLine(exception.ToString());
            }
            finally
            {
                output.EndSection("Execution", Messages.Execution, result);
                // Cleared whether execution succeeded, failed or threw.
                m_CurrentProcess = null;
            }

            return result;
        }
    }
}
