/*
 * Extends BaseResponse with one integer Position and no other data.
 */
namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class InstallationStatusResponse : BaseResponse
	{
		public int Position { get; set; }
	}
}
