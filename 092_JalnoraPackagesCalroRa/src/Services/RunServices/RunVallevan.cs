/*
 * Supplies command templates and token values for building and running a .NET reorganization
 * program. For reorganization only, GetEntry returns a csc.exe call with a response file as the
 * folder entry. As the file entry it returns the Reorganization.exe path with either creation or
 * reorganization options. GetTokens puts the model's target folder under ModelPath and asks
 * AddTokensFromProperties for the rest. Execution does nothing beyond reporting success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using CaldaTro.Common;

using Jalnora.Common.Helpers.OS;
using CaldaTro.Common.Run;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    public class RunVallevan : RunBase
    {

        public RunVallevan(GxEnvironment environment) : base(environment) { }

        /// <summary>
        /// Matches the Reorganization.rsp and Reorganization.exe names that GetEntry builds.
        /// </summary>
        public override string ReorgPgmName(KBModel model)
        {
            return "Reorganization";
        }

        public override string GetEntry(KBModel model, IEnumerable<KeyValuePair<string, string>> tokens, bool isReorg, bool createDataBase, Guid pgmType, IEquatable<string> mainType, EntryName entryName)
        {
            switch (entryName)
            {
                case EntryName.FolderName:
                    if (isReorg)
                    {
                        /*
                         * Meterse en el codigo estas asignaciones hasta que metodo
                         * returnBeginProcessInfo pueda retornar los tokens ya interpretados.
                         * Porque en este estado no tengo todos los tokens generados
                         * y solo puedo interpretar parcialmente los tokens.
                         */
                        string windir = Environment.GetEnvironmentVariable("windir");
                        // When the variable is unset or empty, the version folder falls back to
                        // v4.0.30319.
                        string frameworkVersion = Environment.GetEnvironmentVariable("FrameworkVersion");
                        if (string.IsNullOrEmpty(frameworkVersion))
                            frameworkVersion = "v4.0.30319";
                        string compilerPath = string.Format("{0}\\Microsoft.NET\\Framework\\{1}\\csc.exe", windir, frameworkVersion);
                        // If that compiler is absent, the v3.5 folder is used without checking
                        // that it exists.
                        if (!File.Exists(compilerPath))
                            compilerPath = string.Format("{0}\\Microsoft.NET\\Framework\\v3.5\\csc.exe", windir, frameworkVersion);
                        // For example, with windir C:\Windows and no FrameworkVersion, this
                        // returns C:\Windows\Microsoft.NET\Framework\v4.0.30319\csc.exe followed
                        // by the quoted .rsp path. %ModelPath% and %DKL_REOR_PATH% are left in
                        // place for later substitution.
                        return compilerPath + @" @""%ModelPath%\%DKL_REOR_PATH%\Reorganization.rsp""";
                    }

                    return "";

                case EntryName.FileName:
                    if (isReorg)
                    {
                        // createDataBase chooses %CrtOpt% instead of %ReoOpt% as the options
                        // passed to Reorganization.exe.
                        if (createDataBase)
                        {
                            return "\"%ModelPath%\\%DKL_REOR_PATH%\\bin\\Reorganization.exe\" %CrtOpt%";
                        }
                        return "\"%ModelPath%\\%DKL_REOR_PATH%\\bin\\Reorganization.exe\" %ReoOpt%";
                    }
                    // Programs that are not reorganizations get no file entry.
                    return "";

                default:
                    // Any other entry name gets an empty string.
                    return "";
            }
        }

        public override IDictionary<string, string> GetTokens(KBModel model, Guid pgmType, string pgmName, bool isMain, string execParams)
        {
            IDictionary<string, string> tokens = new Dictionary<string, string>();
            GxModel gxModel = model.GetAs<GxModel>();

            // ModelPath is the root of every path in the GetEntry templates.
            tokens["ModelPath"] = gxModel.TargetFullPath;

            AddTokensFromProperties(tokens, "Compiler",
                                            "Make",
                                            "WebRoot",
                                            "ReoOpt/ReorganizationOptions",
                                            "CrtOpt/CreateDataBaseOptions",
                                            "DKL_REOR_PATH");

            return tokens;
        }

        /// <summary>
        /// Nothing is run: an output section is opened and closed as successful, and true is
        /// returned.
        /// </summary>
        public override bool Execute(KBModel model, EntityKey objKey, string execParams)
        {
            IOutputService output = CommonServices.Output;
            output.StartSection("Execution", Jalnora.Packages.CalroRa.Resources.Messages.Execution);
            output.EndSection("Execution", Jalnora.Packages.CalroRa.Resources.Messages.Execution, true);
            return true;
        }
    }
}
