using System;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	public enum IndexOrder
	{
		Ascending = 0,
		Descending = 1
	}

	/// <summary>
	/// An attribute of an index with the order it is sorted in.
	/// </summary>
	public class IndexMember
	{
		readonly KBObjectPart m_Part;

		public IndexMember(KBObjectPart part)
		{
			m_Part = part;
		}

		public KBObjectPart Part
		{
			get { return m_Part; }
		}

		public EntityKey AttributeKey { get; set; }

		public IndexOrder Order { get; set; }

		/// <summary>
		/// The member's attribute, looked up by key in the part's model; null when it is gone.
		/// </summary>
		public CaldaTro.Common.Objects.Attribute Attribute
		{
			get
			{
				if (AttributeKey == null || m_Part == null)
					return null;
				return CaldaTro.Common.Objects.Attribute.Get(m_Part.Model, AttributeKey.Id);
			}
		}

		public string Name
		{
			get
			{
				CaldaTro.Common.Objects.Attribute att = Attribute;
				return att != null ? att.Name : string.Empty;
			}
		}

		/// <summary>
		/// Members are equal when they sort the same attribute the same way, which is how two
		/// indexes are found to be the same.
		/// </summary>
		public override bool Equals(object obj)
		{
			IndexMember other = obj as IndexMember;
			return other != null && Order == other.Order && Equals(AttributeKey, other.AttributeKey);
		}

		public override int GetHashCode()
		{
			return (AttributeKey != null ? AttributeKey.GetHashCode() : 0) ^ Order.GetHashCode();
		}
	}

	/// <summary>
	/// Writes and reads index members as &lt;Members&gt;&lt;Member Order=".." Key=".."/&gt;...
	/// </summary>
	internal static class IndexMembersSerializer
	{
		public static byte[] ToBytes(BaseCollection<IndexMember> members)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Members");
			doc.AppendChild(root);
			foreach (IndexMember member in members)
			{
				XmlElement e = doc.CreateElement("Member");
				e.SetAttribute("Order", member.Order.ToString());
				e.SetAttribute("Key", member.AttributeKey != null ? member.AttributeKey.ToString() : string.Empty);
				root.AppendChild(e);
			}
			return Encoding.UTF8.GetBytes(doc.OuterXml);
		}

		public static void FromBytes(KBObjectPart part, BaseCollection<IndexMember> members, byte[] data)
		{
			members.Clear();
			if (data == null || data.Length == 0)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlElement e in doc.SelectNodes("Members/Member"))
			{
				IndexMember member = new IndexMember(part);
				EntityKey key;
				if (EntityKey.TryParse(e.GetAttribute("Key"), out key))
					member.AttributeKey = key;
				member.Order = (IndexOrder)Enum.Parse(typeof(IndexOrder), e.GetAttribute("Order"), true);
				members.Add(member);
			}
		}
	}
}
