using Jalnora.Architecture.Common.Services;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Message list icons, as the codes a progress listener's NotifyMessageEx takes.
	/// </summary>
	public static class MessageIcon
	{
		public const int MessageList_MsgError = (int)MessageCodeType.Error;
	}
}
