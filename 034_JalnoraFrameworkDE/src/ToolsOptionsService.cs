/*
 * Keeps a tree of configuration categories that packages register and shows them in a modal
 * options dialog. Each category selected in the tree gets a new editor, and its loader loads its
 * data. The dialog remembers which categories were shown, and only on OK does each of their
 * loaders flush; Cancel flushes nothing. Name lookups, both at registration and when choosing the
 * starting node, search the tree depth first and ignore case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The options service of the main window: the categories the packages register (at the top or under a
	/// parent), shown by ShowOptions in a dialog with the categories' tree and the selected category's editor.
	/// OK hands each editor's changes back through its loader.
	/// </summary>
	public class ToolsOptionsService : IToolsOptionsService, Jalnora.Architecture.Common.Services.IGxService
	{
		private readonly IWin32Window m_Owner;
		/// <summary>
		/// Top-level categories; children hang in each category's own Categories list.
		/// </summary>
		private readonly List<ConfigurationCategory> m_Categories = new List<ConfigurationCategory>();

		public ToolsOptionsService(IWin32Window owner)
		{
			m_Owner = owner;
		}

		public Guid Id
		{
			get { return UIServicesGuid.SToolsOptionsService; }
		}

		public void Initialize()
		{
		}

		public void UnloadService()
		{
			// UnloadService only raises Unload; the registered categories stay in the list.
			if (Unload != null)
				Unload(this, EventArgs.Empty);
		}

		public event EventHandler Unload;

		/// <summary>
		/// The categories at the top of the tree.
		/// </summary>
		public IList<ConfigurationCategory> Categories
		{
			get { return m_Categories; }
		}

		public void RegisterCategory(ConfigurationCategory category)
		{
			m_Categories.Add(category);
		}

		/// <summary>
		/// A parent that is not registered yet puts the category at the top.
		/// </summary>
		public void RegisterCategory(ConfigurationCategory category, string parentCategory)
		{
			// The search covers the whole tree, so a category can attach to a nested parent. When
			// names repeat, the first match in depth-first order wins.
			ConfigurationCategory parent = Find(m_Categories, parentCategory);
			if (parent != null)
				parent.Categories.Add(category);
			else
				m_Categories.Add(category);
		}

		private static ConfigurationCategory Find(IEnumerable<ConfigurationCategory> categories, string name)
		{
			foreach (ConfigurationCategory category in categories)
			{
				// Names match ordinally and ignore case, so "Editor" finds "editor".
				if (string.Equals(category.Name, name, StringComparison.OrdinalIgnoreCase))
					return category;
				ConfigurationCategory found = Find(category.Categories, name);
				if (found != null)
					return found;
			}
			return null;
		}

		public void ShowOptions(string category)
		{
			using (Form dialog = new Form { Text = "Options", Width = 700, Height = 480, StartPosition = FormStartPosition.CenterParent })
			{
				TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
				Panel editorPanel = new Panel { Dock = DockStyle.Fill };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				dialog.Controls.Add(editorPanel);
				dialog.Controls.Add(tree);
				// Added last, the buttons dock to the bottom first. The tree then takes the left
				// edge, and the editor panel fills the rest.
				dialog.Controls.Add(buttons);
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;

				// Categories whose editor was shown in this dialog; only these are flushed on OK,
				// each once.
				List<ConfigurationCategory> shown = new List<ConfigurationCategory>();
				AddNodes(tree.Nodes, m_Categories);
				tree.AfterSelect += delegate(object sender, TreeViewEventArgs e)
				{
					ConfigurationCategory selected = (ConfigurationCategory)e.Node.Tag;
					editorPanel.Controls.Clear();
					// A new editor is created on every selection, including a return to a category
					// already seen, and its loader reloads the data each time.
					Control editor = selected.CreateEditor();
					editor.Dock = DockStyle.Fill;
					editorPanel.Controls.Add(editor);
					if (selected.Loader != null)
						selected.Loader.LoadData(null, selected.Data, selected);
					if (!shown.Contains(selected))
						shown.Add(selected);
				};

				TreeNode start = FindNode(tree.Nodes, category);
				// Setting SelectedNode raises AfterSelect, so the starting category is loaded and
				// recorded as shown. An unknown name starts at the first node, and an empty tree
				// shows no editor.
				tree.SelectedNode = start ?? (tree.Nodes.Count > 0 ? tree.Nodes[0] : null);

				// The dialog is shown with the owner window given at construction.
				if (dialog.ShowDialog(m_Owner) == DialogResult.OK)
				{
					foreach (ConfigurationCategory edited in shown)
					{
						if (edited.Loader != null)
							edited.Loader.Flush();
					}
				}
			}
		}

		private static void AddNodes(TreeNodeCollection nodes, IEnumerable<ConfigurationCategory> categories)
		{
			foreach (ConfigurationCategory category in categories)
			{
				// Node text comes from ToString while lookups compare Name, so the two can differ.
				TreeNode node = nodes.Add(category.ToString());
				node.Tag = category;
				AddNodes(node.Nodes, category.Categories);
			}
		}

		private static TreeNode FindNode(TreeNodeCollection nodes, string name)
		{
			foreach (TreeNode node in nodes)
			{
				// AddNodes sets every node's Tag to a category, so the cast holds for nodes built
				// here.
				if (string.Equals(((ConfigurationCategory)node.Tag).Name, name, StringComparison.OrdinalIgnoreCase))
					return node;
				TreeNode found = FindNode(node.Nodes, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
