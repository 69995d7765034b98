/*
 * Keeps a language's translations in a part and marks the part dirty on any change. Saving writes
 * one Entry per translation, with its id and type as attributes and the original and translated
 * text as child elements, writing null text as empty. Loading rebuilds each Translation from those
 * strings, passing the part, id, message, translation and type text to its constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The translations of a language: each message with its type and translated text. Stored as
	/// &lt;Translations&gt;&lt;Entry Id=".." Type="User|Internal"&gt;&lt;Message/&gt;&lt;Translation/&gt;&lt;/Entry&gt;...
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, LNGStructurePart")]
	[Guid("9c4e2b7a-3d1f-4a5c-8e6b-0f2d4c6a8e13")]
	public class LNGStructurePart : KBObjectPart
	{
		readonly BaseCollection<Translation> m_Translations = new BaseCollection<Translation>();

		public LNGStructurePart(KBObject kbObject)
			: base(typeof(LNGStructurePart).GUID, kbObject)
		{
			m_Translations.DataChanged += delegate { Dirty = true; };
		}

		public BaseCollection<Translation> Translations
		{
			get { return m_Translations; }
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("Translations");
				foreach (Translation translation in m_Translations)
				{
					writer.WriteStartElement("Entry");
					writer.WriteAttributeString("Id", translation.MessageId.ToString());
					// The type is stored as its enum name, and the loader passes that text back
					// unchanged.
					writer.WriteAttributeString("Type", translation.MsgType.ToString());
					writer.WriteElementString("Message", translation.Message ?? string.Empty);
					writer.WriteElementString("Translation", translation.TranslatedMsg ?? string.Empty);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Translations.Clear();
			if (data == null || data.Length == 0)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlElement e in doc.SelectNodes("Translations/Entry"))
			{
				// A missing Message or Translation child reads as an empty string, matching how
				// null text is written.
				XmlNode message = e.SelectSingleNode("Message");
				XmlNode translated = e.SelectSingleNode("Translation");
				// A missing Id or Type attribute reaches the constructor as an empty string,
				// because GetAttribute never returns null.
				m_Translations.Add(new Translation(this, e.GetAttribute("Id"),
					message != null ? message.InnerText : string.Empty,
					translated != null ? translated.InnerText : string.Empty,
					e.GetAttribute("Type")));
			}
			// Resets the flag that the Adds above may have set, so a just-loaded part counts as
			// unchanged.
			Dirty = false;
		}
	}
}
