using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// How a transaction level relates to a level of another (or the same) transaction: the key
	/// attributes that join them and, when the relation goes through a subtype group, that group.
	/// </summary>
	public class TransactionLevelRelation
	{
		readonly List<AttributeRelation> m_KeyAttributes;

		public TransactionLevelRelation(TransactionLevel baseLevel, TransactionLevel relatedLevel, IEnumerable<AttributeRelation> keyAttributes, Group groupRelation)
		{
			BaseLevel = baseLevel;
			RelatedLevel = relatedLevel;
			m_KeyAttributes = new List<AttributeRelation>(keyAttributes ?? Enumerable.Empty<AttributeRelation>());
			GroupRelation = groupRelation;
		}

		public TransactionLevel BaseLevel { get; private set; }
		public TransactionLevel RelatedLevel { get; private set; }
		public Group GroupRelation { get; private set; }

		public Transaction BaseTransaction
		{
			get { return BaseLevel.Transaction; }
		}

		public Transaction RelatedTransaction
		{
			get { return RelatedLevel.Transaction; }
		}

		public IEnumerable<AttributeRelation> KeyAttributes
		{
			get { return m_KeyAttributes; }
		}

		/// <summary>
		/// Whether the attribute is one of the related side's join attributes.
		/// </summary>
		public bool ContainsRelatedAttribute(Attribute attribute)
		{
			return m_KeyAttributes.Any(r => r.Related == attribute);
		}
	}
}
