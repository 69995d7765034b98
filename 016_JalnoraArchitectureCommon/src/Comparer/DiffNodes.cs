/*
 * Holds the ordered children of a comparison node. A list keeps order and index access, and a
 * dictionary keyed by node key supports lookup. Both are created together on the first add, so
 * every reader checks for null and treats that case as empty. When the collection belongs to a
 * node, each add or clear tells that parent to drop its cached size, so the parent's next Size
 * read recomputes recursively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Architecture.Common.Comparer
{
	public class DiffNodes : IEnumerable<DiffNode>
	{
		private IList<DiffNode> m_List;
		private IDictionary<string, DiffNode> m_Hash;
		private readonly DiffNode m_Parent;

		internal DiffNodes(DiffNode parent)
		{
			m_Parent = parent;
		}

		public DiffNodes()
		{
			m_Parent = null;
		}

		public void AddNodes(IEnumerable<DiffNode> nodes)
		{
			foreach(DiffNode node in nodes)
			{
				AddNode(node);
			}
		}
		
		public void AddNode(DiffNode node)
		{
			InitializeStructures();
			m_List.Add(node);
			// A key already present makes Dictionary.Add throw, and by then the node has already
			// been appended to the list.
			m_Hash.Add(node.Key, node);
			if (m_Parent != null)
				m_Parent.NodesCollectionSizeChanged();
		}

		private void InitializeStructures()
		{
			if (m_List == null)
			{
				m_List = new List<DiffNode>();
				m_Hash = new Dictionary<string, DiffNode>();
			}
		}

		public void AddNode(DiffNode node, int position)
		{
			InitializeStructures();
			// Position must be between 0 and Count, or List.Insert throws
			// ArgumentOutOfRangeException.
			m_List.Insert(position, node);
			m_Hash.Add(node.Key, node);
			if (m_Parent != null)
				m_Parent.NodesCollectionSizeChanged();
		}
		
		public void Clear()
		{
			if (m_List != null)
			{
				m_List.Clear();
				m_Hash.Clear();
				if (m_Parent != null)
					m_Parent.NodesCollectionSizeChanged();
			}
		}

		public int Size
		{
			get
			{
				int size = 0;
				if (m_List != null)
				{
					// Sums each child's own recursive Size. The owning node adds 1 for itself on
					// top of this total.
					size += m_List.Sum(node => node.Size);
				}
				return size;
			}
		}

		public int Count
		{
			get 
			{
				if (m_List == null)
					return 0;
				else
					return m_List.Count; 
			}
		}

		public DiffNode Get(Services.Comparer.ModelComponent compDef, string key)
		{
			DiffNode node = null;
			if (m_Hash != null && !string.IsNullOrEmpty(key))
				m_Hash.TryGetValue((compDef.Name + ":" + (compDef.Key.IgnoreCase ? key.ToLowerInvariant() : key)), out node);
			return node;
		}

		public DiffNode this[int index]
		{
			get 
			{
				if (m_List == null)
					return null;
				else
					return m_List[index];
			}
		}

		#region IEnumerable<DiffNode> Members

		public IEnumerator<DiffNode> GetEnumerator()
		{
			if (m_List != null)
			    return m_List.GetEnumerator();
            else
                return EmptyEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

        private static IEnumerator<DiffNode> EmptyEnumerator()
        {
            yield break;
        }

		public IEnumerable<DiffNode> GetComponents(string componentName)
		{
			return this.Where(node => node.ComponentName == componentName);
		}
	}
}
