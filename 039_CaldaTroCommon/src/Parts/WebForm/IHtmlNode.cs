namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A node of the saved HTML of a web form: an element or a text.
	/// </summary>
	public interface IHtmlNode
	{
	}
}
