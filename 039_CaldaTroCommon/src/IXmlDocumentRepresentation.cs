using System.Xml;

namespace CaldaTro.Common
{
	/// <summary>
	/// A part whose content is held as an XML document (a web form's HTML, for example), which
	/// editors and importers read and replace as a whole.
	/// </summary>
	public interface IXmlDocumentRepresentation
	{
		XmlDocument Document { get; set; }
	}

	/// <summary>
	/// A part that keeps an XML document of any form (an XmlDocument, an XPathDocument, text ...).
	/// </summary>
	public interface IXmlSource
	{
		object XmlDocument { get; set; }
	}
}
