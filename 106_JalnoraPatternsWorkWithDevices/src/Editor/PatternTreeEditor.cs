/*
 * Hosts a tree view of pattern instance elements that the user browses, reorders and edits.
 * LoadTree must run before anything else, because the handlers, the commands and UpdateControl all
 * read the descriptor and loader it stores. Selecting a node sends the element's attributes,
 * wrapped when the descriptor is read-only, to a registered callback or to SetSelection.
 * Drag-and-drop and Ctrl+Up/Down reorder siblings through BaseEditorHelper, and a right-click
 * rebuilds the add-element submenu before the context menu opens. The Add and Delete commands
 * change the model, and UpdateControl then reloads the tree and restores the selection, preferring
 * a newly added element.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Properties;
using Jalnora.FrameworkDE;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Packages.Patterns.Common;
using Jalnora.Packages.Patterns.Custom;
using System.Linq;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class PatternTreeEditor : SimpleBaseEditor, IEditorWithState, IEditorDelegatorChild
	{
		/// <summary>
		/// Set by LoadTree and passed to the descriptor whenever an element is added.
		/// </summary>
		private IPatternElementFactory m_Factory;
		private ITreeDescriptor m_TreeDescriptor;
		private TreeControlLoader m_LayoutTreeLoader;
		private TreeView layoutTree;

		public delegate void UpdateSelectionDelegate(object item);

		/// <summary>
		/// When set, this receives every selection change in place of SetSelection.
		/// </summary>
		private UpdateSelectionDelegate m_UpdateSelectionMethod;

		public PatternInstanceElement RootElement
		{
			get { return m_TreeDescriptor.TreeRootElement; }
		}

		public PatternInstanceElement SelectedElement
		{
			get
			{
				TreeNode selected = layoutTree.SelectedNode;
				if (selected != null)
					return selected.Tag as PatternInstanceElement;
				return null;
			}
			// An element with no matching node clears the selection, and the selection is pushed
			// either way.
			set
			{
				layoutTree.SelectedNode = GetNodeWithElement(layoutTree.Nodes, value);
				UpdateSelection();
			}
		}


		private event EventHandler m_EditorFocusChanged;

		/// <summary>
		/// Raised through TriggerEditorFocusChanged whenever the tree gets focus.
		/// </summary>
		public event EventHandler EditorFocusChanged
		{
			add { m_EditorFocusChanged += value; }
			remove { m_EditorFocusChanged -= value; }
		}

		private void TriggerEditorFocusChanged()
		{
			if (m_EditorFocusChanged != null)
				m_EditorFocusChanged(this, EventArgs.Empty);
		}

		public PatternTreeEditor()
		{
			InitializeComponent();
			InitializeCommands();
		}

		public void LoadTree(IPatternElementFactory factory, ITreeDescriptor descriptor)
		{
			m_Factory = factory;
			m_TreeDescriptor = descriptor;

			// The loader fills layoutTree from the descriptor, and UpdateControl later calls its
			// Update to resync the nodes with the model.
			m_LayoutTreeLoader = new TreeControlLoader(layoutTree, factory, descriptor);
			m_LayoutTreeLoader.Load();
		}

        #region Windows Forms

        private void InitializeComponent()
        {
            this.layoutTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.layoutTree.AllowDrop = true;
            this.layoutTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.layoutTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutTree.HideSelection = false;
            this.layoutTree.Name = "LayoutTree";
            this.layoutTree.ShowPlusMinus = false;
            this.layoutTree.ShowRootLines = false;
            this.layoutTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.layoutTree_AfterSelect);
            this.layoutTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.layoutTree_BeforeCollapse);
            this.layoutTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.layoutTree_DragDrop);
            this.layoutTree.DragOver += new System.Windows.Forms.DragEventHandler(this.layoutTree_DragOver);
            this.layoutTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.layoutTree_ItemDrag);
            this.layoutTree.GotFocus += new System.EventHandler(this.layoutTree_GotFocus);
            this.layoutTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.layoutTree_KeyDown);
            this.layoutTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.layoutTree_MouseClick);
            this.layoutTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.layoutTree_NodeMouseClick);
            // 
            // PatternTreeEditor
            // 
            this.Controls.Add(this.layoutTree);
            this.Name = "PatternTreeEditor";
            this.Dock = DockStyle.Fill;
            this.ResumeLayout(false);

        }
        #endregion



        private void layoutTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateSelection();
        }

        private void layoutTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Collapse is always cancelled, so loaded branches stay expanded; the plus/minus
            // glyphs are also hidden.
            e.Cancel = true;
        }

        private void layoutTree_DragDrop(object sender, DragEventArgs e)
        {
            if (!m_TreeDescriptor.ReadOnly)
            {
                // The move is not checked again here; it relies on DragOver having set a Move
                // effect only for an accepted target.
                if (e.Data.GetDataPresent(typeof(PatternInstanceElement)))
                {                    
                    Point pt = layoutTree.PointToClient(new Point(e.X, e.Y));
                    TreeNode destTreeNode = layoutTree.GetNodeAt(pt);
                    PatternInstanceElement destNode = destTreeNode.Tag as PatternInstanceElement;

                    PatternInstanceElement sourceNode = (PatternInstanceElement)e.Data.GetData(typeof(PatternInstanceElement));
                    BaseEditorHelper.MoveElementTo(sourceNode, destNode);
                }
            }
        }

        private void layoutTree_DragOver(object sender, DragEventArgs e)
        {
            // The effect starts as None and becomes Move only when source and target are different
            // siblings under the same non-null parent and the helper accepts the move. For
            // example, dragging the second child of a container onto its fourth child allows Move,
            // while dropping it onto a node under another parent keeps None.
            e.Effect = DragDropEffects.None;
            if (!m_TreeDescriptor.ReadOnly)
            {
                if (e.Data.GetDataPresent(typeof(PatternInstanceElement)))
                {
                    Point point = layoutTree.PointToClient(new Point(e.X, e.Y));                   
                    TreeNode destTreeNode = layoutTree.GetNodeAt(point);                    
                    if (destTreeNode != null)
                    {
                        PatternInstanceElement destNode = destTreeNode.Tag as PatternInstanceElement;
                        if (destNode != null && destNode.Parent != null)
                        {
                            PatternInstanceElement sourceNode = (PatternInstanceElement)e.Data.GetData(typeof(PatternInstanceElement));
                            if (sourceNode.Parent == destNode.Parent &&
                                sourceNode != destNode &&
                                BaseEditorHelper.CanMoveElementTo(sourceNode, destNode))
                            {
                                e.Effect = DragDropEffects.Move;
                            }
                        }
                    }
                }
            }
        }

        private void layoutTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only reorderable elements start a drag, and the node is selected first so the
            // properties follow the dragged element.
            PatternInstanceElement item = ((TreeNode)e.Item).Tag as PatternInstanceElement;

			if (!m_TreeDescriptor.ReadOnly && item != null && item.CanBeReordered())
            {
                layoutTree.SelectedNode = (TreeNode)e.Item;
                DoDragDrop(item, DragDropEffects.Move);
            }
        }

        private void layoutTree_GotFocus(object sender, EventArgs e)
        {
            TriggerEditorFocusChanged();
        }

        private void layoutTree_KeyDown(object sender, KeyEventArgs e)
		{
            if (!m_TreeDescriptor.ReadOnly)
            {
                // The modifiers must be exactly Control, so Ctrl+Shift+Up does nothing. Handled is
                // set only when a move was requested, so plain arrow keys keep normal tree
                // navigation.
                if (e.Modifiers == Keys.Control)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        TreeNode selected = layoutTree.SelectedNode;
                        if (selected != null)
                        {
                            PatternInstanceElement elem = selected.Tag as PatternInstanceElement;
                            if (elem != null && elem.CanBeReordered())
                            {
                                if (e.KeyCode == Keys.Up)
                                {
                                    BaseEditorHelper.MoveElementUp(elem);
                                    e.Handled = true;
                                }
                                else if (e.KeyCode == Keys.Down)
                                {
                                    BaseEditorHelper.MoveElementDown(elem);
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
		}

		private void layoutTree_MouseClick(object sender, MouseEventArgs e)
		{
			// A right-click on empty space clears the selection and builds the menu with no
			// element, so only the descriptor's extra type, if there is one, can be offered.
			if (e.Button == MouseButtons.Right && layoutTree.GetNodeAt(e.Location) == null)
			{
                UpdateContextMenu(null);
				layoutTree.SelectedNode = null;

                UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_AdvancedTree", layoutTree.PointToScreen(e.Location));
			}
		}

		private void layoutTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// A right-click on a node selects it and builds the menu from the children its element
			// may still receive.
			if (e.Button == MouseButtons.Right && e.Node != null)
			{
                UpdateContextMenu(e.Node.Tag as PatternInstanceElement);
				layoutTree.SelectedNode = e.Node;

				UIServices.Menu.ShowContextMenu(UIPackageGuid.Patterns, "WWD_AdvancedTree", layoutTree.PointToScreen(e.Location));
			}
		}

        private void UpdateContextMenu(PatternInstanceElement selectedElement)
        {
            // The WWD_AddElement submenu is emptied and hidden each time, and AddItem shows it
            // again only when an entry is added, so a menu with no entries stays invisible.
            IMenuList parentMenu = UIServices.Menu.GetMenuItem(UIPackageGuid.GenexusUI, "WWD_AddElement") as IMenuList;
            CommandKey commandKey = CommandKeys.Patterns.AddElement;
            EventHandler eventHandler = new EventHandler(AddElement_ItemClick);
            parentMenu.Visible = false;
            parentMenu.Clear();
            if (!this.m_TreeDescriptor.ReadOnly)
            {
                if (selectedElement != null)
                {
                    // A child is offered only if the descriptor accepts its specification type as
                    // a layout type. The item's tag is the child element, which HandleAddElement
                    // reads back; appending the child name keeps each command key distinct.
                    foreach (SpecificationChildElement element in selectedElement.Children.GetChildElementsToAdd())
                    {
                        if (m_TreeDescriptor.ValidLayoutType(element.SpecificationType.Name))
                        {
                            ToolbarItem sub = new ToolbarItem(commandKey + element.Name, this.m_TreeDescriptor.GetContextMenuItemText(element.SpecificationType), element);
                            this.AddItem(sub, eventHandler, element.SpecificationType, parentMenu);
                        }
                    }
                }
                // The extra type is found by name in the pattern's instance specification. Its
                // item is tagged with the specification type itself, which HandleAddElement
                // handles differently from a child element.
                string extraType = this.m_TreeDescriptor.GetExtraType(selectedElement);
                if (extraType != null)
                {
                    SpecificationRoot instanceSpecification = WorkWithDevicesPattern.Definition.InstanceSpecification;
                    SpecificationType type = instanceSpecification.FindSpecificationType(extraType);
                    ToolbarItem item2 = new ToolbarItem(commandKey + type.Name, this.m_TreeDescriptor.GetContextMenuItemText(type), type);
                    this.AddItem(item2, eventHandler, type, parentMenu);
                }
            }
        }

        /// <summary>
        /// Dispatches AddElement with the clicked item's tag as the only parameter.
        /// </summary>
        private void AddElement_ItemClick(object sender, EventArgs e)
		{
            ToolbarItem item = sender as ToolbarItem;
            if (item != null)
            {
                UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.AddElement, new CommandData(new object[] { item.Tag }));
            }
		}

        private void AddItem(ToolbarItem childItem, EventHandler itemHandler, SpecificationType specType, IMenuList menu)
        {
            childItem.ItemClick += itemHandler;
            // Each entry shows its specification type's icon, converted to a bitmap for the menu.
            childItem.Image = GdiHelper.ToBitmap(specType.Icon);
            menu.AddItem(childItem);
            menu.Visible = true;
        }



		public void SetUpdateSelectionMethod(UpdateSelectionDelegate updateSelectionMethod)
		{
			m_UpdateSelectionMethod = updateSelectionMethod;
		}

		/// <summary>
		/// Without a registered callback the editor sets its own selection, and a null item clears
		/// it.
		/// </summary>
		private void UpdateSelection(object item)
		{
			if (m_UpdateSelectionMethod != null)
				m_UpdateSelectionMethod(item);
			else
				SetSelection(item, null);
		}

		private void UpdateSelection()
		{
			TreeNode treeNode = layoutTree.SelectedNode;
			// A missing node, or a node without a tag, sends null instead of properties.
			if (treeNode == null || treeNode.Tag == null)
			{
				UpdateSelection(null);
				return;
			}

			PatternInstanceElement elem = treeNode.Tag as PatternInstanceElement;
			UpdateSelection(GetProperties(elem));
		}

		/// <summary>
		/// In read-only mode the attributes are wrapped in ReadOnlyProperties before they are
		/// handed out; otherwise the live attributes are given directly.
		/// </summary>
		private object GetProperties(PatternInstanceElement elem)
		{
			if (m_TreeDescriptor.ReadOnly)
			{
				return new ReadOnlyProperties<PatternInstanceElementAttributes>(elem.Attributes);
			}
			return elem.Attributes;
		}

		/// <summary>
		/// Searches depth first: each node is matched by Equals on its tag, then its children are
		/// searched, then its element's Path is compared. The path check still finds an element
		/// whose instance differs after a reload. Returns null for a null element or when nothing
		/// matches.
		/// </summary>
		private TreeNode GetNodeWithElement(TreeNodeCollection treeNodes, PatternInstanceElement elem)
		{
			if (elem != null)
			{
				foreach (TreeNode treeNode in treeNodes)
				{
					if (elem.Equals(treeNode.Tag))
						return treeNode;

					TreeNode retNode = GetNodeWithElement(treeNode.Nodes, elem);
					if (retNode != null)
						return retNode;

					PatternInstanceElement node = treeNode.Tag as PatternInstanceElement;
					if (node != null && elem.Path == node.Path)
						return treeNode;
				}
			}
			return null;
		}

		#region Command Handlers

		/// <summary>
		/// Only Delete has a query handler to control its status; AddElement has none.
		/// </summary>
		private void InitializeCommands()
		{
			AddCommand(CommandKeys.Patterns.AddElement, new ExecHandler(HandleAddElement));
			AddCommand(CommandKeys.Core.Delete, new ExecHandler(HandleDelete), new QueryHandler(QueryDelete));
		}

		private bool HandleAddElement(CommandData commandData)
		{
			PatternInstanceElement parent = null;
			string childName = null;

			// With nothing selected, the new element goes under the descriptor's root with the
			// root child name, and the command parameter is ignored.
			if (layoutTree.SelectedNode == null)
			{
				parent = m_TreeDescriptor.TreeRootElement;
				childName = m_TreeDescriptor.TreeRootChildName;
			}
			else
			{
				parent = layoutTree.SelectedNode.Tag as PatternInstanceElement;

                // Parameters[0] is the clicked menu item's tag. A child element supplies the child
                // name directly, while an extra specification type lets the descriptor choose both
                // the child name and a parent that may differ from the selected one.
                SpecificationChildElement child = commandData.Parameters[0] as SpecificationChildElement;
                if (child != null)
                {
                    childName = child.Name;
                }
                else
                {
                    SpecificationType extraType = commandData.Parameters[0] as SpecificationType;
                    if (extraType != null)
                    {
                        childName = m_TreeDescriptor.GetExtraTypeChildName(extraType.Name);
                        parent = m_TreeDescriptor.GetExtraTypeParent(extraType.Name, parent);
                    }
                }
			}

            // Returns false, with no change, when the factory, the parent or the child name is
            // missing.
            if (m_Factory != null && parent != null && childName != null)
            {
                m_AddedElement = m_TreeDescriptor.AddNewElement(m_Factory, parent, childName);

                // The new element is remembered and the selection is cleared, so the next
                // UpdateControl selects the new element's node.
                if (m_AddedElement != null)
                    layoutTree.SelectedNode = null;

                return true;
            }
            
			return false;
		}

		private bool HandleDelete(CommandData cmdData)
		{
			if (layoutTree.SelectedNode == null)
				return false;

			PatternInstanceElement elem = layoutTree.SelectedNode.Tag as PatternInstanceElement;
			// An element is removed only if it has a parent, a non-negative index and permission
			// to be deleted.
			if (elem == null || elem.Parent == null || !elem.CanBeDeleted() || elem.Index < 0)
				return false;

			elem.Parent.Children.RemoveElement(elem);
			return true;
		}

		/// <summary>
		/// A read-only tree or an empty selection disables Delete. A selected element that fails
		/// HandleDelete's checks makes the command invisible rather than disabled, and anything
		/// else makes it supported; the method returns true in every case.
		/// </summary>
		private bool QueryDelete(CommandData cmdData, ref CommandStatus status)
		{
			if (m_TreeDescriptor.ReadOnly)
			{
				status.Enable(false);
				return true;
			}

			if (layoutTree.SelectedNode == null)
			{
				status.State = CommandState.Disabled;
				return true;
			}

			PatternInstanceElement elem = layoutTree.SelectedNode.Tag as PatternInstanceElement;
			if (elem == null || elem.Parent == null || !elem.CanBeDeleted() || elem.Index < 0)
				status.State = CommandState.Invisible;
			else
				status.State = CommandState.Supported;
			return true;
		}

		#endregion

		public bool UpdateControl()
		{
			PatternInstanceElement elementToSelect = null;

			// Save selected element
			TreeNode treeNode = layoutTree.SelectedNode;
			// The element to reselect is captured before the loader rebuilds the nodes, and a
			// pending added element takes priority over the current selection.
			if (m_AddedElement != null)
			{
				elementToSelect = m_AddedElement;
			}
			else if (treeNode != null)
			{
				elementToSelect = treeNode.Tag as PatternInstanceElement;
			}

			m_LayoutTreeLoader.Update();

			// Restore selected element
			if (elementToSelect != null)
			{
				TreeNode nodeToSelect = GetNodeWithElement(layoutTree.Nodes, elementToSelect);
				// The selection is reassigned only when the node differs, which avoids needless
				// AfterSelect events.
				if (!object.Equals(layoutTree.SelectedNode, nodeToSelect))
				{
					layoutTree.SelectedNode = nodeToSelect;
				}
				// For a new element the pending field is cleared and the selection is pushed
				// explicitly, because AfterSelect may not have fired if the node was already
				// selected.
				if (m_AddedElement != null)
				{
					m_AddedElement = null;
					UpdateSelection();
				}
			}
			return true;
		}

		/// <summary>
		/// Set by HandleAddElement and used up by the next UpdateControl; it is null when no
		/// addition is pending.
		/// </summary>
		private PatternInstanceElement m_AddedElement = null;
	}
}
