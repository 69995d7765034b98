using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// The nodes of one level of a compared structure, in order.
	/// </summary>
	public class StructNodes : IEnumerable<StructNode>
	{
		private readonly List<StructNode> m_Nodes = new List<StructNode>();

		public int Count
		{
			get { return m_Nodes.Count; }
		}

		public StructNode this[int index]
		{
			get { return m_Nodes[index]; }
		}

		public StructNode AddNode(StructNode node)
		{
			m_Nodes.Add(node);
			return node;
		}

		public void AddNodes(IEnumerable<StructNode> nodes)
		{
			m_Nodes.AddRange(nodes);
		}

		/// <summary>
		/// The node of this level with the key (see <see cref="StructNode.Key"/>); null if none.
		/// </summary>
		public StructNode Find(string key)
		{
			return m_Nodes.Find(node => node.Key == key);
		}

		/// <summary>
		/// The node of this level with the key; null if none (as <see cref="Find"/>).
		/// </summary>
		public StructNode this[string key]
		{
			get { return Find(key); }
		}

		public IEnumerator<StructNode> GetEnumerator()
		{
			return m_Nodes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
