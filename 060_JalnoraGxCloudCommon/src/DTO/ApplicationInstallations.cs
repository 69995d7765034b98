/*
 * Pairs an application GUID with its installation and deploy id pairs and its databases, the shape
 * GetApplicationInstallations returns.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.GxCloud.Common.DTO
{
	public class ApplicationInstallation
	{
		public Guid InstallationID { get; set; }
		public int DeployID { get; set; }
	}

	public class ApplicationInstallations
	{
		public Guid ApplicationGUID { get; set; }
		public List<ApplicationInstallation> Installations { get; set; }
		public List<DatabaseInfo> Databases { get; set; }
	}
}
