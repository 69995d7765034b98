/*
 * Contract for a model tree tool window that is also a selection container. It exposes the root
 * and selected nodes and can reload or clear its contents. It takes node change notifications
 * through OnTreeNodeChanged and raises DoDefaultAction. Selection goes either by KB objects or by
 * a node with a parents path, and both selection methods report a bool result.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Selection;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IModelTree : IToolWindow, ISelectionContainer
	{
		IModelTreeNode RootNode { get; }
		IModelTreeNode SelectedNode { get; }

		void Reload();
		void Clear();

		void OnTreeNodeChanged(object sender, TreeNodeChangedEventArgs eventArgs);

		event EventHandler<TreeNodeEventArgs> DoDefaultAction;

		void StartLabelEditing(Guid folderNode);
		void EnsureExpanded(Guid folderNode);
		IEnumerable<IModelTreeNode> GetExtensionsFor(IModelTreeNode node);
		bool SelectNodes(KBObject[] objectsToSelect, bool cleanPreviousSelection, bool focus);
		bool SelectNode(IModelTreeNode node, bool cleanPreviousSelection, bool focus, bool expand, IModelTreeNode[] parentsPath);
	}
}
