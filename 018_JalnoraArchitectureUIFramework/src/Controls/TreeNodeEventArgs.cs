using System;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// Names the node of the model tree an action is done on.
	/// </summary>
	public class TreeNodeEventArgs : EventArgs
	{
		public TreeNodeEventArgs(IModelTreeNode node)
		{
			Node = node;
		}

		public IModelTreeNode Node { get; private set; }
	}
}
