/*
 * Reads the active version's model of the loaded KB, finds the server version whose name matches
 * VersionName ignoring case, and outputs the highest revision id from its first page of revisions
 * as CommitNumber. The output and section are opened before the work and closed in finally, so
 * they are released even when a step throws. Failures are logged rather than rethrown, and the
 * task then returns false.
 */
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.BL.Framework.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Gets the last commit number
	/// </summary>
	public class GetLastCommitNumber : NormeTraTask
	{
		private const string c_Output = "GetLastCommitNumber";
		private const string c_Section = "Get Last Commit Number";

		/// <summary>
		/// Gets the last commit number
		/// </summary>
		[Output]
		public int CommitNumber { get; set; }

		/// <summary>
		/// Gets the last commit number
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = false;
			// With no KB loaded, nothing is logged and false is returned.
			if (KB != null)
			{
				OutputSubscribe();
				CommonServices.Output.SelectOutput(c_Output);
				CommonServices.Output.StartSection(c_Output, c_Section, c_Section);

				try
				{
					KBModel model = KBVersion.GetActive(KB).ModelVersion;
					TeamDevelopmentData teamData = new TeamDevelopmentData() { User = this.ServerUserName, Password = this.ServerPassword, Model = model };
					List<IKBVersion> versions = BLServices.TeamDevClient.GetVersions(teamData, false);
					// Invariant, case-insensitive match; the first matching version wins.
					IKBVersion selectedVersion = versions.FirstOrDefault(ver => ver.Name.Equals(this.VersionName, StringComparison.InvariantCultureIgnoreCase));
					if (selectedVersion == null)
						throw new Exception(Resources.Messages.FormatVersionNotFound(this.VersionName));
					int versionId = selectedVersion.Id;

					// Only page 1 is requested, with an empty filter.
					List<IKBVersionRevision> revisions = BLServices.TeamDevClient.GetRevisions(
						new TeamDevelopmentData() { Model = model, User = ServerUserName, Password = ServerPassword },
						selectedVersion.Id, selectedVersion.Name, string.Empty, 1);
					// Only first-page revisions are considered, e.g. ids 7, 12 and 9 give 12; an
					// empty page makes Max throw, which the catch turns into false.
					this.CommitNumber = revisions.Max(rev => rev.RevisionId);

					result = true;
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex);
				}
				finally
				{
					// Teardown runs in reverse order of setup.
					CommonServices.Output.EndSection(c_Output, c_Section, c_Section, result);
					CommonServices.Output.UnselectOutput(c_Output);
					OutputUnsubscribe();
				}
			}
			return result;
		}
	}
}
