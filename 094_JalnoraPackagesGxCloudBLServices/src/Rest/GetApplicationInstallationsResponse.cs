/*
 * Extends BaseResponse with a single ApplicationInstallations object, left null until a caller
 * assigns it.
 */
using Jalnora.GxCloud.Common.DTO;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class GetApplicationInstallationsResponse : BaseResponse
	{
		#region Public properties
		public ApplicationInstallations ApplicationInstallations { get; set; }
		#endregion
	}
}
