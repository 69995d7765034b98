using System.Collections;

namespace GXKnowledgeBase
{
	/// <summary>
	/// One pair of a subordination: the superordinated table's attribute and the subordinated table's attribute that
	/// refers to it (the same attribute, or a subtype of it).
	/// </summary>
	public sealed class GXSubordinationAttribute
	{
		private GXAttribute m_SuperordinatedAttribute;
		private GXAttribute m_SubordinatedAttribute;

		internal GXSubordinationAttribute(int model, int superordinatedAttributeId, int subordinatedAttributeId)
			: this(KnowledgeBase.KB.GetAttribute(model, superordinatedAttributeId, true), KnowledgeBase.KB.GetAttribute(model, subordinatedAttributeId, true))
		{
		}

		internal GXSubordinationAttribute(GXAttribute superordinatedAttribute, GXAttribute subordinatedAttribute)
		{
			m_SuperordinatedAttribute = superordinatedAttribute;
			m_SubordinatedAttribute = subordinatedAttribute;
		}

		public GXAttribute SuperordinatedAttribute
		{
			get { return m_SuperordinatedAttribute; }
		}

		public GXAttribute SubordinatedAttribute
		{
			get { return m_SubordinatedAttribute; }
		}

		/// <summary>
		/// True when both sides are the same attribute (a direct subordination, not one through a subtype).
		/// </summary>
		public bool IsSameAttribute()
		{
			return m_SuperordinatedAttribute.Id == m_SubordinatedAttribute.Id;
		}

		public override bool Equals(object obj)
		{
			GXSubordinationAttribute other = obj as GXSubordinationAttribute;
			return other != null && other.m_SuperordinatedAttribute.Equals(m_SuperordinatedAttribute) && other.m_SubordinatedAttribute.Equals(m_SubordinatedAttribute);
		}

		public override int GetHashCode()
		{
			return m_SuperordinatedAttribute.GetHashCode() ^ m_SubordinatedAttribute.GetHashCode();
		}

		public override string ToString()
		{
			if (IsSameAttribute())
				return m_SubordinatedAttribute.Name;
			return string.Format("{0}={1}", m_SubordinatedAttribute.Name, m_SuperordinatedAttribute.Name);
		}
	}

	/// <summary>
	/// The attribute pairs of a subordination or an inference, in the order they were added.
	/// </summary>
	public sealed class GXSubordinationAttributes : IEnumerable
	{
		private ArrayList m_List = new ArrayList();

		internal int Add(GXSubordinationAttribute attribute)
		{
			return m_List.Add(attribute);
		}

		public GXSubordinationAttribute this[int index]
		{
			get { return (GXSubordinationAttribute)m_List[index]; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		/// <summary>
		/// The subordinated side of every pair, in order.
		/// </summary>
		public AttriList GetSubordinated()
		{
			AttriList list = new AttriList();
			foreach (GXSubordinationAttribute attribute in m_List)
				list.Add(attribute.SubordinatedAttribute);
			return list;
		}

		public bool Contains(GXAttribute attribute)
		{
			return GetSubordinated().Contains(attribute);
		}

		public override bool Equals(object obj)
		{
			GXSubordinationAttributes other = obj as GXSubordinationAttributes;
			if (other == null || other.Count != Count)
				return false;
			for (int i = 0; i < Count; i++)
				if (!this[i].Equals(other[i]))
					return false;
			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;
			foreach (GXSubordinationAttribute attribute in m_List)
				hash ^= attribute.GetHashCode();
			return hash;
		}

		public override string ToString()
		{
			string[] names = new string[m_List.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = this[i].ToString();
			return "(" + string.Join(", ", names) + ")";
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
}
