/*
 * Ordered collection of knowledge base objects backed by an ArrayList. Contains, Intersect and the
 * no-duplicates AddRange all rely on ArrayList.IndexOf, which compares with Equals. Each of these
 * scans the whole list per element, so the cost grows with the product of both sizes.
 */
using System;
using System.Collections;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Summary description for GXObjectList.
	/// </summary>
	public class GXObjectList : ICollection
	{
		private ArrayList m_List = new ArrayList();

		/// <summary>
		/// Initializes an empty list.
		/// </summary>
		public GXObjectList()
		{
		}

		public GXObject this[int index]
		{
			get
			{
				return (GXObject) m_List[index];
			}
			set
			{
				m_List[index] = value;
			}
		}

		public override string ToString()
		{
			string res = "";
			foreach (GXObject obj in this)
			{
				// Joins the items with ", ", and an empty list gives an empty string.
				res += (res != ""? ", " : "") + obj.ToString();
			}
			return res;
		}

		public bool Contains(GXObject obj)
		{
			return IndexOf(obj) != -1;
		}

		public bool Contains(GXObjectList list)
		{
			// This is a subset test: it is true when every object of list is found here, and true
			// for an empty list.
			foreach (GXObject obj in list)
			{
				if (!Contains(obj))
				{
					return false;
				}
			}
			return true;
		}

		public GXObjectList Copy()
		{
			// Shallow copy: the new list holds the same object references.
			GXObjectList copy = new GXObjectList();
			foreach (GXObject obj in this)
			{
				copy.Add(obj);
			}
			return copy;
		}

		public GXObjectList Intersect(GXObjectList list)
		{
			GXObjectList intersection = new GXObjectList();
			foreach (GXObject obj in this)
			{
				// Keeps this list's order and duplicates, so an object repeated here is also
				// repeated in the result.
				if (list.Contains(obj))
				{
					intersection.Add(obj);
				}
			}
			return intersection;
		}

		public GXObject GetById(GXClass objCls, int objId)
		{
			foreach (GXObject obj in this)
			{
				if (obj.ObjClass == objCls && obj.Id == objId)
				{
					return obj;
				}
			}
			return null;
		}

		public void Sort(IComparer comparer)
		{
			m_List.Sort(comparer);
		}

		public void SortById()
		{
			Sort(new GXObjectIdComparer());
		}

		public void SortByName()
		{
			Sort(new GXObjectNameComparer());
		}

		#region System.ICollection
		public int Add(GXObject obj)
		{
			return m_List.Add(obj);
		}

		public void AddRange(ICollection c)
		{
			AddRange(c, true);
		}

		public void AddRange(ICollection c, bool addDuplicates)
		{
			foreach (GXObject obj in c)
			{
				// With addDuplicates false, each incoming object is checked against the list as it
				// grows. Duplicates inside c are therefore dropped too.
				if (addDuplicates || !Contains(obj))
				{
					Add(obj);
				}
			}
		}

		public void Clear()
		{
			m_List.Clear();
		}

		public int IndexOf(GXObject obj)
		{
			return m_List.IndexOf(obj);
		}

		public void Insert(int index, GXObject obj)
		{
			m_List.Insert(index, obj);
		}

		public void Remove(GXObject obj)
		{
			m_List.Remove(obj);
		}

		public void RemoveAt(int index)
		{
			m_List.RemoveAt(index);
		}

		public bool IsSynchronized
		{
			get
			{
				return m_List.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		public void CopyTo(Array array, int index)
		{
			m_List.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get
			{
				return m_List.SyncRoot;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
		#endregion
	}
}
