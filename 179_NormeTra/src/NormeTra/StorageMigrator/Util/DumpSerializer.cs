/*
 * Describes the XML dump of knowledge bases for XmlSerializer: a kbs root holding one kb element
 * per DumpedKB, each carrying its alias as the name attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NormeTra.StorageMigrator.Util
{
	/// <summary>
	/// Defines the serializer wrapper for output dumped .xml file contents
	/// </summary>
	[XmlRoot(ElementName = "kbs")]
	public class DumpSerializer
	{
		public DumpSerializer()
		{
			KBs = new DumpedKBs();
		}

		/// <summary>
		/// XmlElement on a list writes its items directly as repeated kb elements under the root,
		/// with no wrapper element.
		/// </summary>
		[XmlElement("kb")]
		public DumpedKBs KBs { get; set; }
	}

	public class DumpedKB
	{
		public DumpedKB() { }

		[XmlAttribute("name")]
		public string KBAlias { get; set; }

		[XmlElement("db")]
		public string DBName { get; set; }

		[XmlElement("gam")]
		public string GAMVersion { get; set; }

		[XmlElement("bl")]
		public string BLVersion { get; set; }

		/// <summary>
		/// XmlSerializer writes this byte array as base64 text.
		/// </summary>
		[XmlElement("info")]
		public byte[] AdditionalInfo { get; set; }

		[XmlElement("collation")]
		public string Collation { get; set; }
	}

	public class DumpedKBs : List<DumpedKB> { }
}
