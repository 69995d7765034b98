/*
 * Records which KB name, KB version and user a deploy came from. The constructor stamps the
 * current product version number, and every property is read-only after construction.
 */
using Jalnora.Common;
using System;

namespace Jalnora.GxCloud.Common.DTO
{
	public class DeployVersionInfo
	{
		public DeployVersionInfo(string deployKBName, Guid deployKBVersionGuid, string deployUsername)
		{
			DeployKBName = deployKBName;
			DeployKBVersionGUID = deployKBVersionGuid;
			DeployUsername = deployUsername;
			DeployGXVersion = ProductVersionHelper.Info.VersionNumber;
		}

		public string DeployKBName { get; private set; }
		public Guid DeployKBVersionGUID { get; private set; }
		public string DeployUsername { get; private set; }
		public string DeployGXVersion { get; private set; }
	}
}
