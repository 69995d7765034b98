using System;
using System.Collections.Generic;

namespace Jalnora.GxCloud.Common.DTO
{
	public class CloudInfo
	{
		public Guid GUID { get; set; }
		public string Name { get; set; }
		public List<DeployTarget> DeployTargets { get; set; }
		public List<DatabaseInfo> Databases { get; set; }
	}

	public class DatabaseBackup
	{
		public int DatabaseBackupID { get; set; }
		/// <summary>
		/// Kept as text, exactly as the service sends it.
		/// </summary>
		public string DatabaseBackupCreationDatetime { get; set; }
	}

	public class DatabaseInfo
	{
		public Guid DatabaseGUID { get; set; }
		public string DatabaseName { get; set; }
		public string DatabaseDataSource { get; set; }
		public List<DatabaseBackup> DatabaseBackups { get; set; }
	}

	public class DeployTarget
	{
		public Guid GUID { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Domain is required in order to define the URL available for the target.
		/// It is optional input parameter meaning, If not passed as parameter, it will be resolved automatically.
		/// </summary>
		public string Domain { get; set; }
		public int InstanceCount { get; set; }
		public int ApplicationCount { get; set; }
		public List<GXCProperty> Properties { get; set; }
		public List<ApplicationIdInfo> Applications { get; set; }
	}
}
