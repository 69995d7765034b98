/*
 * Extends BaseResponse with a list of CloudInfo entries, null until assigned since nothing
 * initializes it.
 */
using System.Collections.Generic;
using Jalnora.GxCloud.Common.DTO;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class GetUserCloudsInfoResponse : BaseResponse
	{
		#region Public properties
		public List<CloudInfo> CloudsInfo { get; set; }
		#endregion
	}
}
