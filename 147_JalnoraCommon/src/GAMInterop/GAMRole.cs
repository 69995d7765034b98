/*
 * Plain data class for one GAM role, with fields holding the outcome of a GAM call.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using GAM.API;
	using GeneXus.Utils;
	
	public class GAMRole
	{
		public string RoleName { get; set; }
		public int RepId{ get; set; }
		public Int64 RoleId{ get; set; }
		public string TrnMessages { get; set; }
		public bool TrnIsSuccess { get; set; }

	}
}
