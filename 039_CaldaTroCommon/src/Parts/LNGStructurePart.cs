using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The translations of a language: one entry per message, with its type, its message id and
	/// its translated text. Stored as an Entries element holding one Entry per translation.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, LNGStructurePart")]
	[Guid("a8c61609-f33a-4529-87f0-9b19790e92f9")]
	public class LNGStructurePart : KBObjectPart
	{
		private readonly BaseCollection<Translation> m_Translations = new BaseCollection<Translation>();

		public LNGStructurePart(KBObject kbObject)
			: base(typeof(LNGStructurePart).GUID, kbObject)
		{
			m_Translations.DataChanged += new EventHandler(Translations_DataChanged);
		}

		[KmwCollection]
		public BaseCollection<Translation> Translations
		{
			get { return m_Translations; }
		}

		/// <summary>
		/// Adding or removing a translation marks the part as modified, so it is saved again.
		/// </summary>
		private void Translations_DataChanged(object sender, EventArgs args)
		{
			SetModeModified(Entity.Modification.Resource, null);
		}

		protected override byte[] SerializeData()
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartElement("Entries");
					foreach (Translation translation in m_Translations)
					{
						xtw.WriteStartElement("Entry");
						xtw.WriteAttributeString("Id", translation.MessageId.ToString());
						xtw.WriteElementString("Message", translation.Message ?? string.Empty);
						xtw.WriteElementString("Type", translation.MsgType.ToString());
						xtw.WriteElementString("Translation", translation.TranslatedMsg ?? string.Empty);
						xtw.WriteEndElement();
					}
					xtw.WriteEndElement();
				}
				return Encoding.UTF8.GetBytes(sw.ToString());
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Translations.Clear();
			if (data == null || data.Length == 0)
				return;

			XmlDocument document = new XmlDocument();
			document.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlNode node in document.SelectNodes("/Entries/Entry"))
			{
				XmlAttribute id = node.Attributes["Id"];
				m_Translations.Add(new Translation(this,
					id == null ? string.Empty : id.Value,
					GetText(node, "Message"),
					GetText(node, "Translation"),
					GetText(node, "Type")));
			}
		}

		private static string GetText(XmlNode node, string name)
		{
			XmlNode child = node.SelectSingleNode(name);
			return child == null ? string.Empty : child.InnerText;
		}
	}
}
