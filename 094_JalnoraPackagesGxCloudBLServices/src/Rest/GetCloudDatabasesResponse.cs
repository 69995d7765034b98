/*
 * Extends BaseResponse with a DatabaseInfo list, which has no initializer and stays null unless
 * set.
 */
using System.Collections.Generic;
using Jalnora.GxCloud.Common.DTO;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class GetCloudDatabasesResponse : BaseResponse
	{
		#region Public properties
		public List<DatabaseInfo> CloudDatabasesInfo { get; set; }
		#endregion
	}
}
