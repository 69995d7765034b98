using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// A menu bar, toolbar or context menu of a package, with its groups, popups and commands.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Menu
	{
		[XmlElement("Group", typeof(Group))]
		[XmlElement("Popup", typeof(Popup))]
		[XmlElement("Command", typeof(Command))]
		public object[] Items;

		[XmlAttribute]
		public string id;

		[XmlAttribute]
		public MenuType type;

		/// <summary>
		/// The package whose menu of this id the items join (a Guid, '#'-name or empty for the declaring package), as
		/// the menu builder reads it; a property, since the builder reads properties.
		/// </summary>
		[XmlAttribute]
		public string package { get; set; }

		[XmlAttribute]
		public int row;

		[XmlIgnore]
		public bool rowSpecified;

		[XmlAttribute]
		public int column;

		[XmlIgnore]
		public bool columnSpecified;

		[XmlAttribute]
		public bool visible;

		[XmlIgnore]
		public bool visibleSpecified;
	}
}
