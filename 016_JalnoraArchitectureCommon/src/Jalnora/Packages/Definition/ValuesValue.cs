using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// One entry of a list command: the text shown and the data it carries.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class ValuesValue
	{
		[XmlAttribute]
		public string text;

		[XmlAttribute]
		public string data;
	}
}
