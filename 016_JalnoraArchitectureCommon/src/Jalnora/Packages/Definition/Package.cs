using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// The declarations a package assembly embeds as its '*.package' resource (read by
	/// <see cref="Builder"/>): the services it offers and its menus, commands and groups.
	/// </summary>
	[XmlRoot("Package", Namespace = "http://schemas.example/addin/v1.0")]
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Package
	{
		[XmlElement("Services")]
		public PackageServices Services;

		[XmlArray("Menus"), XmlArrayItem("Menu")]
		public Menu[] Menus;

		[XmlArray("Commands"), XmlArrayItem("Command")]
		public CommandDefinition[] Commands;

		[XmlArray("Groups"), XmlArrayItem("Group")]
		public Group[] Groups;
	}
}
