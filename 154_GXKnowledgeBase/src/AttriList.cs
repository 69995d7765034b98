/*
 * A list of GXAttribute objects kept in an ArrayList, with set-style operations (containment,
 * difference, intersection, append) built from linear scans over it. Membership by attribute goes
 * through GXAttribute.Equals, which GXObject defines by last update, class and id. Equals and
 * GetHashCode treat two lists as the same when each contains every element of the other, so order
 * and repetition do not matter. Because each membership test is a scan, Diff, Intersect and
 * AddRange without duplicates take time proportional to the product of both sizes.
 */
using System.Collections;

namespace GXKnowledgeBase
{
	public class AttriList: IEnumerable
	{
		private ArrayList m_List = new ArrayList();

		public AttriList()
		{
		}
		public AttriList(GXAttribute att)
			: this()
		{
			Add(att);
		}
		public int Add(GXAttribute att)
		{
			return m_List.Add(att);
		}
		/// <summary>
		/// Each element is cast to GXAttribute, so any other type throws InvalidCastException.
		/// Without duplicates, each element is checked against the list as it grows, so repeats
		/// inside list are dropped too: adding [A, A] to an empty list gives [A].
		/// </summary>
		public void AddRange(IEnumerable list, bool addDuplicates)
		{
			foreach (GXAttribute att in list)
			{
				if (addDuplicates || !this.Contains(att))
				{
					Add(att);
				}
			}
		}
		public void Insert(int index, GXAttribute att)
		{
			m_List.Insert(index, att);
		}
		public GXAttribute this[int index]
		{
			get
			{
				return (GXAttribute)m_List[index];
			}
			set
			{
				m_List[index] = value;
			}
		}
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// Matches on Id alone and returns the first hit in list order, or null when none matches.
		/// </summary>
		public GXAttribute GetById(int iId)
		{
			foreach (GXAttribute att in this)
			{
				if (att.Id== iId)
				{
					return att;
				}
			}
			return null;
		}

		/// <summary>
		/// A stored attribute with the same id but a different LastUpdate does not match here,
		/// unlike Contains(int).
		/// </summary>
		public bool Contains(GXAttribute attri)
		{
			if (attri == null) return false;
			foreach (GXAttribute att in this)
			{
				if (attri.Equals(att))
				{
					return true;
				}
			}
			return false;
		}
		public bool Contains(int attId)
		{
			foreach (GXAttribute attri in this)
			{
				if (attri.Id== attId)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Compares names case-insensitively by upper-casing both sides; a null attName or a null
		/// attribute Name throws NullReferenceException.
		/// </summary>
		public bool Contains(string attName)
		{
			foreach (GXAttribute attri in this)
			{
				if (attri.Name.ToUpper() == attName.ToUpper())
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// True when every element of list is in this one; an empty list gives true.
		/// </summary>
		public bool Contains(AttriList list)
		{
			foreach (GXAttribute att in list)
			{
				if (!Contains(att))
				{
					return false;
				}
			}
			return true;
		}
		public override bool Equals(object obj)
		{
			if (obj != null && obj is AttriList)
			{
				AttriList list = (AttriList)obj;
				// Mutual containment ignores order and counts, so [A, B] equals [B, A, A].
				return Contains(list) && list.Contains(this);
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Keeps the order and any duplicates of this list.
		/// </summary>
		public AttriList Diff(AttriList otherList)
		{
			AttriList diff = new AttriList();
			foreach (GXAttribute att in this)
			{
				if (!otherList.Contains(att))
				{
					diff.Add(att);
				}
			}
			return diff;
		}
		/// <summary>
		/// The new list holds the same attribute objects, not copies of them.
		/// </summary>
		public AttriList Copy()
		{
			AttriList newList = new AttriList();
			foreach (GXAttribute att in this)
			{
				newList.Add(att);
			}
			return newList;
		}
		/// <summary>
		/// Duplicates are kept: [A] appended with [A, B] gives [A, A, B].
		/// </summary>
		public AttriList Append(AttriList second)
		{
			AttriList append = this.Copy();
			foreach (GXAttribute att in second)
			{
				append.Add(att);
			}
			return append;
		}
		/// <summary>
		/// Order and duplicates come from this list, not from second.
		/// </summary>
		public AttriList Intersect(AttriList second)
		{
			AttriList intersect = new AttriList();
			foreach (GXAttribute att in this)
			{
				if (second.Contains(att))
				{
					intersect.Add(att);
				}
			}
			return intersect;
		}
		public void RemoveAt(int index)
		{
			m_List.RemoveAt(index);
		}
		internal AttriList Reverse()
		{
			AttriList reversed = new AttriList();
			// Inserting each element at index 0 puts the last one first: [A, B, C] gives [C, B,
			// A].
			foreach (GXAttribute att in this)
			{
				reversed.Insert(0, att);
			}
			return reversed;
		}
		public string AttributesString()
		{
			return AttributesString(", ", "");
		}
		/// <summary>
		/// The separator is added only once the text so far is non-empty: with ", " and "&amp;",
		/// [A, B] gives "&amp;A, &amp;B".
		/// </summary>
		public string AttributesString(string separator, string prefix)
		{
			string toString = "";
			foreach (GXAttribute att in this)
			{
				toString += (toString != "" ? separator : "") + prefix + att.Name;
			}
			return toString;
		}
		public override string ToString()
		{
			return AttributesString(", ", "");
		}
		/// <summary>
		/// XOR of the hashes of distinct elements ignores order and repetition, as Equals does.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 0;
			AttriList distinct = new AttriList();
			// Dropping repeats first keeps [A, A] from XORing to 0, which would differ from the
			// hash of the equal list [A].
			distinct.AddRange(this, false);
			foreach (GXAttribute att in distinct)
			{
				result ^= att.GetHashCode();
			}
			return result;
		}
		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
}
