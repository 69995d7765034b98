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
using Jalnora.Udm.Layers.Common;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Allows to create a version in a EldeRen Server repository
	/// </summary>
	public class CreateGXserverVersion : NormeTraTask
	{
		private readonly KBConnectionInfo m_ConnectionInfo = new KBConnectionInfo();

		/// <summary>
		/// Gets or sets the ServerUri
		/// </summary>
		[Required]
		public string ServerUri { get; set; }

		/// <summary>
		/// Gets or sets the ServerKBAlias for a version in a EldeRen Server repository
		/// </summary>
		[Required]
		public string ServerKBAlias { get; set; }

		/// <summary>
		/// Gets or sets the version to copy for a version in a EldeRen Server repository
		/// </summary>
		[Required]
    public string FromServerVersionName { get; set; }

		/// <summary>
		/// Gets or sets the ServerVersionName for a version in a EldeRen Server repository
		/// </summary>
		[Required]
		public string VersionName { get; set; }

		/// <summary>
		/// Gets or sets the VersionDescription for a version in a EldeRen Server repository
		/// </summary>
		[Required]
		public string VersionDescription { get; set; }

		/// <summary>
		/// Clones a version and creates a child version in a EldeRen Server repository
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = false;
			try
			{
				CheckServiceAvailability();
				OutputSubscribe();
				CommonServices.Output.StartSection(Resources.Messages.CreateVersion, Resources.Messages.CreateVersion);

				// The parameters are marked Required, but these checks still run inside the try so
				// that a null value gets logged through ShowException. The VersionName check
				// reports the name "ServerVersionName".
				if (ServerUri == null) { throw new ArgumentNullException("ServerUri"); }
				if (ServerKBAlias == null) { throw new ArgumentNullException("ServerKBAlias"); }
				if (VersionName == null) { throw new ArgumentNullException("ServerVersionName"); }
        if (FromServerVersionName == null) { throw new ArgumentNullException("FromServerVersionName"); }
        // A null description falls back to the version name.
        if (VersionDescription == null)
					VersionDescription = VersionName;

        // m_ConnectionInfo is filled in here but not read again in this method.
        m_ConnectionInfo.GXserverData.Url = ServerUri;
				m_ConnectionInfo.GXserverData.KnowledgeBase = ServerKBAlias;

				TeamDevelopmentData teamData = new TeamDevelopmentData()
				{
					Url = ServerUri,
					User = ServerUserName,
					Password = ServerPassword,
					KnowledgeBase = ServerKBAlias
				};
				List<IKBVersion> versions = BLServices.TeamDevClient.GetVersions(teamData, false);
				// The source version is looked up by case-insensitive name. The new version is
				// created as a child of it.
				IKBVersion selectedVersion = versions.FirstOrDefault(ver => ver.Name.Equals(FromServerVersionName, StringComparison.InvariantCultureIgnoreCase));
				if (selectedVersion == null)
					throw new Exception(Resources.Messages.FormatVersionNotFound(FromServerVersionName));
				int selectedVersionId = selectedVersion.Id;

				int loadedVersionId;
				// A false return from NewVersion becomes the task result without an exception, and
				// nothing is printed.
				result = BLServices.TeamDevClient.NewVersion(teamData, selectedVersionId, VersionName, VersionDescription, out loadedVersionId);
				if (result)
				{
					// Which message is printed depends on whether the source version is frozen: a
					// frozen source prints FormatNewBranch, otherwise FormatNewFrozen.
					if (selectedVersion.IsFrozen)
						CommonServices.Output.AddLine(Resources.Messages.FormatNewBranch(VersionName, FromServerVersionName));
					else
						CommonServices.Output.AddLine(Resources.Messages.FormatNewFrozen(VersionName, FromServerVersionName));
				}
			} 
			catch (Exception ex)
			{
				result = false;
				ShowException(ex);
			}
			finally
			{
				CommonServices.Output.EndSection(Resources.Messages.CreateVersion, Resources.Messages.CreateVersion, result);
				OutputUnsubscribe();
			}
			return result;
		}
	}
}
