using System;

using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	/// <summary>
	/// A change to a node of the model tree: the node, what happened to it, and the node the
	/// change refers to (the new parent of an inserted node, for instance) when there is one.
	/// </summary>
	public class TreeNodeChangedEventArgs : EventArgs
	{
		public TreeNodeChangedEventArgs(IModelTreeNode node, TreeNodeAction action)
			: this(node, action, null)
		{
		}

		public TreeNodeChangedEventArgs(IModelTreeNode node, TreeNodeAction action, IModelTreeNode parameterNode)
		{
			Node = node;
			Action = action;
			ParameterNode = parameterNode;
		}

		public IModelTreeNode Node { get; private set; }

		public TreeNodeAction Action { get; private set; }

		public IModelTreeNode ParameterNode { get; private set; }
	}
}
