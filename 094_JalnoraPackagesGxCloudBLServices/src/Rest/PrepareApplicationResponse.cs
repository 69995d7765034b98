/*
 * Inherits PrepareDeployResponse's deploy info and ID, adding an application GUID.
 */
using System;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class PrepareApplicationResponse : PrepareDeployResponse
	{
		#region Public properties
		public Guid ApplicationGUID { get; set; }
		#endregion
	}
}
