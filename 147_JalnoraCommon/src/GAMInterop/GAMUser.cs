/*
 * Plain data classes. GAMUser carries the fields of one user plus the TrnMessages/TrnIsSuccess
 * pair that the interop classes here use for the outcome of a GAM call. GAMResult is a standalone
 * message-and-success pair.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using GAM.API;
	using GeneXus.Utils;

	public class GAMUser
	{
		public string UserName { get; set; }
		public int RepId { get; set; }
		public Int64 UserId { get; set; }
		public string UserEmail { get; set; }
		public string UserFirstName  { get; set; }
		public string UserLastName { get; set; }
		public bool UserIsBlk { get; set; }
		public bool UserIsAct { get; set; }
		public string UserPwd { get; set; }
		public DateTime UserDataLastChgPwd { get; set; }
		public DateTime UserCreDate { get; set; }
		public string UserAutTypeName { get; set; }
		public string UserGuid { get; set; }
		public string UserNamespace { get; set; }
		public bool UserIsDelete { get; set; }
		public string TrnMessages { get; set; }
        public bool TrnIsSuccess { get; set; }
	}

	public class GAMResult
	{
		public string Messages { get; set; }
		public bool IsSuccess { get; set; }
	}
}
