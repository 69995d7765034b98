using System.Collections;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// An element of the saved HTML: its XML tag name, its attributes (DictionaryEntry name/value
	/// pairs) and its child nodes.
	/// </summary>
	public interface IHtmlElement : IHtmlNode
	{
		string XmlName { get; }
		IEnumerable Children { get; }
		IEnumerable Attributes { get; }
		bool IsEmpty { get; }

		void SetAttribute(string name, string value);
		void AppendChild(IHtmlNode node);
	}
}
