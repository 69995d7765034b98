/*
 * Converts a group structure's member list to and from UTF-8 XML bytes. Writing produces a Group
 * element with one Member element per member, holding the subtype attribute's Id. Reading parses
 * that XML, replaces the part's members, and looks up each Id in the part's model, so the
 * referenced attributes must already exist there.
 */
using System;
using System.Text;
using System.Xml;

using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Parts
{
	internal class GroupStructureConverter
	{
		private static Encoding m_Encoding = new UTF8Encoding();

		/// <summary>
		/// The XML is first built as a string and then encoded with the shared UTF-8 encoding to
		/// produce the returned bytes.
		/// </summary>
		public static void ToByteArray(GroupStructurePart group, out byte[] data)
		{
			using (System.IO.StringWriter sw = new System.IO.StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();

					SerializeGroup(group, xtw);

					xtw.WriteEndDocument();
				}

				data = m_Encoding.GetBytes(sw.ToString());
			}
		}

		private static void SerializeGroup(GroupStructurePart group, XmlTextWriter xtw)
		{
			xtw.WriteStartElement("Group");
			
			foreach (GroupMember member in group.Members)
			{
				SerializeGroupMember(member, xtw);
			}

			xtw.WriteEndElement();
		}

		private static void SerializeGroupMember(GroupMember member, XmlTextWriter xtw)
		{
			xtw.WriteStartElement("Member");

			// Only the subtype's Id is stored, so a member reads back through Attribute.Get as the
			// same attribute.
			xtw.WriteAttributeString("Subtype", member.Subtype.Id.ToString());

			xtw.WriteEndElement();
		}

		public static void FromByteArray(GroupStructurePart group, byte[] data)
		{
			// Null or empty data leaves the current members as they are.
			if (data != null && data.Length > 0)
			{
				XmlDocument xdocGroup = new XmlDocument();
				xdocGroup.XmlResolver = null;
				xdocGroup.LoadXml(m_Encoding.GetString(data));

				// Members are cleared before any Member is read, so an exception below leaves only
				// the members added before it.
				group.Members.Clear();

				DeserializeGroup(group, xdocGroup.SelectSingleNode("Group"));
			}
		}

		private static void DeserializeGroup(GroupStructurePart group, XmlNode groupNode)
		{
			foreach (XmlNode node in groupNode.SelectNodes("Member"))
			{
				XmlDocumentHelper xdh = new XmlDocumentHelper(node);

				// Get subtype information
				int subtypeGuid = 0;
				// A missing, unparsable or zero Subtype value stops the whole load with a
				// GxException.
				if (!xdh.ReadAttribute("Subtype", out subtypeGuid) || subtypeGuid == 0)
				{
					throw new GxException("Missing subtype id in group definition");
				}

				// Type definition MUST exist
				Attribute definition = Attribute.Get(group.KBObject.Model, subtypeGuid);
				if (definition == null)
				{
					throw new GxException(string.Format("Attribute '{0}' in group definition does not exist", subtypeGuid));
				}

				GroupMember member = new GroupMember(group);
				member.Subtype = definition;

				// Add the member to the list
				group.Members.Add(member);
			}
		}
	}
}
