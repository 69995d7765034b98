/*
 * Supplies command templates and tokens for running Java programs locally through the interpreter,
 * without the web or cloud steps. GetTokens starts from the model path and adds the program name,
 * parameters and Java tool properties. Its keys fill the %Name% placeholders in the strings
 * GetEntry returns. PreCompileList only writes the call tree file for the objects being compiled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Run;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunJavaWin : RunBase
    {
        public RunJavaWin(GxEnvironment environment)
            : base(environment)
        {
        }

        public override String ReorgPgmName(KBModel model)
        {
            return "Reorganization";
        }

        /// <summary>
        /// Every CMD case launches the interpreter. The empty program type runs
        /// com.genexus.developermenu with the package as its argument, and both command-line and
        /// other programs run their module class with parameters appended.
        /// </summary>
        public override String GetEntry(KBModel model, IEnumerable<KeyValuePair<String, String>> tokens, Boolean isReorg, Boolean createDataBase, Guid pgmType, IEquatable<String> mainType, RunBase.EntryName entryName)
        {
            Boolean isWebMenu = pgmType.Equals(Guid.Empty);
            switch (entryName)
            {
                case RunBase.EntryName.MAK:
                    return "CPInEnv:callmake.bat \"%Make%\" \"%Compiler%\" %GxObjName% %PackAsDir% options: %CompOpt%";
                case RunBase.EntryName.CMD:
                    if (isReorg)
                    {
                        if (createDataBase)
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjName% %CrtOpt%";
                        else
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjName% %ReoOpt%";
                    }
                    else
                    {
                        if (IsCommandLine(pgmType, mainType))
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjNameModule%%Parameters%";
                        else if (isWebMenu)
                            return "CPInEnv:\"%Interpret%\" %IntOpt% com.genexus.developermenu %Package%";
                        else
                            return "CPInEnv:\"%Interpret%\" %IntOpt% %Package%%GxObjNameModule%%Parameters%";
                    }
                case RunBase.EntryName.SOURCE:
                    return "%ModelPath%\\%GxObjName%.mak";
                case RunBase.EntryName.WRAPPER:
                    return "%ModelPath%\\%PackAsDir%%GxObjName%.class";
                case RunBase.EntryName.ODBCERR:
                    return null;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Holds only ModelPath, and the property tokens are added later in GetTokens.
        /// PreCompileList calls this method directly, so it sees just the path.
        /// </summary>
        private IDictionary<String, String> GetModelTokens()
        {
            IDictionary<String, String> tokens = new Dictionary<String, String>();
            tokens["ModelPath"] = KBModelHelper.GetFullPath(m_CurrentEnvironment);
            return tokens;
        }

        public override IDictionary<String, String> GetTokens(KBModel model, Guid pgmType, String pgmName, Boolean isMain, String execParams)
        {
            IDictionary<String, String> tokens = GetModelTokens();
            String file = GetPgmFileName(m_CurrentEnvironment, pgmType, pgmName, isMain);
            // Only the exact reorganization name keeps its case and gets no module token. Other
            // names are lowercased and have backslashes turned into dots, so Sub\Proc gives
            // sub\proc and sub.proc.
            if (file.Equals(ReorgPgmName(model)))  // Reorganization or others tasks
                tokens["GxObjName"] = file;
            else
            {
                tokens["GxObjName"] = file.ToLower();
                tokens["GxObjNameModule"] = file.ToLower().Replace('\\', '.');
            }
            if (String.IsNullOrEmpty(execParams))
                tokens["Parameters"] = "";
            else
                tokens["Parameters"] = " " + execParams;

            // Property tokens come after the program tokens, and the Package lookup below shows
            // that an entry written Key/Property is stored under Key. A non-empty package gets a
            // trailing dot, so my.app becomes my.app. and PackAsDir becomes my\app\.
            AddTokensFromProperties(tokens, "Compiler/CompilerJava", "Viewer", "Interpret/InterpreterPath", // MAIN TOOLS
              "Make", "Package/PACKAGE", // Java Make Files
              "CompOpt/CompilerOptions", "IntOpt/InterpreterOptions", "ReoOpt/ReorganizationOptions",    // Compile and run
              "CrtOpt/CreateDataBaseOptions", "MakeOpt/MakeOptions", "Classpath", "LogJdbcActivity/JDBCLogEnabled");
            if (!tokens["Package"].Equals(""))
                tokens["Package"] = tokens["Package"] + ".";
            tokens["PackAsDir"] = tokens["Package"].Replace('.', '\\');
            return tokens;
        }

        public override Boolean PreCompileList(KBModel model, IList<CompileItemInfo> compileItemsInfo)
        {
            IDictionary<String, String> tokens = GetModelTokens();

            // Items with a null key, or with a key that no longer resolves to an object, are
            // skipped. The call tree gets the qualified names of the rest, and its result becomes
            // this method's result.
            var l =
                from compileItem in compileItemsInfo
                where compileItem.Key != null
                let c = new { compileItem = compileItem, obj = model.Objects.Get(compileItem.Key) }
                where c.obj != null
                select c.obj.GetSignificantQualifiedNameString();

            return CreateCallTreeFile(tokens["ModelPath"], l.ToArray());
        }
    }
}
