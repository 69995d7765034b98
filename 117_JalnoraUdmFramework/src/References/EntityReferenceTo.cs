/*
 * Holds the target side of an entity reference: the key it points to, a link type, a reference
 * type and optional link-type text, all set only at construction. Equality and hashing cover all
 * four values, so two instances with the same values compare equal. An implicit conversion yields
 * the target key.
 */
namespace Jalnora.Udm.Framework.References
{
	public class EntityReferenceTo
	{
		private EntityKey m_To;
		private int m_LinkType;
		private ReferenceType m_ReferenceType;
		private string m_LinkTypeInfo = null;

		/// <summary>
		/// The target key is required; a null key throws ArgumentNullException before any field is
		/// set.
		/// </summary>
		public EntityReferenceTo(EntityKey to, int linkType, ReferenceType referenceType)
		{
			if (to == null)
			{
				throw new System.ArgumentNullException("to");
			}
			else
			{
				m_To = to;
				m_LinkType = linkType;
				m_ReferenceType = referenceType;
			}
		}

		public EntityReferenceTo(EntityKey to, int linkType, ReferenceType referenceType, string linkTypeInfo)
			: this(to, linkType, referenceType)
		{
			m_LinkTypeInfo = linkTypeInfo;
		}

		/// <summary>
		/// Copies the target-side values of an existing EntityReference.
		/// </summary>
		public EntityReferenceTo(EntityReference reference)
			: this(reference.To, reference.LinkType, reference.ReferenceType, reference.LinkTypeInfo)
		{
		}

		public override bool Equals(object obj)
		{
			// Reference identity short-circuits before the field-by-field comparison.
			if (base.Equals(obj))
			{
				return true;
			}

			EntityReferenceTo other = obj as EntityReferenceTo;
			if (other == null)
			{
				return false;
			}
			// LinkTypeInfo is compared as strings, so two null infos count as equal.
			return To == other.To &&
				this.LinkType == other.LinkType &&
				this.ReferenceType == other.ReferenceType &&
				LinkTypeInfo == other.LinkTypeInfo;
		}

		public override int GetHashCode()
		{
			// A null LinkTypeInfo contributes 0 to the XOR, keeping hashing consistent with Equals
			// treating null as equal to null.
			return
				To.GetHashCode() ^ this.LinkType.GetHashCode() ^ this.ReferenceType.GetHashCode() ^
				(LinkTypeInfo != null ? LinkTypeInfo.GetHashCode() : 0);
		}

		/// <summary>
		/// A null reference converts to a null key instead of throwing.
		/// </summary>
		public static implicit operator EntityKey(EntityReferenceTo refTo)
		{
			if (refTo == null)
			{
				return null;
			}
			else
			{
				return refTo.To;
			}
		}

		public EntityKey To
		{
			get { return m_To; }
		}

		public int LinkType
		{
			get { return m_LinkType; }
		}

		public ReferenceType ReferenceType
		{
			get { return m_ReferenceType; }
		}

		public string LinkTypeInfo
		{
			get { return m_LinkTypeInfo; }
		}
	}
}
