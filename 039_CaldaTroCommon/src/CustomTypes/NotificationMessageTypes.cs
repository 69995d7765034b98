namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Message ids passed in the "[t(...)]" parameters of a specifier string.
	/// </summary>
	public enum NotificationMessageTypes
	{
		GX_MSG_ATT_NAMED,
		GX_MSG_UNKNOWN_ID
	}
}
