using System;
using System.Collections.Generic;

namespace Jalnora.GxCloud.Common.DTO
{
	/// <summary>
	/// Numeric values are part of the exchanged data; do not renumber.
	/// </summary>
	public enum ApplicationStatus : int
	{
		/// <summary>
		/// Application deployed and running.
		/// </summary>
		OK = 0,
		/// <summary>
		/// Application stopped.
		/// </summary>
		STOPPED = 1,
		/// <summary>
		/// A deploy is being processed.
		/// </summary>
		DEPLOYING = 2,
		/// <summary>
		/// Application is being stopped.
		/// </summary>
		STOPPING = 3,
		/// <summary>
		/// Application needs to be re deployed.
		/// </summary>
		LAST_DEPLOY_FAILED = 4,
		/// <summary>
		/// Application is being configured or no deploy has been done.
		/// </summary>
		NOT_READY = 5,
		/// <summary>
		/// No installation active.
		/// </summary>
		INACTIVE = 6,
	}

	public class ApplicationInfo
	{
		public ApplicationStatus Status { get; set; }
		public string Name { get; set; }
		public List<DeployUnit> Urls { get; set; }
		public string ConsoleURL { get; set; }
		/// <summary>
		/// Compared against Application.LastDeployId and LastInstallationGuid to match cloud state
		/// with local history.
		/// </summary>
		public int ActiveDeployID { get; set; }
		public Guid ActiveInstallationID { get; set; }
		public string Generator { get; set; }
	}

	public class DeployUnit
	{
		public string Name { get; set; }
		public string Url { get; set; }
	}
}
