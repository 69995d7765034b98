/*
 * Extends BaseResponse with an integer backup ID and a database GUID.
 */
using System;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class BackupDatabaseResponse: BaseResponse
	{
		public int DatabaseBackupID { get; set; }
		public Guid DatabaseGUID { get; set; }
	}
}
