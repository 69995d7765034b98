/*
 * Holds a data view's structure: its attributes, each paired with a name in the external table,
 * and its platform mappings. A DataViewAttribute keeps only the attribute's key and looks the
 * attribute up in its part's model on every read. A deleted attribute therefore shows an empty
 * name and a null Attribute without the entry being removed. The part marks itself dirty on any
 * collection change and writes attributes, then platforms, inside one DataView element. On load it
 * rebuilds both lists, handing each Platform element to a new DataViewStructurePlatform to read.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An attribute of a data view with the name it has in the external table.
	/// </summary>
	public class DataViewAttribute
	{
		readonly DataViewStructurePart m_Part;

		public DataViewAttribute(DataViewStructurePart part, CaldaTro.Common.Objects.Attribute attribute)
		{
			m_Part = part;
			// A null attribute leaves the key null, which makes Id 0 and Name empty.
			AttributeKey = attribute != null ? attribute.Key : null;
		}

		internal DataViewAttribute(DataViewStructurePart part, EntityKey attributeKey)
		{
			m_Part = part;
			AttributeKey = attributeKey;
		}

		public DataViewStructurePart Part
		{
			get { return m_Part; }
		}

		public EntityKey AttributeKey { get; private set; }

		public CaldaTro.Common.Objects.Attribute Attribute
		{
			// Resolved from the part's model by key id on each access, so it reflects renames and
			// deletions.
			get { return AttributeKey == null ? null : CaldaTro.Common.Objects.Attribute.Get(m_Part.Model, AttributeKey.Id); }
		}

		public string Name
		{
			get
			{
				CaldaTro.Common.Objects.Attribute att = Attribute;
				return att != null ? att.Name : string.Empty;
			}
		}

		public string ExternalName { get; set; }

		public bool ExternalNameDefined
		{
			// Null and empty both count as not defined, so a name lost as null and one stored as
			// empty behave the same.
			get { return !string.IsNullOrEmpty(ExternalName); }
		}

		public string InternalName
		{
			get { return Name; }
		}

		public int Id
		{
			get { return AttributeKey != null ? AttributeKey.Id : 0; }
		}
	}

	/// <summary>
	/// The attributes of a data view and the database platforms it maps to. Stored as
	/// &lt;DataView&gt;&lt;Attribute Key=".." ExternalName=".."/&gt;&lt;Platform Dbms=".."&gt;..&lt;/Platform&gt;&lt;/DataView&gt;.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, DataViewStructurePart")]
	[Guid("0b8bb9a0-5e76-4f6e-b6a3-2c7e1bde1f10")]
	public class DataViewStructurePart : KBObjectPart
	{
		readonly BaseCollection<DataViewAttribute> m_Attributes = new BaseCollection<DataViewAttribute>();
		readonly BaseCollection<DataViewStructurePlatform> m_Platforms = new BaseCollection<DataViewStructurePlatform>();

		public DataViewStructurePart(KBObject kbObject)
			: base(typeof(DataViewStructurePart).GUID, kbObject)
		{
			m_Attributes.DataChanged += delegate { Dirty = true; };
			m_Platforms.DataChanged += delegate { Dirty = true; };
		}

		public DataView DataView
		{
			get { return KBObject as DataView; }
		}

		public BaseCollection<DataViewAttribute> Attributes
		{
			get { return m_Attributes; }
		}

		public BaseCollection<DataViewStructurePlatform> Platforms
		{
			get { return m_Platforms; }
		}

		public void Clear()
		{
			m_Attributes.Clear();
			m_Platforms.Clear();
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("DataView");
				foreach (DataViewAttribute att in m_Attributes)
				{
					writer.WriteStartElement("Attribute");
					// Keys are written in their ToString form, which DeserializeData reads back
					// with EntityKey.TryParse.
					writer.WriteAttributeString("Key", att.AttributeKey != null ? att.AttributeKey.ToString() : string.Empty);
					writer.WriteAttributeString("ExternalName", att.ExternalName ?? string.Empty);
					writer.WriteEndElement();
				}
				foreach (DataViewStructurePlatform platform in m_Platforms)
					platform.Serialize(writer);
				writer.WriteEndElement();
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			// Both lists are emptied first so a load never appends to old content.
			Clear();
			if (data == null || data.Length == 0)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlElement e in doc.SelectNodes("DataView/Attribute"))
			{
				EntityKey key;
				// The parse result is not checked. An entry whose Key does not parse is still
				// added with whatever key TryParse returned, so the number and order of attributes
				// survive.
				EntityKey.TryParse(e.GetAttribute("Key"), out key);
				// GetAttribute returns an empty string for a missing ExternalName, so ExternalName
				// is never null after a load.
				m_Attributes.Add(new DataViewAttribute(this, key) { ExternalName = e.GetAttribute("ExternalName") });
			}
			foreach (XmlElement e in doc.SelectNodes("DataView/Platform"))
			{
				// Each platform is bound to the part's model before it reads its own element.
				DataViewStructurePlatform platform = new DataViewStructurePlatform(Model);
				platform.Deserialize(e);
				m_Platforms.Add(platform);
			}
			Dirty = false;
		}
	}
}
