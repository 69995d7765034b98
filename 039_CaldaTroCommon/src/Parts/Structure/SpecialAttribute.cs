/*
 * Holds the attribute chosen for a special role on a transaction level, which is either set
 * explicitly or computed lazily by the supplied default function. Explicit sets and IsDefault
 * changes call the level's OnStructureChanged. ResetDefault only drops a cached default, so it is
 * recomputed on the next read. FromExport reads a name, FromStorage reads a numeric id, and
 * ToStorage writes the id only for an explicit choice.
 */
using System;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common;
using Jalnora.Common;
using System.Xml.Serialization;


namespace CaldaTro.Common.Parts.Structure
{
	public class SpecialAttribute
	{
		private readonly TransactionLevel m_Level;
		private readonly Func<TransactionLevel, TransactionAttribute> m_CalculateDefault;
		private TransactionAttribute m_Attribute;
		/// <summary>
		/// A new instance is in default state until Attribute is assigned.
		/// </summary>
		private bool m_IsDefault = true;


		internal SpecialAttribute(TransactionLevel level, Func<TransactionLevel, TransactionAttribute> calculateDefault)
		{
			m_Level = level;
			m_CalculateDefault = calculateDefault;
		}

		public TransactionAttribute Attribute
		{
			get
			{
				// The default is cached after the first computation. If the default function
				// returns null, it is recomputed on every read.
				if(IsDefault && m_Attribute == null)
				{
					m_Attribute = GetDefaultAttribute(m_Level);
				}

				return m_Attribute;
			}

			// Any assignment, null included, makes the choice explicit, so null here means no
			// attribute rather than the default.
			set
			{
				m_Attribute = value;
				m_IsDefault = false;
				m_Level.OnStructureChanged();
			}
		}

		
		/// <summary>
		/// Recomputes on every call and leaves the cache untouched.
		/// </summary>
		public TransactionAttribute DefaultAttribute
		{
			get
			{
				return GetDefaultAttribute(m_Level);
			}
		}

		
		public bool IsDefault
		{
			get
			{
				return m_IsDefault;
			}
			set
			{
				m_IsDefault = value;

				if(m_IsDefault)
					m_Attribute = null;

				m_Level.OnStructureChanged();
			}
		}

		private TransactionAttribute GetDefaultAttribute(TransactionLevel level)
		{
			return m_CalculateDefault(level);
		}


		internal void ResetDefault()
		{
			if(m_IsDefault)
				m_Attribute = null;
		}

		/// <summary>
		/// "(None)" clears the choice explicitly. A name that matches none of the level's
		/// attributes leaves the current state unchanged.
		/// </summary>
		internal void FromExport(XmlNode element, string elementName)
		{
			var node = element.SelectSingleNode(elementName);
			string attName = (node != null) ? node.InnerText : string.Empty;
			if(attName == KmwSpecialAttributeSerializer.NONE)
			{
				this.Attribute = null;
				return;
			}

			TransactionAttribute att = m_Level.Attributes.FirstOrDefault(a => a.Name == attName);
			if(att != null) this.Attribute = att;
		}

		internal void FromStorage(XmlNode element, string attName)
		{
			int attId;
			// A missing or non-numeric value leaves the state unchanged. An id of zero or less,
			// such as the -1 that ToStorage writes, clears the choice explicitly. A positive id
			// with no matching attribute also changes nothing.
			if(element.Attributes[attName] != null && int.TryParse(element.Attributes[attName].Value, out attId))
			{
				if(attId > 0)
				{
					TransactionAttribute att = m_Level.Attributes.FirstOrDefault(a => a.Id == attId);
					if(att != null) this.Attribute = att;
				}
				else
					this.Attribute = null;
			}
		}

		internal void ToStorage(XmlWriter xtw, string attName)
		{
			// In default state nothing is written, so reading it back keeps the default.
			if(!IsDefault)
				xtw.WriteAttributeString(attName, (Attribute != null ? Attribute.Id : -1).ToString());
		}

		public static implicit operator TransactionAttribute(SpecialAttribute attribute)
		{
			if(attribute == null)
				return null;

			return attribute.Attribute;
		}

		/// <summary>
		/// Like the other conversion, a null SpecialAttribute gives null.
		/// </summary>
		public static implicit operator CaldaTro.Common.Objects.Attribute(SpecialAttribute attribute)
		{
			return (CaldaTro.Common.Objects.Attribute)(attribute != null ? attribute.Attribute : null);
		}
	}
}
