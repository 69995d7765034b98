namespace CaldaTro.Common.Parts.WinForm
{
	/// <summary>
	/// Kinds of tag in a Windows form's XML.
	/// </summary>
	public enum WinTagType
	{
		Unknown,
		TagElement,
		Container,
		Control,
		UserControl,
	}
}
