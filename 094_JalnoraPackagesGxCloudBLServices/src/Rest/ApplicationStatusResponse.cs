/*
 * Extends BaseResponse with one ApplicationInfo object alongside the Success flag and Messages.
 */
using Jalnora.GxCloud.Common.DTO;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class ApplicationStatusResponse : BaseResponse
	{
		#region Public properties
		public ApplicationInfo ApplicationInfo { get; set; }
		#endregion
	}
}
