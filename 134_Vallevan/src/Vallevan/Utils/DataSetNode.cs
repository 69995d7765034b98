using System.Xml;

namespace Vallevan.Utils
{
	/// <summary>
	/// One node of a data set walked as XML by DataSetEnumerable and read by DataSetReader: the
	/// node type, its name (the text itself for a text node), namespace, prefix and attributes.
	/// </summary>
	internal class DataSetNode
	{
		public readonly XmlNodeType XmlNodeType;
		public readonly string Value;
		public readonly string NamespaceUri;
		public readonly string Prefix;
		public readonly XmlAttributeData[] XmlAttributeDataArray;

		public DataSetNode(XmlNodeType xmlNodeType, string value, string namespaceUri, string prefix, params XmlAttributeData[] attributes)
		{
			XmlNodeType = xmlNodeType;
			Value = value;
			NamespaceUri = namespaceUri;
			Prefix = prefix;
			XmlAttributeDataArray = attributes ?? new XmlAttributeData[0];
		}
	}
}
