/*
 * Extends BaseResponse with an installation GUID and an integer deploy ID.
 */
using System;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class ConfirmDeployResponse : BaseResponse
	{
		#region Public properties
		public Guid InstallationID { get; set; }
		public int DeployID { get; set; }
		#endregion
	}
}
