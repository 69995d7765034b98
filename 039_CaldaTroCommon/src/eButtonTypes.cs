namespace CaldaTro.Common
{
	/// <summary>
	/// What a button shows: its caption or an image.
	/// </summary>
	public enum eButtonTypes
	{
		Text,
		Image
	}
}
