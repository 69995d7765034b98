/*
 * Collections of attribute inferences, each tying a transaction level and a table subordination to
 * the attributes inferred through it. Both filter methods scan the whole list and return a new
 * collection holding the same entry objects in their original order, empty when nothing matches.
 * Add is internal, so code outside the assembly can only read and filter.
 */
using System.Collections;

namespace GXKnowledgeBase
{
	public sealed class GXAttributeInferences: IEnumerable
	{
		private ArrayList m_List = new ArrayList();

		public GXAttributeInferences()
		{
		}

		#region Properties
		public GXAttributeInference this[int index]
		{
			get { return (GXAttributeInference)m_List[index]; }
			set { m_List[index] = value; }
		}
		public int Count
		{
			get { return m_List.Count; }
		}
		#endregion
		#region Methods
		internal int Add(GXAttributeInference attInference)
		{
			return m_List.Add(attInference);
		}
		public GXAttributeInferences GetBySubordination(GXTableSubordination subordination)
		{
			GXAttributeInferences attInferences = new GXAttributeInferences();
			foreach (GXAttributeInference attInference in this)
			{
				// Matching relies on the subordination's own Equals.
				if (attInference.Subordination.Equals(subordination))
				{
					attInferences.Add(attInference);
				}
			}
			return attInferences;
		}
		public GXAttributeInferences GetByKeyAttributes(AttriList atts)
		{
			GXAttributeInferences attInferences = new GXAttributeInferences();
			foreach (GXAttributeInference attInference in this)
			{
				// An entry is kept when the subordinated key attributes contain every attribute in
				// atts.
				if (attInference.KeyAttributes.GetSubordinated().Contains(atts))
				{
					attInferences.Add(attInference);
				}
			}
			return attInferences;
		}
		#endregion

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
	public sealed class GXAttributeInference
	{
		private GXTrnLevel m_InferringLevel;
		private GXTableSubordination m_Subordination;
		/// <summary>
		/// Starts empty and is filled through the returned object, since the property has no
		/// setter.
		/// </summary>
		private GXSubordinationAttributes m_InferredAttributes = new GXSubordinationAttributes();

		internal GXAttributeInference(GXTrnLevel trnLevel, GXTableSubordination subordination)
		{
			m_InferringLevel = trnLevel;
			m_Subordination = subordination;
		}
		public GXTransaction InferringTransaction
		{
			get { return m_InferringLevel.Transaction; }
		}
		public GXTrnLevel InferringLevel
		{
			get { return m_InferringLevel; }
		}
		public GXTableSubordination Subordination
		{
			get { return m_Subordination; }
			set { m_Subordination = value; }
		}
		public GXSubordinationAttributes KeyAttributes
		{
			// Read through the current Subordination, so assigning a new one also changes the key
			// attributes.
			get { return m_Subordination.SubordinationAttributes; }
		}
		public GXSubordinationAttributes InferredAttributes
		{
			get { return m_InferredAttributes; }
		}
		public override string ToString()
		{
			const char sep = ' ';
			// Gives, for a transaction named Invoice, "[INVOICE] " then the key attributes, " -> "
			// and the inferred ones.
			return string.Format("[{0}]" + sep + "{1} -> {2}", InferringTransaction.Name.ToUpper(), KeyAttributes.ToString(), InferredAttributes.ToString());
		}
	}
}
