using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// A command of a package: its id, text resource, shortcut, image and the kind of tool that
	/// shows it.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class CommandDefinition
	{
		[XmlArrayItem("Value", IsNullable = false)]
		public ValuesValue[] Values;

		[XmlAttribute]
		public string id;

		[XmlAttribute]
		public string resourceId;

		/// <summary>
		/// The package whose command key the command takes (as a menu item's package); empty for the
		/// declaring package.
		/// </summary>
		[XmlAttribute]
		public string package { get; set; }

		[XmlAttribute]
		public string shortcut;

		[XmlAttribute]
		public string image;

		[XmlAttribute]
		public CommandDefinitionImageType imageType;

		[XmlIgnore]
		public bool imageTypeSpecified;

		[XmlAttribute]
		public int imageIndex;

		[XmlIgnore]
		public bool imageIndexSpecified;

		[XmlAttribute]
		public CommandDefinitionType type;

		[XmlIgnore]
		public bool typeSpecified;

		[XmlAttribute]
		public uint width;

		[XmlIgnore]
		public bool widthSpecified;

		[XmlAttribute]
		public CommandDefinitionContext context;

		[XmlIgnore]
		public bool contextSpecified;

		[XmlAttribute]
		public string tags;
	}
}
