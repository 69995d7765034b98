/*
 * Runs a model's programs on a mobile target. GetEntry supplies command templates with %Token%
 * placeholders for each build step, and GetModelTokens and GetTokens fill in the values those
 * placeholders name. PostCompileList and Execute each open an output section, gather tokens, ask
 * the base BuildCommand for the command of one EntryName, and run it. They close the section with
 * the outcome in a finally block. Deploy launches GxMobileMgr.exe with an .inf file, the bin
 * folder, the object name, the device and the mobile SDK token, and web panels are refused as
 * runnable program types.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;
using Jalnora.Packages.CalroRa.Resources;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunDotNetMobile : RunBase
    {
        public RunDotNetMobile(GxEnvironment environment)
            : base(environment)
        {
        }
        /// <summary>
        /// Ignores the model and gives the same reorganization program name every time.
        /// </summary>
        public override string ReorgPgmName(KBModel model)
        {
            return "reor";
        }
        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase,
                                        Guid pgmType, IEquatable<string> mainType, EntryName entryName)
        {
            bool isMain = pgmType.Equals(System.Guid.Empty);
            switch (entryName)
            {
                case EntryName.Make: //Compile
					{
							// Reorganization is tested before isMain, so a reorg request wins even
							// when pgmType is empty.
							if (isReorg)
								return "gxexec \"%ModelPath%\\bldReorganization.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" /noconfig -arg:mdlpath=\"%ModelPath%\"";
							else if (isMain)
								return "gxexec \"%ModelPath%\\bldDevelopermenu.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" /noconfig -arg:mdlpath=\"%ModelPath%\"";
							else
								return "gxexec \"%ModelPath%\\bld%GxObjName%.cs\" -r:GxBaseBuilder.dll -arg:csc=\"%Compiler%\" /noconfig -arg:mdlpath=\"%ModelPath%\"";   
                    }
                case EntryName.Deploy: //Run
					{
							if (isReorg)
							{
								// The two reorg commands differ only in the last argument:
								// %CrtOpt% when a database is to be created, %ReoOpt% otherwise.
								if (createDataBase)
									return "\"%ModelPath%\\bin\\GxMobileMgr.exe\" \"%ModelPath%\\bin\\%GxObjName%.inf\" \"%ModelPath%\\bin\" %GxObjName% \"%Device%\"  %DEPLOY_MOBILE_SDK% \"%CrtOpt%\"";
								return "\"%ModelPath%\\bin\\GxMobileMgr.exe\" \"%ModelPath%\\bin\\%GxObjName%.inf\" \"%ModelPath%\\bin\" %GxObjName% \"%Device%\" %DEPLOY_MOBILE_SDK% \"%ReoOpt%\"";
							}
							else if (isMain)
								return "\"%ModelPath%\\bin\\GxMobileMgr.exe\" \"%ModelPath%\\bin\\Developermenu.inf\" \"%ModelPath%\\bin\" Developermenu \"%Device%\" %DEPLOY_MOBILE_SDK%";
							else
								return "\"%ModelPath%\\bin\\GxMobileMgr.exe\" \"%ModelPath%\\bin\\%GxObjName%.inf\" \"%ModelPath%\\bin\" %GxObjName% \"%Device%\"  %DEPLOY_MOBILE_SDK%";
                    }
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
                // command counts as success with nothing run. Guid.Empty and an empty stub name
                // are passed because the AssembliesCompilation template does not depend on program
                // type.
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
			// Adds the Compiler, Device, reorganization and create-database option, and mobile SDK
			// values that GetEntry's templates refer to, next to ModelPath set above.
			AddTokensFromProperties(tokens, "Compiler", "Device", "ReoOpt/ReorganizationOptions", "CrtOpt/CreateDataBaseOptions", "DEPLOY_MOBILE_SDK");
            return tokens;
        }
        public override IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
        {
            IDictionary<string, string> tokens = GetModelTokens(model);

            string gxObjName = GetPgmFileName(m_CurrentEnvironment, pgmType, pgmName, isMain);
            // Only the exact name Reorganization keeps its case; any other name is lowercased. For
            // example, Customer becomes customer, which then fills bld%GxObjName%.cs and
            // %GxObjName%.inf.
            if (gxObjName.Equals("Reorganization"))
                tokens["GxObjName"] = gxObjName;
            else
                tokens["GxObjName"] = gxObjName.ToLower();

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
        protected override bool ValidProgramType(Guid pgmType)
        {
            //En MDA no se puede correr programas que son de Web
            return (pgmType != ObjClass.WebPanel);
        }
    }
}
