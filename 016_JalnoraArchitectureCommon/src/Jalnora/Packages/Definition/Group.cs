using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// A group of menu items; refid names a group declared elsewhere to add the items to.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Group
	{
		[XmlElement("Group", typeof(Group))]
		[XmlElement("Popup", typeof(Popup))]
		[XmlElement("Command", typeof(Command))]
		public object[] Items;

		[XmlAttribute]
		public string id;

		[XmlAttribute]
		public string refid;

		[XmlAttribute]
		public string insertBefore;
	}
}
