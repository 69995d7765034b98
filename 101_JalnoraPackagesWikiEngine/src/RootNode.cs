using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Wiki;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.WikiEngine
{
	/// <summary>
	/// The Documentation node of the model explorer: the wiki pages of the current model.
	/// </summary>
	public class RootNode : ObjectsNode<WikiPageKBObject, ObjectNode, RootNode.NodeFactory>
	{
		public RootNode() : base("Documentation", Images.ObjectDocumentation)
		{
		}

		public class NodeFactory : IObjectNodeFactory<WikiPageKBObject, ObjectNode>
		{
			public ObjectNode CreateNode(WikiPageKBObject kbObject)
			{
				return new ObjectNode(kbObject);
			}
		}
	}

	/// <summary>
	/// The Files node of the model explorer: the wiki files of the current model.
	/// </summary>
	public class FilesNode : ObjectsNode<WikiFileKBObject, ObjectNode, FilesNode.NodeFactory>
	{
		public FilesNode() : base("Files", Images.ObjectDocumentation)
		{
		}

		public class NodeFactory : IObjectNodeFactory<WikiFileKBObject, ObjectNode>
		{
			public ObjectNode CreateNode(WikiFileKBObject kbObject)
			{
				return new ObjectNode(kbObject);
			}
		}
	}
}
