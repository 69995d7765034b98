/*
 * Mirrors the element hierarchy given by an ITreeDescriptor in a TreeView, storing each element in
 * its node's Tag and keying node images by specification name. Load clears the tree and builds it
 * from scratch; Update first tries to reconcile the existing nodes in place with UpdateNodes and
 * calls Load when that reports it can't.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System.Drawing;
using Jalnora.Common.Helpers.GDI;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TreeControlLoader
	{
		TreeView m_Tree;
		IPatternElementFactory m_Factory;
		ITreeDescriptor m_Descriptor;

		public TreeControlLoader(TreeView tree, IPatternElementFactory factory, ITreeDescriptor descriptor)
		{
			m_Tree = tree;
			m_Factory = factory;
			m_Descriptor = descriptor;
		}

		public void Update()
		{
			//If we cannot update existing nodes set, load tree completely.
			if (this.UpdateNodes(m_Tree.Nodes, m_Descriptor.TreeRootElement))
				m_Tree.ExpandAll();
			else
				this.Load();
		}

		public void Load()
		{
			m_Tree.Nodes.Clear();
			m_Tree.ImageList = new ImageList();
			this.AddNodes(m_Tree.Nodes, m_Descriptor.TreeRootElement);
			m_Tree.ExpandAll();
		}

		/// <summary>
		/// Returns false when a node at any depth has no element in its Tag; Update then rebuilds
		/// with Load, which clears whatever this pass already changed.
		/// </summary>
		public bool UpdateNodes(TreeNodeCollection parentNodes, PatternInstanceElement parent)
		{
			//We remove any nodes when parent is empty
			if (parent.Children.Count == 0)
			{
				parentNodes.Clear();
				return true;
			}

			IDictionary<PatternInstanceElement, TreeNode> existingNodes = new Dictionary<PatternInstanceElement, TreeNode>();

			//Create hashtable with current nodes.
			foreach (TreeNode node in parentNodes)
			{
				PatternInstanceElement elem = node.Tag as PatternInstanceElement;
				if (elem == null)
					return false; //Something wrong.

				existingNodes.Add(elem, node);
			}

			int newIndex = 0;

			foreach (PatternInstanceElement elem in m_Descriptor.GetChildren(m_Factory, parent))
			{
				TreeNode node;
				//If node exists, update it. Otherwise, create a new one.
				if (existingNodes.TryGetValue(elem, out node))
				{
					string newCaption = m_Descriptor.GetCaption(elem);

					//Update only if modified.
					if (node.Text != newCaption)
						node.Text = newCaption;

					//Mark as parsed.
					existingNodes.Remove(elem);

					if (!UpdateNodes(node.Nodes, elem))
						return false;
				}
				else
				{
					node = this.AddNode(parentNodes, elem);
					this.AddNodes(node.Nodes, elem);
				}

				//Check it is correctly located.
				if (node.Index != newIndex)
				{
					parentNodes.Remove(node);
					parentNodes.Insert(newIndex, node);
				}

				newIndex++;
			}

			//Remove those nodes that are no longer there.
			foreach (TreeNode node in existingNodes.Values)
			{
				parentNodes.Remove(node);
			}

			return true;
		}

		public void AddNodes(TreeNodeCollection parentNodes, PatternInstanceElement parent)
		{
			foreach (PatternInstanceElement elem in m_Descriptor.GetChildren(m_Factory, parent))
			{
				TreeNode node = AddNode(parentNodes, elem);
				AddNodes(node.Nodes, elem);
			}
		}

		public TreeNode AddNode(TreeNodeCollection parentNodes, PatternInstanceElement elem)
		{
			TreeNode node = parentNodes.Add(m_Descriptor.GetCaption(elem));

			node.ImageKey = node.SelectedImageKey = GetImageKey(elem);
			node.Tag = elem;

			return node;
		}

		string GetImageKey(PatternInstanceElement elem)
		{
			string imageKey = elem.Specification.Name;

			// Each specification's icon is added once per ImageList; Load creates a new list, so
			// icons are added again after a reload.
			if (!m_Tree.ImageList.Images.ContainsKey(imageKey))
				m_Tree.ImageList.Images.Add(imageKey, elem.Specification.Icon.ToBitmap());

			return imageKey;
		}
	}
}
