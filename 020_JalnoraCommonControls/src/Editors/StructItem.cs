using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// A row of a <see cref="StructEditor"/>: a kind, the data object its cells read and write, its
    /// child items and, while it is shown, the tree node that displays it.
    /// </summary>
    public class StructItem
    {
        private readonly StructEditor m_Editor;
        private readonly StructItemKind m_Kind;
        private readonly StructItemCollection m_Items;
        private StructItemCells m_Cells;
        private object m_Data;
        private TreeListNode m_TreeNode;
        private StructItem m_Parent;
        private int m_AbsoluteIndex;

        public StructItem(StructEditor editor, StructItemKind kind, object data)
        {
            m_Editor = editor;
            m_Kind = kind;
            m_Data = data;
            m_Items = new StructItemCollection(this);
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", Kind, Text);
        }

        internal static StructItem ItemFrom(TreeListNode node)
        {
            return (node != null) ? node.Tag as StructItem : null;
        }

        #region Properties

        public StructEditor Editor { get { return m_Editor; } }
        public StructItemKind Kind { get { return m_Kind; } }
        public object Data { get { return m_Data; } set { m_Data = value; } }
        public StructItemCollection Items { get { return m_Items; } }
        public StructItem Parent { get { return m_Parent; } internal set { m_Parent = value; } }

        /// <summary>The tree node that shows the item; null while the item is not in the editor.</summary>
        public TreeListNode TreeNode { get { return m_TreeNode; } internal set { m_TreeNode = value; } }

        public StructItemCells Cells
        {
            get
            {
                if (m_Cells == null)
                    m_Cells = new StructItemCells(this);
                return m_Cells;
            }
        }

        /// <summary>Position among the siblings.</summary>
        public int Index { get { return (m_Parent != null) ? m_Parent.Items.IndexOf(this) : 0; } }

        /// <summary>Position in the whole tree, counted depth first; kept by the editor after each update.</summary>
        public int AbsoluteIndex { get { return m_AbsoluteIndex; } internal set { m_AbsoluteIndex = value; } }

        /// <summary>What a property grid shows for the item when it is selected.</summary>
        public virtual object SelectionObject { get { return (m_Data != null) ? m_Data : this; } }

        /// <summary>The text of the first column.</summary>
        public virtual string Text
        {
            get { return (m_Editor.Columns.Count > 0) ? Cells[m_Editor.Columns[0]].Text : string.Empty; }
        }

        /// <summary>Items that stand for no data of their own (a grouping root).</summary>
        public virtual bool IsVirtual { get { return false; } }

        public StructItem PreviousSibling
        {
            get { return (m_Parent != null && Index > 0) ? m_Parent.Items[Index - 1] : null; }
        }

        public StructItem NextSibling
        {
            get { return (m_Parent != null && Index < m_Parent.Items.Count - 1) ? m_Parent.Items[Index + 1] : null; }
        }

        #endregion

        #region Cells

        protected virtual StructCell CreateCell(StructColumn column)
        {
            return new StructCellDefault(this, column);
        }

        internal StructCell NewCell(StructColumn column)
        {
            return CreateCell(column);
        }

        /// <summary>Writes a cell value to the data and shows it in the tree node.</summary>
        public void SetCellValue(StructColumn column, object value)
        {
            StructCell cell = Cells[column];
            cell.Value = value;
            if (m_TreeNode != null)
            {
                m_Editor.BeginUpdateItemNode(this);
                try
                {
                    cell.UpdateNodeCell();
                }
                finally
                {
                    m_Editor.EndUpdateItemNode(this);
                }
            }
        }

        #endregion

        #region Queries

        public bool IsRoot()
        {
            return m_Parent == null;
        }

        public bool IsInEditor()
        {
            return m_TreeNode != null;
        }

        public bool IsDescendandOf(StructItem item)
        {
            for (StructItem parent = m_Parent; parent != null; parent = parent.Parent)
            {
                if (parent == item)
                    return true;
            }
            return false;
        }

        public virtual bool CanEdit()
        {
            return true;
        }

        public virtual bool CanEditCell(StructColumn column)
        {
            return CanEdit();
        }

        public virtual bool CanDelete()
        {
            return !IsRoot();
        }

        /// <summary>An item is indented under its previous sibling.</summary>
        public virtual bool CanIndent()
        {
            return !IsRoot() && PreviousSibling != null;
        }

        /// <summary>An item is unindented to follow its parent, which needs a parent of its own.</summary>
        public virtual bool CanUnindent()
        {
            return !IsRoot() && !m_Parent.IsRoot();
        }

        /// <summary>Whether items of the kind can be children of this item.</summary>
        public virtual bool CanContain(StructItemKind kind)
        {
            return false;
        }

        /// <summary>
        /// Where an item of the kind goes when it is inserted at this item: as its last child when
        /// this item holds that kind, else after it when its parent does; else nowhere.
        /// </summary>
        public virtual StructPosition GetInsertPositionFor(StructItemKind kind)
        {
            if (CanContain(kind))
                return StructPosition.LastChildOf(this);
            if (m_Parent != null && m_Parent.CanContain(kind))
                return StructPosition.After(this);
            return StructPosition.Undefined();
        }

        /// <summary>The kind a plain insert adds at this item: one like it.</summary>
        public virtual StructItemKind GetDefaultInsertKind()
        {
            return m_Kind;
        }

        /// <summary>Where the item stands now, relative to its previous sibling or its parent.</summary>
        public StructPosition GetPosition()
        {
            if (m_Parent == null)
                return StructPosition.Root();
            StructItem previous = PreviousSibling;
            if (previous != null)
                return StructPosition.After(previous);
            return StructPosition.FirstChildOf(m_Parent);
        }

        /// <summary>This item and all below it, depth first, that are of the kind (any kind for <see cref="StructItemKind.Any"/>).</summary>
        public IEnumerable<TItem> GetAllItems<TItem>(StructItemKind kind) where TItem : StructItem
        {
            if ((kind == StructItemKind.Any || m_Kind == kind) && this is TItem)
                yield return (TItem)this;
            foreach (StructItem child in m_Items.ToArray())
            {
                foreach (TItem item in child.GetAllItems<TItem>(kind))
                    yield return item;
            }
        }

        /// <summary>The children of the kind.</summary>
        public IEnumerable<StructItem> GetItems(StructItemKind kind)
        {
            foreach (StructItem child in m_Items.ToArray())
            {
                if (kind == StructItemKind.Any || child.Kind == kind)
                    yield return child;
            }
        }

        #endregion

        #region Tree node

        /// <summary>Shows the cell values and the icon again in the tree node.</summary>
        public void UpdateNode()
        {
            if (m_TreeNode == null)
                return;
            m_Editor.BeginUpdateItemNode(this);
            try
            {
                foreach (StructColumn column in m_Editor.Columns)
                {
                    Cells[column].UpdateNodeCell();
                }
                UpdateNodeImageIndex();
            }
            finally
            {
                m_Editor.EndUpdateItemNode(this);
            }
        }

        public void UpdateNodeImageIndex()
        {
            if (m_TreeNode == null || m_Editor.Icons == null)
                return;
            int index = m_Editor.Icons.GetIndex(m_Kind.Id);
            m_TreeNode.ImageIndex = index;
            m_TreeNode.SelectImageIndex = index;
        }

        public void MakeNodeVisible()
        {
            if (m_TreeNode != null)
                m_Editor.TreeList.MakeNodeVisible(m_TreeNode);
        }

        public void ExpandAllNodes()
        {
            if (m_TreeNode != null)
                m_TreeNode.ExpandAll();
        }

        #endregion
    }
}
