/*
 * Represents one node in a comparison tree. Each node has a key built from the component name and
 * key, a node type that starts as Equal, and a collection of child nodes. Size counts this node
 * plus all its descendants and is cached, with -1 marking the cache as stale. Adding or clearing
 * children resets the cache, and so does changing the type.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Comparer
{
	public class DiffNode
	{
		private readonly string m_NodeKey;
		private readonly string m_ComponentName;
		private int m_Size;
		private NodeType m_NodeType;
		private readonly DiffNodes m_Nodes;
		
		public DiffNode(string componentName, string componentKey)
			: this(componentName, componentKey, true)
		{
		}
		
		public DiffNode(string componentName, string componentKey, bool caseSensitive)
		{
			// If either part is empty, the key is empty. For ("Table", "Customer") with
			// caseSensitive false, the key is "Table:customer".
			if (string.IsNullOrEmpty(componentName) || string.IsNullOrEmpty(componentKey))
                m_NodeKey = string.Empty;
            else
                m_NodeKey = componentName + ":" + (caseSensitive ? componentKey : componentKey.ToLowerInvariant());
			m_Nodes = new DiffNodes(this);
			m_NodeType = NodeType.Equal;
			m_ComponentName = componentName;
			NodesCollectionSizeChanged();
		}

		public DiffNodes Nodes
		{
			get { return m_Nodes; }
		}
		
		public int Size
		{
			// A leaf gives 1 + 0 = 1. A node with two leaf children gives 1 + 2 = 3, and that
			// value is kept until the cache is reset.
			get { return (m_Size == -1 ? (m_Size = 1 + this.Nodes.Size) : m_Size); }
		}

		internal void NodesCollectionSizeChanged()
		{
			m_Size = -1;
		}

		public NodeType NodeType
		{
			get { return m_NodeType; }
			set
			{
				if (m_NodeType != value)
					NodesCollectionSizeChanged();
				m_NodeType = value;
			}
		}

		public string Key
		{
			get { return m_NodeKey; }
		}

		public string ComponentName
		{
			get { return m_ComponentName; }
		}
	}
}
