/*
 * A named tree node with a child list created on first use and a parent link that AppendChild and
 * RemoveChild keep in step.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class TreeNode
	{
		#region Properties
		private List<TreeNode> m_Children;
		public List<TreeNode> Children
		{
			get 
			{
				if (m_Children == null)
				{
					m_Children = new List<TreeNode>();
				}
				return m_Children;
			}
		}
		public String Name { get; set; }
		public TreeNode ParentNode { get; private set; }
		#endregion

		public TreeNode()
		{
		}

		#region Public methods
		public void AppendChild(TreeNode node)
		{
			// The node is not taken from its old parent's list. A node added to two parents is in
			// both lists but points only to the last one.
			node.ParentNode = this;
			Children.Add(node);
		}
		public void RemoveChild(TreeNode node)
		{
			// The parent link is cleared even when the node was not a child of this node.
			node.ParentNode = null;
			Children.Remove(node);
		}
		public TreeNode FindChild(String name)
		{
			// Returns the first child whose name is equal, or null.
			return Children.Find(delegate(TreeNode n) { return n.Name == name; });
		}
		/// <summary>
		/// Walks the tree parent first; when fn returns false for a node, that node's children are
		/// skipped.
		/// </summary>
		public void Cascade(Predicate<TreeNode> fn)
		{
			if (fn(this))
				foreach (TreeNode child in Children)
					child.Cascade(fn);
		}
		#endregion
	}
}
