using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// One service of a package: its name and the class that implements it.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Service
	{
		[XmlAttribute]
		public string name;

		[XmlAttribute]
		public string target;
	}
}
