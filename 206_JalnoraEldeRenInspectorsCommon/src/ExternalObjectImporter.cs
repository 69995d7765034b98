/*
 * Round-trips a set of in-memory KB objects into a model. It exports them to a temporary .xpz file
 * named after `name`, waits for that file to appear, imports it back into the same model without a
 * backup and deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors.Common
{
    class ExternalObjectImporter
    {
        public static void Import(KBModel model, string name, List<KBObject> kbObjects)
        {
            // Temporary name
            string fileName = Path.Combine(Path.GetTempPath(), name + ".xpz");

            // Export kb objects
            ExportOptions eOptions = new ExportOptions();
            eOptions.OutputLevel = System.Diagnostics.TraceLevel.Error;

            BLServices.KnowledgeManager.Export(model, kbObjects, fileName, eOptions);

            DateTime now = DateTime.Now;

            // Polls once a second until the export file exists or 20 seconds have passed since the
            // export call returned. The existence check below then decides between importing and
            // throwing.
            while (!File.Exists(fileName) && now.AddSeconds(20) > DateTime.Now)
            {
                Thread.Sleep(1000);
            }

            if (File.Exists(fileName))
            {
                BLServices.KnowledgeManager.ImportFile(fileName, model, ImportOptions.NoBackup);
                File.Delete(fileName);
            }
            else
            {
                throw new Exception("Temporary " + fileName + " not found");
            }
        }
    }
}
