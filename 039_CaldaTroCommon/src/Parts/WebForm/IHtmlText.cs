namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A text of the serializable copy of a web form's HTML.
	/// </summary>
	public interface IHtmlText : IHtmlNode
	{
		string Data { get; }
	}
}
