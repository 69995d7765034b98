/*
 * Imports a palette-colors package file into the knowledge base's design model as a one-time
 * conversion step. The step reports success only when the import call returns true and no
 * exception escapes.
 */
using System;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class AddDefaultPaletteColors : IConversion
    {
        public string Id
        {
            get
            {
                return "AddDefaultPaletteColors";
            }
        }

        public string Message
        {
            get
            {
                return null;
            }
        }

        public bool Execute(KnowledgeBase kb)
        {
            bool result = true;
            try
            {
              
                // The package path is built from the startup directory, so the step depends on the
                // installed file layout and not on the current working directory.
                string colorsFileName = Path.Combine(Common.Helpers.IO.PathHelper.StartupPath, @"Startup\Web\DefaultColors.xpz");
                result = BLServices.KnowledgeManager.ImportFile(colorsFileName, kb.DesignModel, ImportOptions.NoBackup);
            }
            catch (Exception e)
            {
                // Any exception becomes a false result and a trace error, so ConversionManager
                // leaves the id unrecorded and runs this step again on the next open.
                result = false;
                Jalnora.Common.Tracing.TraceManager.Error("Could not run conversion: " + Id, e);
            }
            return result;
        }

        /// <summary>
        /// True means After90Conversion also runs this step.
        /// </summary>
        public bool IsNeededFrom90
        {
            get
            {
                return true;
            }
        }
    }

}
