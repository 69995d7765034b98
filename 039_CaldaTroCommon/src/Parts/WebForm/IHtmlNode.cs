namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A node of the serializable copy of a web form's HTML: an element or a text.
	/// </summary>
	public interface IHtmlNode
	{
	}
}
