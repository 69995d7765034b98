/*
 * Resolves model tree nodes: the root node, the root objects, and the node of a given KBObject,
 * plus a root-module flag.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IModelTreeResolver
	{
		IModelTreeNode GetRootNode();
		bool HasRootModule { get; }
		IEnumerable<IModelTreeNode> GetRootObjects();
		IModelTreeNode GetNode(KBObject kbObject);
	}
}
