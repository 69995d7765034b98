/*
 * Imports a file into the open knowledge base's design model, using ImportOptions assembled from
 * the task properties. Every option property reads and writes the same lazily created options
 * object, so properties can be set in any order before Execute. Results and errors go to an output
 * section, and the import time is logged to MSBuild at low importance.
 */
using System;
using System.IO;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;


namespace Elderen.MsBuild.Tasks
{
    public class Import : JalnoraTask
    {
        private string exportFile;
        private ImportOptions m_Options;
        /// <summary>
        /// Created from ImportOptions.Default on the first access, whether by a property or by
        /// Execute.
        /// </summary>
        private ImportOptions Options
        {
            get
            {
                if (m_Options == null)
                    m_Options = ImportOptions.Default;
                return m_Options;
            }
        }

        public string File
        {
            get { return this.exportFile; }
            set
            {
                // The path is resolved when it is set, not at import time.
                exportFile = ResolveFilePath(value);
            }
        }

        public string ImportType
        {
            get { return Options.ImportType.ToString(); }
            set
            {
                // A value that FromString does not recognize gives null and leaves the current
                // import type.
                Jalnora.Architecture.Common.Services.ImportType importType = Jalnora.Architecture.Common.Services.ImportType.FromString(value);
                if (importType != null)
                    Options.ImportType = importType;
            }
        }

        public bool AutomaticBackup
        {
            get { return Options.AutomaticBackup; }
            set { Options.AutomaticBackup = value; }
        }


        public string Format
        {
            // Any identity type other than IdentityOnly is reported as "ResolveByTypeName". The
            // setter matches either word ignoring case and ignores anything else.
            get { return ((ImportOptions.ObjectIdentityType.IdentityOnly == Options.IdentityType) ? "IdentityOnly" : "ResolveByTypeName"); }
            set
            {
                if (string.Compare(value, "IdentityOnly", true)==0)
                    Options.IdentityType = ImportOptions.ObjectIdentityType.IdentityOnly;
                else if (string.Compare(value, "ResolveByTypeName", true) == 0)
                    Options.IdentityType = ImportOptions.ObjectIdentityType.ResolveByTypeName;
            }
        }
        
  

        public string LanguageTranslations
        {
            get { return Options.LanguageTranslations.ToString(); }
            set 
            {
                ImportOptions.LanguageTranslationOptions option;
                // Values that cannot be parsed keep the current setting.
                if (EnumHelper.TryParse<ImportOptions.LanguageTranslationOptions>(value, out option))
                    Options.LanguageTranslations = option;
            }
        }

        public bool RedefineExternalPrograms
        {
            get { return Options.RedefineExternalPrograms; }
            set { Options.RedefineExternalPrograms = value; }
        }

        /// <summary>
        /// Not an ImportOptions property itself; Execute copies it into the options by name just
        /// before importing.
        /// </summary>
        public bool ImportKBInformation { get; set; }

        public override bool Execute()
        {
            bool success = false;
            System.Diagnostics.Stopwatch timer = null;
            base.OutputSubscribe();
            try
            {
                CommonServices.Output.StartSection("Import Task", Resources.Messages.ImportTask);
                timer = new System.Diagnostics.Stopwatch();
                timer.Start();
                // Without a KB an error line is written and false is returned, but the import time
                // is still logged.
                if (KB != null)
                {
                    Options.SetPropertyValue("ImportKBInformation", this.ImportKBInformation);
                    // success is the knowledge manager's own result; an exception instead leaves
                    // it false.
                    success = BLServices.KnowledgeManager.ImportFile(File, KB.DesignModel, Options);
                }
                else
                {
                    success = false;
                    CommonServices.Output.AddErrorLine(Resources.Messages.ImportErrorNoKB);

                }

                // Example: 3.9 seconds is logged as 3.
                this.Log.LogMessage(Microsoft.Build.Framework.MessageImportance.Low, Resources.Messages.ImportTime, ((int)timer.Elapsed.TotalSeconds).ToString());
            }
            catch (System.Exception e)
            {
                CommonServices.Output.AddErrorLine(e.Message);
            }
            finally
            {
                if (timer != null)
                    timer.Stop();
                CommonServices.Output.EndSection("Import Task", Resources.Messages.ImportTask, success);
                base.OutputUnsubscribe();
            }

            return success;
        }
    }
}
