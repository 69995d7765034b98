// Stand-in for DevExpress.XtraTreeList: columns, nodes, options, event arguments, hit info, view
// info and the localizer of the tree list control (the control itself is in TreeList.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            AllowSort = true;
            AllowMove = true;
            AllowMoveToCustomizationForm = true;
            AllowEdit = true;
        }

        public bool AllowSort { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowEdit { get; set; }
    }

    public class TreeListColumn
    {
        private readonly TreeListOptionsColumn m_Options = new TreeListOptionsColumn();
        private int m_Width = 75;

        internal TreeListColumn(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; private set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get { return m_Options; } }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = Math.Max(10, value); TreeList.LayoutChanged(); }
        }

        public int AbsoluteIndex { get { return TreeList.Columns.IndexOf(this); } }

        /// <summary>Place among the shown columns; -1 hides the column. Setting it moves the others along.</summary>
        public int VisibleIndex
        {
            get { return TreeList.VisibleColumns.IndexOf(this); }
            set { TreeList.SetColumnVisibleIndex(this, value); }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value != Visible)
                    VisibleIndex = value ? TreeList.VisibleColumns.Count : -1;
            }
        }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? Name : Caption; }

        public override string ToString() { return GetCaption(); }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList m_TreeList;
        private readonly List<TreeListColumn> m_Columns = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList treeList)
        {
            m_TreeList = treeList;
        }

        public int Count { get { return m_Columns.Count; } }
        public TreeListColumn this[int index] { get { return m_Columns[index]; } }

        /// <summary>
        /// Lookup here matches the column's Name, because this stub's columns have no field name;
        /// DevExpress's string indexer on the column collection finds a column by the name of its
        /// bound field.
        /// </summary>
        public TreeListColumn this[string name]
        {
            get { return m_Columns.Find(delegate(TreeListColumn c) { return c.Name == name; }); }
        }

        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn(m_TreeList);
            m_Columns.Add(column);
            return column;
        }

        public void Clear()
        {
            m_Columns.Clear();
            m_TreeList.ColumnsCleared();
        }

        public int IndexOf(TreeListColumn column) { return m_Columns.IndexOf(column); }

        public IEnumerator<TreeListColumn> GetEnumerator() { return m_Columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Columns.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList m_TreeList;
        private readonly TreeListNodes m_Nodes;
        private readonly ArrayList m_Values = new ArrayList();
        private bool m_Expanded;

        internal TreeListNode(TreeList treeList, int id, TreeListNodes owner, object[] values)
        {
            m_TreeList = treeList;
            Id = id;
            Owner = owner;
            m_Nodes = new TreeListNodes(treeList, this);
            if (values != null)
                m_Values.AddRange(values);
        }

        internal TreeListNodes Owner { get; set; }

        public int Id { get; private set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public TreeList TreeList { get { return m_TreeList; } }
        public TreeListNodes Nodes { get { return m_Nodes; } }
        public TreeListNode ParentNode { get { return Owner != null ? Owner.ParentNode : null; } }
        public bool HasChildren { get { return m_Nodes.Count > 0; } }

        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode parent = ParentNode; parent != null; parent = parent.ParentNode)
                    level++;
                return level;
            }
        }

        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded != value)
                {
                    m_Expanded = value;
                    m_TreeList.LayoutChanged();
                }
            }
        }

        public void ExpandAll()
        {
            m_Expanded = true;
            foreach (TreeListNode child in m_Nodes)
                child.ExpandAll();
            m_TreeList.LayoutChanged();
        }

        /// <summary>
        /// Selected can only be read in this stub, so a node is selected only through the tree
        /// list's Selection collection; in DevExpress, TreeListNode.Selected can also be set.
        /// </summary>
        public bool Selected { get { return m_TreeList.Selection.Contains(this); } }

        /// <summary>The value of a column, given as the column, its absolute index or its name.</summary>
        public object GetValue(object columnId)
        {
            int index = m_TreeList.IndexOfColumn(columnId);
            return (index >= 0 && index < m_Values.Count) ? m_Values[index] : null;
        }

        public void SetValue(object columnId, object value)
        {
            int index = m_TreeList.IndexOfColumn(columnId);
            if (index < 0)
                return;
            while (m_Values.Count <= index)
                m_Values.Add(null);
            if (Equals(m_Values[index], value))
                return;
            m_Values[index] = value;
            m_TreeList.RaiseCellValueChanged(this, m_TreeList.Columns[index], value);
        }

        public string GetDisplayText(object columnId)
        {
            object value = GetValue(columnId);
            return value == null ? string.Empty : value.ToString();
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> m_Nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return m_Nodes.Count; } }
        public TreeListNode this[int index] { get { return m_Nodes[index]; } }
        public TreeListNode FirstNode { get { return m_Nodes.Count > 0 ? m_Nodes[0] : null; } }
        public TreeListNode LastNode { get { return m_Nodes.Count > 0 ? m_Nodes[m_Nodes.Count - 1] : null; } }

        public int IndexOf(TreeListNode node) { return m_Nodes.IndexOf(node); }

        internal void Add(TreeListNode node) { node.Owner = this; m_Nodes.Add(node); }
        internal void Insert(int index, TreeListNode node) { node.Owner = this; m_Nodes.Insert(index, node); }
        internal void Remove(TreeListNode node) { m_Nodes.Remove(node); }
        internal void Clear() { m_Nodes.Clear(); }
        internal void Sort(Comparison<TreeListNode> comparison) { m_Nodes.Sort(comparison); }

        public IEnumerator<TreeListNode> GetEnumerator() { return m_Nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Nodes.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility { Never, Always, Auto }

    public class TreeListOptionsBehavior
    {
        private readonly TreeList m_TreeList;
        private bool m_DragNodes;

        internal TreeListOptionsBehavior(TreeList treeList)
        {
            m_TreeList = treeList;
            Editable = true;
            AllowExpandOnDblClick = true;
            CloseEditorOnLostFocus = true;
            ShowToolTips = true;
            ResizeNodes = true;
            ExpandNodeOnDrag = true;
        }

        public bool DragNodes
        {
            get { return m_DragNodes; }
            set { m_DragNodes = value; m_TreeList.AllowDrop = value; }
        }

        public bool ImmediateEditor { get; set; }
        public bool MoveOnEdit { get; set; }
        public bool UseTabKey { get; set; }
        public bool AllowExpandOnDblClick { get; set; }
        public bool CloseEditorOnLostFocus { get; set; }
        public bool Editable { get; set; }
        public bool ExpandNodeOnDrag { get; set; }
        public bool ResizeNodes { get; set; }
        public bool ShowToolTips { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowHorzLines = true;
            ShowVertLines = true;
            ShowIndicator = true;
            ShowColumns = true;
            ShowButtons = true;
            ShowFocusedFrame = true;
            ShowRoot = true;
        }

        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowButtons { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowRoot { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public TreeListOptionsMenu() { EnableColumnMenu = true; }
        public bool EnableColumnMenu { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        private readonly AppearanceObject m_Row = new AppearanceObject();
        private readonly AppearanceObject m_FocusedRow = new AppearanceObject();
        private readonly AppearanceObject m_GroupButton = new AppearanceObject();
        private readonly AppearanceObject m_HideSelectionRow = new AppearanceObject();

        public AppearanceObject Row { get { return m_Row; } }
        public AppearanceObject FocusedRow { get { return m_FocusedRow; } }
        public AppearanceObject GroupButton { get { return m_GroupButton; } }
        public AppearanceObject HideSelectionRow { get { return m_HideSelectionRow; } }
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList m_TreeList;
        private readonly List<TreeListNode> m_Nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList)
        {
            m_TreeList = treeList;
        }

        public int Count { get { return m_Nodes.Count; } }
        public TreeListNode this[int index] { get { return m_Nodes[index]; } }
        public bool Contains(TreeListNode node) { return m_Nodes.Contains(node); }

        public void Add(TreeListNode node)
        {
            if (node != null && !m_Nodes.Contains(node))
            {
                m_Nodes.Add(node);
                m_TreeList.RaiseSelectionChanged();
            }
        }

        public void Remove(TreeListNode node)
        {
            if (m_Nodes.Remove(node))
                m_TreeList.RaiseSelectionChanged();
        }

        public void Clear()
        {
            if (m_Nodes.Count > 0)
            {
                m_Nodes.Clear();
                m_TreeList.RaiseSelectionChanged();
            }
        }

        internal void Set(TreeListNode node)
        {
            if (m_Nodes.Count == 1 && m_Nodes[0] == node)
                return;
            m_Nodes.Clear();
            if (node != null)
                m_Nodes.Add(node);
            m_TreeList.RaiseSelectionChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return new List<TreeListNode>(m_Nodes).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        private readonly List<RepositoryItem> m_Items = new List<RepositoryItem>();

        public int Count { get { return m_Items.Count; } }
        public void Add(RepositoryItem item) { m_Items.Add(item); }
        public void Clear() { m_Items.Clear(); }
        public IEnumerator<RepositoryItem> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public enum HitInfoType { None, Column, Cell, Button, StateImage, SelectImage, RowIndent, Row, Empty }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(Point point) { MousePoint = point; }

        public Point MousePoint { get; private set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn oldColumn, TreeListColumn column) { OldColumn = oldColumn; Column = column; }
        public TreeListColumn OldColumn { get; private set; }
        public TreeListColumn Column { get; private set; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) { Node = node; Column = column; Appearance = appearance; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) { Node = node; Column = column; RepositoryItem = item; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class BeforeDragNodeEventArgs : EventArgs
    {
        public BeforeDragNodeEventArgs(TreeListNode node) { Node = node; CanDrag = true; }
        public TreeListNode Node { get; private set; }
        public bool CanDrag { get; set; }
    }

    public delegate void BeforeDragNodeEventHandler(object sender, BeforeDragNodeEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, BaseEditViewInfo editViewInfo, string cellText)
            : base(cache, bounds, appearance)
        {
            Node = node;
            Column = column;
            EditViewInfo = editViewInfo;
            CellText = cellText;
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public BaseEditViewInfo EditViewInfo { get; private set; }
        public string CellText { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawNodeIndentEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeIndentEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(cache, bounds, appearance) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);

    public class CustomDrawNodeImagesEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeImagesEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(cache, bounds, appearance) { Node = node; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class CellInfo
    {
        internal CellInfo(RowInfo rowInfo, TreeListColumn column, Rectangle bounds)
        {
            RowInfo = rowInfo;
            Column = column;
            Bounds = bounds;
        }

        public RowInfo RowInfo { get; private set; }
        public TreeListColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class RowInfo
    {
        private readonly ArrayList m_Cells = new ArrayList();

        internal RowInfo(TreeListNode node, Rectangle bounds)
        {
            Node = node;
            Bounds = bounds;
        }

        public TreeListNode Node { get; private set; }
        public Rectangle Bounds { get; private set; }
        /// <summary>The cells of the shown columns, in visible order.</summary>
        public ArrayList Cells { get { return m_Cells; } }
        internal Rectangle IndentBounds { get; set; }
        internal Rectangle ButtonBounds { get; set; }
        internal Rectangle ImageBounds { get; set; }
    }

    public class RowsInfoCollection
    {
        private readonly List<RowInfo> m_Rows = new List<RowInfo>();

        public int Count { get { return m_Rows.Count; } }
        public RowInfo this[int index] { get { return m_Rows[index]; } }

        /// <summary>The row of a node on screen, null when it is scrolled away or collapsed.</summary>
        public RowInfo this[TreeListNode node]
        {
            get { return m_Rows.Find(delegate(RowInfo r) { return r.Node == node; }); }
        }

        internal void Add(RowInfo row) { m_Rows.Add(row); }
        internal List<RowInfo> Rows { get { return m_Rows; } }
    }

    public class TreeListViewInfo
    {
        private readonly TreeList m_TreeList;

        internal TreeListViewInfo(TreeList treeList)
        {
            m_TreeList = treeList;
        }

        public int RowHeight { get { return m_TreeList.RowHeight; } }
        public int ColumnPanelHeight { get { return m_TreeList.ColumnPanelHeight; } }
        public int VisibleRowCount { get { return m_TreeList.VisibleRowCount; } }
        public RowsInfoCollection RowsInfo { get { return m_TreeList.CalcRowsInfo(); } }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnColumnCustomization
    }

    /// <summary>Gives the texts of the column header menu; Active can be replaced.</summary>
    public class TreeListLocalizer
    {
        private static TreeListLocalizer s_Active = new TreeListLocalizer();

        public static TreeListLocalizer Active
        {
            get { return s_Active; }
            set { s_Active = value ?? new TreeListLocalizer(); }
        }

        public virtual string GetLocalizedString(TreeListStringId id)
        {
            switch (id)
            {
                case TreeListStringId.MenuColumnSortAscending: return "Sort Ascending";
                case TreeListStringId.MenuColumnSortDescending: return "Sort Descending";
                case TreeListStringId.MenuColumnBestFit: return "Best Fit";
                case TreeListStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
                case TreeListStringId.MenuColumnColumnCustomization: return "Column Chooser";
            }
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId { PrintWarn_OutsideRightMargin }

    /// <summary>Gives the texts of the report suite; Active can be replaced.</summary>
    public class ReportLocalizer
    {
        private static ReportLocalizer s_Active = new ReportLocalizer();

        public static ReportLocalizer Active
        {
            get { return s_Active; }
            set { s_Active = value ?? new ReportLocalizer(); }
        }

        public virtual string GetLocalizedString(ReportStringId id)
        {
            if (id == ReportStringId.PrintWarn_OutsideRightMargin)
                return "One or more margins are set outside the printable area of the page. {0}";
            return id.ToString();
        }
    }
}
