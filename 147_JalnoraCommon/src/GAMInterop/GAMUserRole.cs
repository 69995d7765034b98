/*
 * Plain data class linking a user to a role by id, with fields holding the outcome of a GAM call.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using GAM.API;
	using GeneXus.Utils;
	
	public class GAMUserRole
	{
		public string UserName { get; set; }
		public int RepId { get; set; }
		public Int64 UserId { get; set; }
		public Int64 RoleId { get; set; }
        public string TrnMessages { get; set; }
        public bool TrnIsSuccess { get; set; }
    }
}
