/*
 * Maps a submenu element of an add-in definition for XmlSerializer; its Group, Popup and Command
 * children fill Items in document order.
 */
using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
	/// <summary>
	/// A submenu; refid names a popup declared elsewhere to merge into.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
	public class Popup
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
		public string name;

		[XmlAttribute]
		public string insertBefore;

		[XmlAttribute]
		public PopupContext context;

		/// <summary>
		/// By XmlSerializer convention, each Specified flag is set when its attribute was read, and
		/// it must be true for that attribute to be written.
		/// </summary>
		[XmlIgnore]
		public bool contextSpecified;

		[XmlAttribute]
		public bool dynamic;

		[XmlIgnore]
		public bool dynamicSpecified;

		[XmlAttribute]
		public bool autoManageVisibility;

		[XmlIgnore]
		public bool autoManageVisibilitySpecified;
	}
}
