/*
 * Holds a table's indexes in an ArrayList. Indexes are added only through the internal Add, and
 * the public GetEnumerator lets callers use foreach over the GXTableIndex items.
 */
using System.Collections;

namespace GXKnowledgeBase
{
	public sealed class GXTableIndexes
	{
		private ArrayList	m_List = new ArrayList ();

		internal int Add ( GXTableIndex tableIndex )
		{
			return m_List.Add ( tableIndex );
		}

		public GXTableIndex this[int index]
		{
			get { return (GXTableIndex)m_List[index]; }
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
