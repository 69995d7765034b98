/*
 * Exports the given objects from a model to a temporary .xpz file, waits for that file, then
 * imports it back into the same model and deletes it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using System.Diagnostics;
using Jalnora.Architecture.BL.Framework.Services;
using System.Threading;
using System.IO;

namespace Jalnora.EldeRen.Inspectors.Common
{
    class ExternalObjectImporter
    {
        public static void Import(KBModel model, string name, List<KBObject> kbObjects)
        {
			string xpzPath = Path.Combine(Path.GetTempPath(), name + ".xpz");
			ExportOptions options = new ExportOptions();
			options.OutputLevel = TraceLevel.Error;

			BLServices.KnowledgeManager.Export(model, kbObjects, xpzPath, options);
			DateTime t = DateTime.Now;
			// Polls once a second for about 20 seconds after Export returns.
			while (!File.Exists(xpzPath) && t.AddSeconds(20) > DateTime.Now)
			{
				System.Threading.Thread.Sleep(1000);
			}

			if (File.Exists(xpzPath))
			{
				BLServices.KnowledgeManager.ImportFile(xpzPath, model, ImportOptions.NoBackup);
				// Reached only if ImportFile returns; a throw leaves the file behind.
				File.Delete(xpzPath);
			}
			else
			{
				throw new Exception("Temporary " + xpzPath + " not found");
			}
        }
    }
}
