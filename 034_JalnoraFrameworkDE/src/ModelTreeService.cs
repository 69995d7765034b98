using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's model tree service (UIServices.ModelTree), which the start registers: its tree is the
	/// KB explorer, and its default resolver lays the tree out as the model explorer's nodes of the
	/// current model (the model's root node, the root module, then the objects no module holds).
	/// </summary>
	internal sealed class ModelTreeService : AbstractService, IModelTreeService, IModelTreeResolver
	{
		private readonly KBExplorer m_Tree;

		public ModelTreeService(KBExplorer tree)
		{
			m_Tree = tree;
			Resolver = this;
		}

		public override Guid Id { get { return UIServicesGuid.SModelTreeService; } }

		public IModelTree GetModelTree()
		{
			return m_Tree;
		}

		public IModelTreeResolver Resolver { get; set; }

		public IModelTreeNode GetRootNode()
		{
			return new ModelRootNode(UIServices.KB.WorkingEnvironment);
		}

		public bool HasRootModule
		{
			get { return UIServices.KB.CurrentModel.RootModule != null; }
		}

		/// <summary>
		/// The objects of the current model with no parent, but for modules and categories (the
		/// root node shows those itself).
		/// </summary>
		public IEnumerable<IModelTreeNode> GetRootObjects()
		{
			return UIServices.KB.CurrentModel.Objects.GetAll()
				.Where(obj => obj.Parent == null && obj.Type != KBObjectClasses.Module && !(obj is KBCategory) && UIServices.Objects.IsVisible(obj))
				.Select(obj => (IModelTreeNode)new ObjectNode(obj));
		}

		/// <summary>
		/// The node of the object among those the tree has shown; null when it has shown none.
		/// </summary>
		public IModelTreeNode GetNode(KBObject kbObject)
		{
			return m_Tree.ShownNodes().OfType<ObjectNode>().FirstOrDefault(node => node.ObjectGuid == kbObject.Guid);
		}
	}
}
