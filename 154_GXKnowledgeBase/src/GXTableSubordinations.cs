/*
 * Holds a table's subordination relations in an ArrayList. Items are added only through the
 * internal Add, and the public GetEnumerator lets callers use foreach over the
 * GXTableSubordination items.
 */
using System.Collections;

namespace GXKnowledgeBase
{
	public sealed class GXTableSubordinations
	{
		private ArrayList	m_List = new ArrayList ();

		internal int Add ( GXTableSubordination subordination )
		{
			return m_List.Add ( subordination );
		}

		public GXTableSubordination this[int index]
		{
			get { return (GXTableSubordination)m_List[index]; }
			set { m_List[index] = value; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
}
