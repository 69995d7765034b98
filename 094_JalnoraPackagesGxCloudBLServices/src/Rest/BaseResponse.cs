/*
 * Shared base for these response types: a Success flag and a GXCMessage list that stays null
 * unless assigned.
 */
using Jalnora.GxCloud.Common.DTO;
using System.Collections.Generic;

namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class BaseResponse
	{
		#region Public properties
		public bool Success { get; set; }
		public List<GXCMessage> Messages { get; set; }
		#endregion
	}
}
