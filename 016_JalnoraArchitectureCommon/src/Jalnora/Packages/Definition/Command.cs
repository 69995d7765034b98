using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// A menu item: the command refid of the given package (see <see cref="CommandDefinition"/>).
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Command
	{
		[XmlAttribute]
		public string refid;

		[XmlAttribute]
		public string package { get; set; }

		[XmlAttribute]
		public string insertBefore;

		[XmlAttribute]
		public CommandStyle style;

		[XmlAttribute]
		public bool initVisible;

		[XmlIgnore]
		public bool initVisibleSpecified;
	}
}
