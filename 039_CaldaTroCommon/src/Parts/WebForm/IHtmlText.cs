namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A text node of the saved HTML.
	/// </summary>
	public interface IHtmlText : IHtmlNode
	{
		string Data { get; }
	}
}
