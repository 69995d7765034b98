/*
 * Exports the knowledge base's bulk data for its models to .dat files in a temporary folder, then
 * zips those files into a BulkData folder inside the knowledge base location. It requires the
 * Knowledge Manager service, reads connection settings from the knowledge base's connection file,
 * and reports progress and errors through the shared output section.
 */
namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;
	using System.IO;
	
	using Jalnora.Common.Diagnostics;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Udm.Layers.Common;

	using Jalnora.Architecture.Common.Packages;
    using Jalnora.Architecture.BL.Framework.Services;
	using Jalnora.Udm.Layers.Data.SQL.Bulk;
	using ICSharpCode.SharpZipLib.Zip;

	using System.Collections.Generic;
	using System.Linq;
	using Jalnora.Architecture.Common.Descriptors;

	public class BulkCopyKnowledgeBase : Jalnora.MsBuild.Common.JalnoraTask
	{
		#region constants

		/// <summary>
		/// Range start of the reserved output type that is left out of the export unless the
		/// connection sets IncludeLastUpdateDate.
		/// </summary>
		private const int OBJECT_SAVED = 301;

		#endregion

		/// <summary>
		/// Copy to/from knowledge base.
		/// </summary>
		public BulkCopyKnowledgeBase() : base()
		{
		}

		[Required]
		public bool FullKB { get; set; }
		
		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
            bool success = true;
			
			OutputSubscribe();

			try
			{
				CommonServices.Output.StartSection(Elderen.MsBuild.Tasks.Resources.Messages.BulkCopyTask, Elderen.MsBuild.Tasks.Resources.Messages.BulkCopyTask);

				// Check KM Service is installed
				if (!BLServices.IsKnowledgeManagerAvailable)
					throw new Exception("Knowledge Manager Service not available");

				KBConnectionInfo info = KBConnectionInfo.FromFile(Path.Combine(KB.Location, "knowledgebase.connection"));
				// Export data goes under the system temp path rather than the connection's own
				// checkout path; the zip step below reads from this same folder.
				info.GXserverData.CheckoutDataPath = Path.Combine(Path.GetTempPath(), "BulkData");
				if (!Directory.Exists(info.GXserverData.CheckoutDataPath))
					Directory.CreateDirectory(info.GXserverData.CheckoutDataPath);

				Dictionary<int, List<int>> modelIds = BLServices.KnowledgeManager.GetBulkModels(KB.DesignModel, this.FullKB, new List<int>());

				// Only SDT version 0 is exported.
				List<int> SDTVersions = new List<int> { 0 };

				// Keeps state-dependent output types and flattens their reserved ranges into one
				// list of values; for example a type with range {301, 302} is dropped unless
				// IncludeLastUpdateDate is set, while a type with range {120, 121} contributes 120
				// and 121.
				IEnumerable<int> rangeToExport = from outputType 
												in PackageManager.Manager.ReservedOutputTypes()
												where outputType.StateDependent && (info.GXserverData.IncludeLastUpdateDate || outputType.ReservedRange().Min() != OBJECT_SAVED)
												from outputRange in outputType.ReservedRange()
												select outputRange;

				// The zip is still written when the export returns false; success keeps the
				// export's result.
				success = BCP.ExportMultipleVersions(info, modelIds, OnPublishMessage, SDTVersions, rangeToExport);

				string zipFolder = Path.Combine(KB.Location, "BulkData");

				if (!Directory.Exists(zipFolder))
					Directory.CreateDirectory(zipFolder);

				string zipFile = Path.Combine(zipFolder, KB.Name + ".zip");

				FastZip zip = new FastZip();

				// Not recursive, and the filter includes only names ending in .dat, so only the
				// top-level .dat files of the temp folder go into the zip named after the
				// knowledge base.
				zip.CreateZip(zipFile, info.GXserverData.CheckoutDataPath, false, @"+\.dat$");
			}

			catch (Exception e)
			{
                success = false;
				CommonServices.Output.AddErrorLine(e.Message);
			}
			
			finally
			{
				CommonServices.Output.EndSection(Elderen.MsBuild.Tasks.Resources.Messages.BulkCopyTask, Elderen.MsBuild.Tasks.Resources.Messages.BulkCopyTask, success);
				this.OutputUnsubscribe();
			}

			return success;
		}

		/// <summary>
		/// Severity is ignored; every message is written as a plain line.
		/// </summary>
		static private void OnPublishMessage(string message, int severity)
		{
			CommonServices.Output.AddLine(message);
		}
	}
}
