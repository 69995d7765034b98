/*
 * Converts structures to and from UTF-8 XML bytes in two ways. The IStructureItem pair delegates
 * to the item's own Serialize and Deserialize and finds its root by GetTagName. The StructurePart
 * pair writes the transaction level tree recursively as nested Level elements with Attribute
 * children. Reading a StructurePart clears only the root's items and rebuilds the tree with new
 * TransactionLevel and TransactionAttribute objects whose Parent is the enclosing level. Missing
 * or unknown attribute ids throw GxException.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	internal class StructureConverter
	{
		/// <summary>
		/// Names under which each level's description and image attribute references are written
		/// and read. Writer and reader must use the same names.
		/// </summary>
		private const string DESCRIPTION_ATTRIBUTE = "DescAtt";
		private const string IMAGE_ATTRIBUTE = "ImageAtt";
		private static readonly Encoding m_Encoding = new UTF8Encoding();

		public static void ToByteArray(IStructureItem structure, out byte[] data)
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					structure.Serialize(xtw);
					xtw.WriteEndDocument();
				}

				data = m_Encoding.GetBytes(sw.ToString());
			}
		}

		public static void FromByteArray(IStructureItem structure, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(m_Encoding.GetString(data));

				// The path is evaluated from the document, so it matches only when the root
				// element's name equals the item's tag name.
				structure.Deserialize(doc.SelectSingleNode(structure.GetTagName()));
			}
		}

		public static void ToByteArray(StructurePart structure, out byte[] data)
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					SerializeLevel(structure.Root, xtw);
					xtw.WriteEndDocument();
				}

				data = m_Encoding.GetBytes(sw.ToString());
			}
		}

		private static void SerializeLevel(TransactionLevel level, XmlWriter xtw)
		{
			xtw.WriteStartElement("Level");
			// Id is written for every level, including the root. Name, Description, Type and Guid
			// are written only below the root.
			xtw.WriteAttributeString("Id", level.Id.ToString());
			if (level.Parent != null)
			{
				xtw.WriteAttributeString("Name", level.Name);
				xtw.WriteAttributeString("Description", level.Description);
				xtw.WriteAttributeString("Type", level.Type);
				// Written in the default Guid format, which the Guid string constructor parses
				// back on reading.
				xtw.WriteAttributeString("Guid", level.Guid.ToString());
			}
			level.LevelDescriptionAttribute.ToStorage(xtw, DESCRIPTION_ATTRIBUTE);
			level.LevelImageAttribute.ToStorage(xtw, IMAGE_ATTRIBUTE);
			level.Properties.SerializeToXml<StringStorage>(xtw);
			// Child levels recurse in place, so the XML nesting mirrors the level tree. Items of
			// any other type are not written.
			foreach (IStructureItem item in level.Items)
			{
				if (item is TransactionLevel)
					SerializeLevel(item as TransactionLevel, xtw);
				else if (item is TransactionAttribute)
					SerializeAttribute(item as TransactionAttribute, xtw);
			}
			xtw.WriteEndElement();
		}

		private static void SerializeAttribute(TransactionAttribute attribute, XmlWriter xtw)
		{
			xtw.WriteStartElement("Attribute");
			xtw.WriteAttributeString("Id", attribute.Attribute.Id.ToString());
			// Written as "True" or "False". A missing IsKey reads back as false.
			xtw.WriteAttributeString("IsKey", attribute.IsKey.ToString());
			attribute.Properties.SerializeToXml<StringStorage>(xtw);
			xtw.WriteEndElement();
		}

		public static void FromByteArray(StructurePart structure, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(m_Encoding.GetString(data));

				// Only the root's item list is cleared. The root's Id and property values are
				// overwritten by what the document holds.
				structure.Root.Items.Clear();
				DeserializeLevel(structure.Root, doc.SelectSingleNode("Level"));
			}
		}

		private static void DeserializeLevel(TransactionLevel level, XmlNode node)
		{
			XmlDocumentHelper helper = new XmlDocumentHelper(node);

			int id;
			if (helper.ReadAttribute("Id", out id))
				level.Id = id;

			if (level.Parent != null)
			{
				string value;
				if (helper.ReadAttribute("Name", out value))
					level.Name = value;
				if (helper.ReadAttribute("Description", out value))
					level.Description = value;
				if (helper.ReadAttribute("Type", out value))
					level.Type = value;
				if (helper.ReadAttribute("Guid", out value))
					level.Guid = new Guid(value);
			}
			
			// The union path returns Level and Attribute children in document order, so their
			// saved interleaving is kept. Any other child element is ignored.
			foreach (XmlNode child in node.SelectNodes("Level|Attribute"))
				level.Items.Add(DeserializeLevelItem(level, child));

			// The level's property bag and its description and image references are read only
			// after its child items have been added.
			level.Properties.DeserializeFromXml<StringStorage>(node.CreateNavigator());
			level.LevelDescriptionAttribute.FromStorage((XmlElement)node, DESCRIPTION_ATTRIBUTE);
			level.LevelImageAttribute.FromStorage((XmlElement)node, IMAGE_ATTRIBUTE);
		}

		private static IStructureItem DeserializeLevelItem(TransactionLevel parentLevel, XmlNode node)
		{
			if (node.Name == "Attribute")
			{
				int id;
				bool isKey = false;

				XmlDocumentHelper helper = new XmlDocumentHelper(node);
				// A missing or zero Id throws, with the owning transaction's name in the message.
				if (!helper.ReadAttribute("Id", out id) || id == 0)
					throw new GxException(Messages.FormatAttributeInStructureMissing(parentLevel.Transaction.Name));

				CaldaTro.Common.Objects.Attribute attribute = CaldaTro.Common.Objects.Attribute.Get(parentLevel.Structure.KBObject.Model, id);
				if (attribute == null)
					throw new GxException(Messages.FormatAttributeInStructureDoesNotExist(id, parentLevel.Transaction.Name));

				helper.ReadAttribute("IsKey", ref isKey);

				TransactionAttribute att = new TransactionAttribute(parentLevel.Structure, attribute);
				// Parent is set right after construction, before the attribute is returned to be
				// added to the level.
				att.Parent = parentLevel;
				att.IsKey = isKey;
				att.Properties.DeserializeFromXml<StringStorage>(node.CreateNavigator());

				return att;
			}
			else if (node.Name == "Level")
			{
				TransactionLevel level = new TransactionLevel(parentLevel.Structure);
				// Parent must be set before DeserializeLevel, which reads Name, Description, Type
				// and Guid only when Parent is not null. Without it, a nested level would load
				// like a root and lose those values.
				level.Parent = parentLevel;
				DeserializeLevel(level, node);

				return level;
			}
			throw new GxException(Messages.FormatMEUnexpectedItemInTrnDefinition(node.Name));
		}
	}
}
