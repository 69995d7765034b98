/*
 * Builds a tree of DiffNode entries from comparer events. A start event adds a child under the
 * node on top of a stack and pushes it, and an end event pops it. Differences mark the top node
 * Modified, and named orphans add New or Deleted children under it. The handlers rely on start and
 * end events arriving in matched pairs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Events.Comparer;
using Jalnora.Packages.Comparer.BL.Events;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	internal class ComparerDiffBuilder
	{
		private readonly DiffNode m_EditScript;
		private readonly Stack<DiffNode> m_Stack;

		public ComparerDiffBuilder()
		{
			m_Stack = new Stack<DiffNode>();
			// The root sits at the bottom of the stack, so top-level components get a parent.
			m_Stack.Push(m_EditScript = new DiffNode("Diff", "EditScript")); // Just to be sure the edit script won't ever be empty.
		}

		public DiffNodes EditScript
		{
			get
			{
				return m_EditScript.Nodes;
			}
		}

		public void DifferenceFound(object sender, DifferenceFoundEventArgs e)
		{
			m_Stack.Peek().NodeType = NodeType.Modified;
		}

		public void NotifyEndComponent(object sender, CancelEventArgs e)
		{
			m_Stack.Pop();
		}

		public void OrphanFound(object sender, OrphanFoundEventArgs e)
		{
			// An orphan attribute marks the current node as modified.
			if (string.IsNullOrEmpty(e.ComponentName))
			{
				m_Stack.Peek().NodeType = NodeType.Modified;
			}
			else
			{
				var diffNode = new DiffNode(e.ComponentName, e.ComponentKey, e.ComponentKeyCaseSensitive);
				// Side New means the component exists only in the new document; any other side
				// becomes Deleted.
				diffNode.NodeType = (e.Side == OrphanSide.New) ? NodeType.New : NodeType.Deleted;
				m_Stack.Peek().Nodes.AddNode(diffNode);
			}
		}

		public void NotifyStartComponent(object sender, NotifyStartComponentEventArgs e)
		{
			var diffNode = new DiffNode(e.ComponentName, e.ComponentKey, e.ComponentKeyCaseSensitive);
			m_Stack.Peek().Nodes.AddNode(diffNode);
			m_Stack.Push(diffNode);
		}
	}
}
