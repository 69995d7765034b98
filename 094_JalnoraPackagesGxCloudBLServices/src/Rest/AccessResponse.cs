/*
 * Extends BaseResponse's Success flag and Messages with a string Token.
 */
namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class AccessResponse : BaseResponse
	{
		public string Token { get; set; }
	}
}
