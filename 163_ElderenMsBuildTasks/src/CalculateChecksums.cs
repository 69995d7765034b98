/*
 * Computes and stores a checksum for each object in the active knowledge base version, or in every
 * version when AllVersions is set, skipping objects that already have one unless ReplaceExistent
 * is set.
 */
namespace Elderen.MsBuild.Tasks
{
	using System;
	using Jalnora.Architecture.Common.Cache;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Helpers;
	using Jalnora.MsBuild.Common;
    using Jalnora.Udm.Framework;
	
	public class CalculateChecksums : JalnoraTask
	{
		private const string c_Output = "Calculate Checksums Task";
		private const string c_Section = "Calculate Checksums";

		public bool ReplaceExistent { get; set; }
		public bool AllVersions { get; set; }

		public override bool Execute()
		{
			// Stays false when there is no knowledge base or any version throws; an exception also
			// stops the remaining versions.
			bool success = false;

			if (KB != null)
			{
				OutputSubscribe();

				try
				{
					CommonServices.Output.StartSection(c_Output, c_Section);
					CommonServices.Output.SelectOutput(c_Output);

					if (AllVersions)
					{
						foreach (KBVersion version in KBVersion.GetAll(KB, true))
						{
							CalculateChecksumsInVersion(version);
						}
					}
					else
					{
						CalculateChecksumsInVersion(KBVersion.GetActive(KB));
					}

					success = true;
				}
				catch (Exception e)
				{
					CommonServices.Output.AddErrorLine(e.Message);
				}
				finally
				{
					CommonServices.Output.EndSection(c_Output, c_Section, success);
					CommonServices.Output.UnselectOutput(c_Output);
					OutputUnsubscribe();
				}
			}

			return success;
		}

        private void CalculateChecksumsInVersion(KBVersion version)
		{
			byte[] checksum;

			// The cache holds at most 500 objects while one version's objects are walked, and its
			// scope ends with this block.
			using (new ScopedModelObjectCache(CacheOptions.LimitSize(500)))
			{
				foreach (KBObject obj in version.ModelVersion.Objects)
				{
					bool hasChecksum = Checksum.Load(obj, out checksum);
					// Recalculates when no checksum is stored or ReplaceExistent is true; an
					// existing checksum with ReplaceExistent false is left untouched.
					if (!hasChecksum || this.ReplaceExistent)
					{
						if (hasChecksum)
							CommonServices.Output.AddLine(string.Format("Checksum for {0} will be recalculated", obj.GetFullName()));
						else
							CommonServices.Output.AddLine(string.Format("Calculating checksum for {0}", obj.GetFullName()));

						Checksum.Save(obj);
					}
				}
			}
		}
	}
}
