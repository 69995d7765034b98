/*
 * Writes an item as indented XML, with or without a given element name.
 */
using System.Xml;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IXmlSerializable
	{
		string GetXml(XmlQualifiedName element, int indent, NamespaceManager nm);
		string GetXml(int indent, NamespaceManager nm);
	}
}
