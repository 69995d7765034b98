using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// The services of a package: each service class is "namespace.target", the target defaulting
	/// to autoTargetFormat applied to the service name.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class PackageServices
	{
		[XmlElement("Service")]
		public Service[] Service;

		[XmlAttribute]
		public string @namespace;

		[XmlAttribute]
		public string autoTargetFormat;
	}
}
