using System.Collections;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// An element of the serializable copy of a web form's HTML: its XML name, attributes
	/// (Properties) and children.
	/// </summary>
	public interface IHtmlElement : IHtmlNode
	{
		string XmlName { get; }
		IEnumerable Children { get; }
		IEnumerable Attributes { get; }
		Hashtable Properties { get; }
		bool IsEmpty { get; }
		void SetAttribute(string name, string value);
		void AppendChild(IHtmlNode node);
	}
}
