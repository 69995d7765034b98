/*
 * Works out which attributes of a transaction level are inferred from superordinated tables.
 * GetInferences goes through each superordination of the level's table whose subordinated
 * attributes the level contains. For every transaction associated with the superordinated table,
 * it builds one inference, either direct or subtype based. Direct inferences pair a foreign
 * attribute with itself when it is also a parent key of the super level. Subtype based ones pair a
 * foreign attribute with the first parent key it is a subtype of.
 */
using System;
using System.Diagnostics;

namespace GXKnowledgeBase.Lookup
{
	// Responsibility: Get inferences for a transaction level
	internal sealed class InferenceLookup : BaseLookup
	{
		public InferenceLookup(KnowledgeBase kb) : base(kb)
		{
		}

		public GXAttributeInferences GetInferences(GXTrnLevel level)
		{
			GXAttributeInferences inferences = new GXAttributeInferences();
			GXTableSubordination subordination;
			GXAttributeInference inference;
			GXTrnLevel superLevel;
			foreach (GXTableSubordination subordination_loopVariable in level.Table.SuperordinatedTables)
			{
				subordination = subordination_loopVariable;
				if (level.Attributes.Contains(subordination.SubordinationAttributes.GetSubordinated()))
				{
					foreach (GXTransaction superTrn in subordination.SuperordinatedTable.AssociatedTransactions)
					{
						inference = null;
						superLevel = superTrn.GetLevelWithTable(subordination.SuperordinatedTable);
						// Each associated transaction is expected to have a level holding the
						// superordinated table.
						Trace.Assert(superLevel != null);
						if (!subordination.IsSubtypeBased())
						{
							inference = GetDirectInference(level, superTrn, superLevel, subordination);
						}
						else
						{
							inference = GetSubtypeBasedInference(level, superTrn, superLevel, subordination);
						}		            
						// Both builders return a new inference, so one is added per associated
						// transaction even when it infers no attributes.
						if (inference != null)
						{
							inferences.Add(inference);
						}
					}
				}
			}
			return inferences;
		}

		private GXAttributeInference GetDirectInference(GXTrnLevel level, GXTransaction superTrn, GXTrnLevel superLevel, GXTableSubordination subordination)
		{
			GXAttributeInference inference = new GXAttributeInference(superLevel, subordination);
			AttriList superParentKeys = superLevel.ParentAttributes;
			foreach (GXAttribute foreignAtt in level.ForeignAttributes)
			{
				if (superParentKeys.Contains(foreignAtt))
				{
					// The same attribute sits on both sides of the pair, because the foreign key
					// and the parent key are one attribute.
					inference.InferredAttributes.Add(new GXSubordinationAttribute(foreignAtt, foreignAtt));
				}
			}	            
			return inference;
		}

		private GXAttributeInference GetSubtypeBasedInference(GXTrnLevel level, GXTransaction superTrn, GXTrnLevel superLevel, GXTableSubordination subordination)
		{
			GXAttributeInference inference = new GXAttributeInference(superLevel, subordination);
			GXSubtypeGroup subtypeGroup = subordination.SubtypeGroup;
			// A subtype based subordination with no group yields an inference with no attributes.
			if (subtypeGroup != null)
			{
				foreach (GXAttribute foreignAtt in level.ForeignAttributes)
				{
					SeekInferringAttribute(inference, subtypeGroup, foreignAtt);
				}				
			}
			return inference;
		}

		/// <summary>
		/// Matches only attributes in the group's inferred set. The loop stops at the first parent
		/// key of the inferring level that att is a subtype of, so at most one pair is added per
		/// attribute, with the super attribute first.
		/// </summary>
		private void SeekInferringAttribute(GXAttributeInference inference, GXSubtypeGroup group, GXAttribute att)
		{
			if (group.InferredAttributes.Contains(att))
			{
				AttriList superParentKeys = inference.InferringLevel.ParentAttributes;
				foreach (GXAttribute superAtt in superParentKeys)
				{
					if (m_KB.SubtypeGroupLookup.IsAttributeSubtypeOf(att, superAtt))
					{						
						inference.InferredAttributes.Add(new GXSubordinationAttribute(superAtt, att));
						break;
					}
				}
			}
		}
	}
}
