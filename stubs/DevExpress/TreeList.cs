// Stand-in for DevExpress.XtraTreeList.TreeList: an owner-drawn tree of rows and columns with
// expand buttons, node images, focus and multi-selection, custom-draw and style events, in-place
// editors taken from repository items, a column header menu and a column chooser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private const int IndentWidth = 18;

        private readonly TreeListColumnCollection m_Columns;
        private readonly List<TreeListColumn> m_VisibleColumns = new List<TreeListColumn>();
        private readonly TreeListNodes m_Nodes;
        private readonly List<TreeListNode> m_AllNodes = new List<TreeListNode>();
        private readonly TreeListMultiSelection m_Selection;
        private readonly TreeListOptionsBehavior m_OptionsBehavior;
        private readonly TreeListOptionsSelection m_OptionsSelection = new TreeListOptionsSelection();
        private readonly TreeListOptionsView m_OptionsView = new TreeListOptionsView();
        private readonly TreeListOptionsMenu m_OptionsMenu = new TreeListOptionsMenu();
        private readonly TreeListAppearanceCollection m_Appearance = new TreeListAppearanceCollection();
        private readonly RepositoryItemCollection m_RepositoryItems = new RepositoryItemCollection();
        private readonly RepositoryItemTextEdit m_DefaultEdit = new RepositoryItemTextEdit();
        private readonly TreeListViewInfo m_ViewInfo;
        private readonly System.Windows.Forms.VScrollBar m_VScroll;
        private List<TreeListNode> m_VisibleNodes = new List<TreeListNode>();
        private TreeListNode m_FocusedNode;
        private TreeListColumn m_FocusedColumn;
        private BaseEdit m_ActiveEditor;
        private int m_TopVisibleIndex;
        private int m_LockCount;
        private int m_NextId;
        private bool m_ClickOnFocusedCell;
        private Point m_DragStart = Point.Empty;
        private TreeListNode m_DragNode;
        private Form m_CustomizationForm;
        private ScrollVisibility m_VertScrollVisibility = ScrollVisibility.Auto;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            m_Columns = new TreeListColumnCollection(this);
            m_Nodes = new TreeListNodes(this, null);
            m_Selection = new TreeListMultiSelection(this);
            m_OptionsBehavior = new TreeListOptionsBehavior(this);
            m_ViewInfo = new TreeListViewInfo(this);
            m_VScroll = new System.Windows.Forms.VScrollBar();
            m_VScroll.Dock = DockStyle.Right;
            m_VScroll.Visible = false;
            m_VScroll.ValueChanged += delegate { TopVisibleNodeIndex = m_VScroll.Value; };
            Controls.Add(m_VScroll);
            BackColor = SystemColors.Window;
            TabStop = true;
        }

        #region Properties

        public TreeListColumnCollection Columns { get { return m_Columns; } }
        public List<TreeListColumn> VisibleColumns { get { return m_VisibleColumns; } }
        public TreeListNodes Nodes { get { return m_Nodes; } }
        public TreeListMultiSelection Selection { get { return m_Selection; } }
        public TreeListOptionsBehavior OptionsBehavior { get { return m_OptionsBehavior; } }
        public TreeListOptionsSelection OptionsSelection { get { return m_OptionsSelection; } }
        public TreeListOptionsView OptionsView { get { return m_OptionsView; } }
        public TreeListOptionsMenu OptionsMenu { get { return m_OptionsMenu; } }
        public TreeListAppearanceCollection Appearance { get { return m_Appearance; } }
        public RepositoryItemCollection RepositoryItems { get { return m_RepositoryItems; } }
        public TreeListViewInfo ViewInfo { get { return m_ViewInfo; } }
        public ImageList SelectImageList { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BaseEdit ActiveEditor { get { return m_ActiveEditor; } }
        public int AllNodesCount { get { return m_AllNodes.Count; } }

        public ScrollVisibility VertScrollVisibility
        {
            get { return m_VertScrollVisibility; }
            set { m_VertScrollVisibility = value; LayoutChanged(); }
        }

        public Form CustomizationForm { get { return m_CustomizationForm; } }

        internal int RowHeight { get { return Math.Max(16, m_Appearance.Row.Font.Height + 4); } }
        internal int ColumnPanelHeight { get { return m_OptionsView.ShowColumns ? RowHeight + 4 : 0; } }
        internal int VisibleRowCount { get { return Math.Max(0, (ClientSize.Height - ColumnPanelHeight) / RowHeight); } }

        private int ContentWidth { get { return ClientSize.Width - (m_VScroll.Visible ? m_VScroll.Width : 0); } }

        #endregion

        #region Events

        public event EventHandler ShowCustomizationForm;
        public event KeyEventHandler EditorKeyDown;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler EndSorting;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CancelEventHandler ShowingEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeIndentEventHandler CustomDrawNodeIndent;
        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event BeforeDragNodeEventHandler BeforeDragNode;
        public event EventHandler TopVisibleNodeIndexChanged;

        internal void RaiseSelectionChanged()
        {
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value)
        {
            Invalidate();
            if (CellValueChanged != null)
                CellValueChanged(this, new CellValueChangedEventArgs(node, column, value));
        }

        #endregion

        #region Init and updates

        /// <summary>
        /// BeginInit is empty in this stub, so layout and redrawing still run while the control is
        /// being initialized; the DevExpress TreeList holds its updates from BeginInit until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { LayoutChanged(); }

        public void BeginUnboundLoad() { m_LockCount++; }

        /// <summary>Stops redrawing until the matching EndUpdate.</summary>
        public void BeginUpdate() { m_LockCount++; }

        public void EndUpdate() { EndUnboundLoad(); }

        public void EndUnboundLoad()
        {
            if (m_LockCount > 0)
                m_LockCount--;
            LayoutChanged();
        }

        /// <summary>Rebuilds the list of rows shown and the scroll bar after nodes, columns or sizes change.</summary>
        internal void LayoutChanged()
        {
            if (m_LockCount > 0)
                return;
            List<TreeListNode> visible = new List<TreeListNode>();
            AddVisibleNodes(m_Nodes, visible);
            m_VisibleNodes = visible;
            // Sizes and the scroll bar wait for a live window (nor are they needed while the
            // process shuts down and finalizers clear the tree).
            if (IsDisposed || Disposing || !IsHandleCreated || Environment.HasShutdownStarted)
                return;

            int rows = VisibleRowCount;
            bool needScroll = visible.Count > rows;
            m_VScroll.Visible = m_VertScrollVisibility == ScrollVisibility.Always
                || (m_VertScrollVisibility == ScrollVisibility.Auto && needScroll);
            int maxTop = Math.Max(0, visible.Count - rows);
            if (m_TopVisibleIndex > maxTop)
                m_TopVisibleIndex = maxTop;
            m_VScroll.Minimum = 0;
            m_VScroll.LargeChange = Math.Max(1, rows);
            m_VScroll.Maximum = Math.Max(0, visible.Count - 1);
            m_VScroll.Enabled = needScroll;
            if (m_VScroll.Value != m_TopVisibleIndex)
                m_VScroll.Value = Math.Min(m_TopVisibleIndex, m_VScroll.Maximum);
            if (m_ActiveEditor != null)
                PlaceEditor();
            Invalidate();
        }

        private void AddVisibleNodes(TreeListNodes nodes, List<TreeListNode> visible)
        {
            foreach (TreeListNode node in nodes)
            {
                visible.Add(node);
                if (node.Expanded)
                    AddVisibleNodes(node.Nodes, visible);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayoutChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        #endregion

        #region Columns

        internal void SetColumnVisibleIndex(TreeListColumn column, int index)
        {
            m_VisibleColumns.Remove(column);
            if (index >= 0)
                m_VisibleColumns.Insert(Math.Min(index, m_VisibleColumns.Count), column);
            if (m_FocusedColumn == column && index < 0)
                FocusedColumn = m_VisibleColumns.Count > 0 ? m_VisibleColumns[0] : null;
            LayoutChanged();
        }

        internal void ColumnsCleared()
        {
            m_VisibleColumns.Clear();
            m_FocusedColumn = null;
            LayoutChanged();
        }

        public TreeListColumn GetColumnByVisibleIndex(int visibleIndex)
        {
            return (visibleIndex >= 0 && visibleIndex < m_VisibleColumns.Count) ? m_VisibleColumns[visibleIndex] : null;
        }

        internal int IndexOfColumn(object columnId)
        {
            if (columnId is TreeListColumn)
                return m_Columns.IndexOf((TreeListColumn)columnId);
            if (columnId is int)
                return (int)columnId;
            if (columnId is string)
            {
                TreeListColumn column = m_Columns[(string)columnId];
                return column != null ? column.AbsoluteIndex : -1;
            }
            return -1;
        }

        /// <summary>Left edge and width of each shown column; the widths are stretched to fill the control.</summary>
        private List<Rectangle> CalcColumnBounds(int top, int height)
        {
            List<Rectangle> bounds = new List<Rectangle>();
            int total = 0;
            foreach (TreeListColumn column in m_VisibleColumns)
                total += column.Width;
            int available = Math.Max(ContentWidth, 10);
            int x = 0;
            for (int i = 0; i < m_VisibleColumns.Count; i++)
            {
                int width = (total > 0) ? m_VisibleColumns[i].Width * available / total : 0;
                if (i == m_VisibleColumns.Count - 1)
                    width = available - x;
                bounds.Add(new Rectangle(x, top, width, height));
                x += width;
            }
            return bounds;
        }

        #endregion

        #region Nodes

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            return AppendNode(nodeData, parentNode, null);
        }

        /// <summary>Adds a node under <paramref name="parentNode"/> (the top level when null) with the cell values given as an array or list.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            object[] values;
            if (nodeData == null)
                values = new object[0];
            else if (nodeData is object[])
                values = (object[])((object[])nodeData).Clone();
            else if (nodeData is IEnumerable && !(nodeData is string))
                values = new ArrayList(new List<object>(Enumerate((IEnumerable)nodeData))).ToArray();
            else
                values = new object[] { nodeData };

            TreeListNodes owner = (parentNode != null) ? parentNode.Nodes : m_Nodes;
            TreeListNode node = new TreeListNode(this, m_NextId++, owner, values);
            node.Tag = tag;
            owner.Add(node);
            m_AllNodes.Add(node);
            LayoutChanged();
            return node;
        }

        private static IEnumerable<object> Enumerate(IEnumerable items)
        {
            foreach (object item in items)
                yield return item;
        }

        public int GetNodeIndex(TreeListNode node)
        {
            return (node != null && node.Owner != null) ? node.Owner.IndexOf(node) : -1;
        }

        public void SetNodeIndex(TreeListNode node, int index)
        {
            TreeListNodes owner = node.Owner;
            owner.Remove(node);
            owner.Insert(Math.Max(0, Math.Min(index, owner.Count)), node);
            LayoutChanged();
        }

        /// <summary>Removes a node and its children; focus moves to the node that takes its place.</summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null || node.Owner == null)
                return;
            if (m_ActiveEditor != null && IsSelfOrDescendant(m_FocusedNode, node))
                HideEditor();
            TreeListNodes owner = node.Owner;
            int index = owner.IndexOf(node);
            bool focusLost = IsSelfOrDescendant(m_FocusedNode, node);
            owner.Remove(node);
            ForgetNode(node);
            if (focusLost)
            {
                TreeListNode next = (index < owner.Count) ? owner[index] : (index > 0 ? owner[index - 1] : owner.ParentNode);
                SetFocusedNode(next, false);
            }
            LayoutChanged();
        }

        private static bool IsSelfOrDescendant(TreeListNode node, TreeListNode ancestor)
        {
            for (TreeListNode n = node; n != null; n = n.ParentNode)
                if (n == ancestor)
                    return true;
            return false;
        }

        private void ForgetNode(TreeListNode node)
        {
            m_AllNodes.Remove(node);
            if (m_Selection.Contains(node))
                m_Selection.Remove(node);
            foreach (TreeListNode child in node.Nodes)
                ForgetNode(child);
        }

        public void ClearNodes()
        {
            if (m_ActiveEditor != null)
                HideEditor();
            m_Nodes.Clear();
            m_AllNodes.Clear();
            m_NextId = 0;
            m_TopVisibleIndex = 0;
            m_Selection.Clear();
            SetFocusedNode(null, false);
            LayoutChanged();
        }

        public TreeListNode FindNodeByID(int id)
        {
            return m_AllNodes.Find(delegate(TreeListNode n) { return n.Id == id; });
        }

        public void ExpandAll()
        {
            BeginUnboundLoad();
            foreach (TreeListNode node in m_Nodes)
                node.ExpandAll();
            EndUnboundLoad();
        }

        /// <summary>Expands the parents of a node and scrolls it into view.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null)
                return;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                parent.Expanded = true;
            LayoutChanged();
            int index = m_VisibleNodes.IndexOf(node);
            if (index < 0)
                return;
            if (index < m_TopVisibleIndex)
                TopVisibleNodeIndex = index;
            else if (VisibleRowCount > 0 && index >= m_TopVisibleIndex + VisibleRowCount)
                TopVisibleNodeIndex = index - VisibleRowCount + 1;
        }

        public int TopVisibleNodeIndex
        {
            get { return m_TopVisibleIndex; }
            set
            {
                int top = Math.Max(0, Math.Min(value, Math.Max(0, m_VisibleNodes.Count - VisibleRowCount)));
                if (top == m_TopVisibleIndex)
                    return;
                m_TopVisibleIndex = top;
                if (m_VScroll.Value != top && top <= m_VScroll.Maximum)
                    m_VScroll.Value = top;
                if (m_ActiveEditor != null)
                    PlaceEditor();
                Invalidate();
                if (TopVisibleNodeIndexChanged != null)
                    TopVisibleNodeIndexChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Focus

        public TreeListNode FocusedNode
        {
            get { return m_FocusedNode; }
            set { SetFocusedNode(value, true); }
        }

        /// <summary>Moves the focus; the focused node becomes the only selected one when <paramref name="select"/>.</summary>
        private void SetFocusedNode(TreeListNode node, bool select)
        {
            if (node == m_FocusedNode)
            {
                if (select && node != null && !m_Selection.Contains(node))
                    m_Selection.Set(node);
                return;
            }
            if (m_ActiveEditor != null)
                CloseEditor();
            TreeListNode old = m_FocusedNode;
            m_FocusedNode = node;
            if (m_FocusedColumn == null && m_VisibleColumns.Count > 0)
                m_FocusedColumn = m_VisibleColumns[0];
            MakeNodeVisible(node);
            if (select)
                m_Selection.Set(node);
            Invalidate();
            if (FocusedNodeChanged != null)
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public TreeListColumn FocusedColumn
        {
            get { return m_FocusedColumn; }
            set
            {
                if (value == m_FocusedColumn)
                    return;
                if (m_ActiveEditor != null)
                    CloseEditor();
                TreeListColumn old = m_FocusedColumn;
                m_FocusedColumn = value;
                Invalidate();
                if (FocusedColumnChanged != null)
                    FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(old, value));
            }
        }

        #endregion

        #region Layout of rows

        internal RowsInfoCollection CalcRowsInfo()
        {
            RowsInfoCollection rows = new RowsInfoCollection();
            int rowHeight = RowHeight;
            int top = ColumnPanelHeight;
            int count = Math.Min(m_VisibleNodes.Count - m_TopVisibleIndex, VisibleRowCount + 1);
            for (int i = 0; i < count; i++)
            {
                TreeListNode node = m_VisibleNodes[m_TopVisibleIndex + i];
                Rectangle rowBounds = new Rectangle(0, top + i * rowHeight, ContentWidth, rowHeight);
                RowInfo row = new RowInfo(node, rowBounds);
                List<Rectangle> columnBounds = CalcColumnBounds(rowBounds.Top, rowHeight);

                int levels = node.Level + (m_OptionsView.ShowRoot ? 1 : 0);
                int indent = levels * IndentWidth;
                row.IndentBounds = new Rectangle(0, rowBounds.Top, indent, rowHeight);
                row.ButtonBounds = (m_OptionsView.ShowButtons && node.HasChildren && levels > 0)
                    ? new Rectangle(indent - IndentWidth + 4, rowBounds.Top + (rowHeight - 9) / 2, 9, 9) : Rectangle.Empty;
                int imageWidth = (SelectImageList != null) ? SelectImageList.ImageSize.Width + 2 : 0;
                row.ImageBounds = new Rectangle(indent, rowBounds.Top, imageWidth, rowHeight);

                for (int c = 0; c < m_VisibleColumns.Count; c++)
                {
                    Rectangle cell = columnBounds[c];
                    if (c == 0)
                    {
                        // The tree's indent and image sit at the start of the first column.
                        int shift = Math.Min(indent + imageWidth, Math.Max(0, cell.Width - 10));
                        cell = new Rectangle(cell.X + shift, cell.Y, cell.Width - shift, cell.Height);
                    }
                    row.Cells.Add(new CellInfo(row, m_VisibleColumns[c], cell));
                }
                rows.Add(row);
            }
            return rows;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo hit = new TreeListHitInfo(point);
            if (point.Y < ColumnPanelHeight)
            {
                List<Rectangle> header = CalcColumnBounds(0, ColumnPanelHeight);
                for (int c = 0; c < header.Count; c++)
                    if (header[c].Contains(point))
                    {
                        hit.Column = m_VisibleColumns[c];
                        hit.HitInfoType = HitInfoType.Column;
                    }
                return hit;
            }
            foreach (RowInfo row in CalcRowsInfo().Rows)
            {
                if (!row.Bounds.Contains(point))
                    continue;
                hit.Node = row.Node;
                hit.HitInfoType = HitInfoType.Row;
                if (!row.ButtonBounds.IsEmpty && Rectangle.Inflate(row.ButtonBounds, 3, 3).Contains(point))
                    hit.HitInfoType = HitInfoType.Button;
                else if (row.ImageBounds.Contains(point) && row.ImageBounds.Width > 0)
                    hit.HitInfoType = HitInfoType.SelectImage;
                else if (row.IndentBounds.Contains(point))
                    hit.HitInfoType = HitInfoType.RowIndent;
                foreach (CellInfo cell in row.Cells)
                {
                    if (cell.Bounds.Contains(point))
                    {
                        hit.Column = cell.Column;
                        if (hit.HitInfoType == HitInfoType.Row)
                            hit.HitInfoType = HitInfoType.Cell;
                    }
                }
                return hit;
            }
            hit.HitInfoType = HitInfoType.Empty;
            return hit;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                if (m_OptionsView.ShowColumns)
                    PaintHeader(cache);
                foreach (RowInfo row in CalcRowsInfo().Rows)
                    PaintRow(cache, row);
            }
        }

        private void PaintHeader(GraphicsCache cache)
        {
            List<Rectangle> header = CalcColumnBounds(0, ColumnPanelHeight);
            for (int c = 0; c < header.Count; c++)
            {
                Rectangle r = header[c];
                ControlPaint.DrawButton(cache.Graphics, r, ButtonState.Normal);
                TextRenderer.DrawText(cache.Graphics, m_VisibleColumns[c].GetCaption(), m_Appearance.Row.Font, Rectangle.Inflate(r, -4, 0),
                    SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private void PaintRow(GraphicsCache cache, RowInfo row)
        {
            TreeListNode node = row.Node;
            bool selected = m_Selection.Contains(node) || node == m_FocusedNode;
            AppearanceObject rowAppearance = m_Appearance.Row.Clone();
            if (node == m_FocusedNode && m_Appearance.FocusedRow.Options.UseBackColor)
            {
                rowAppearance.BackColor = m_Appearance.FocusedRow.BackColor;
                if (m_Appearance.FocusedRow.Options.UseForeColor)
                    rowAppearance.ForeColor = m_Appearance.FocusedRow.ForeColor;
            }
            else if (selected)
            {
                rowAppearance.BackColor = Focused || ContainsFocus ? SystemColors.Highlight : SystemColors.Control;
                rowAppearance.ForeColor = Focused || ContainsFocus ? SystemColors.HighlightText
                    : (m_Appearance.HideSelectionRow.Options.UseForeColor ? m_Appearance.HideSelectionRow.ForeColor : SystemColors.ControlText);
            }

            // Indent with the expand button.
            Color windowBack = m_Appearance.GroupButton.Options.UseBackColor ? m_Appearance.GroupButton.BackColor : BackColor;
            CustomDrawNodeIndentEventArgs indentArgs = new CustomDrawNodeIndentEventArgs(cache, row.IndentBounds, m_Appearance.Row, node);
            if (CustomDrawNodeIndent != null && row.IndentBounds.Width > 0)
                CustomDrawNodeIndent(this, indentArgs);
            if (!indentArgs.Handled)
            {
                using (Brush back = new SolidBrush(windowBack))
                    cache.FillRectangle(back, row.IndentBounds);
                if (!row.ButtonBounds.IsEmpty)
                {
                    Rectangle b = row.ButtonBounds;
                    cache.Graphics.DrawRectangle(SystemPens.ControlDark, b);
                    int mid = b.Top + b.Height / 2;
                    cache.Graphics.DrawLine(SystemPens.ControlText, b.Left + 2, mid, b.Right - 2, mid);
                    if (!node.Expanded)
                        cache.Graphics.DrawLine(SystemPens.ControlText, b.Left + b.Width / 2, b.Top + 2, b.Left + b.Width / 2, b.Bottom - 2);
                }
            }

            // Node image.
            if (row.ImageBounds.Width > 0)
            {
                CustomDrawNodeImagesEventArgs imageArgs = new CustomDrawNodeImagesEventArgs(cache, row.ImageBounds, m_Appearance.Row, node);
                if (CustomDrawNodeImages != null)
                    CustomDrawNodeImages(this, imageArgs);
                if (!imageArgs.Handled)
                {
                    int index = (node == m_FocusedNode) ? node.SelectImageIndex : node.ImageIndex;
                    if (SelectImageList != null && index >= 0 && index < SelectImageList.Images.Count)
                    {
                        Size size = SelectImageList.ImageSize;
                        cache.Graphics.DrawImage(SelectImageList.Images[index], row.ImageBounds.X + 1, row.ImageBounds.Y + (row.ImageBounds.Height - size.Height) / 2, size.Width, size.Height);
                    }
                }
            }

            // Cells.
            foreach (CellInfo cell in row.Cells)
            {
                AppearanceObject appearance = rowAppearance.Clone();
                if (NodeCellStyle != null)
                    NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(node, cell.Column, appearance));

                BaseEditViewInfo viewInfo = CreateViewInfo(node, cell);
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(cache, cell.Bounds, appearance, node, cell.Column,
                    viewInfo, viewInfo != null ? viewInfo.DisplayText : string.Empty);
                if (!appearance.BackColor.IsEmpty)
                    using (Brush back = new SolidBrush(appearance.BackColor))
                        cache.FillRectangle(back, cell.Bounds);
                if (CustomDrawNodeCell != null)
                    CustomDrawNodeCell(this, args);
                if (!args.Handled && viewInfo != null)
                {
                    BaseEditPainter painter = GetPainter(viewInfo.Owner);
                    if (viewInfo is TextEditViewInfo && args.CellText != viewInfo.DisplayText)
                        painter = new BaseEditPainterWithText(args.CellText);
                    painter.Draw(cache, viewInfo, cell.Bounds, appearance);
                }
                if (m_OptionsView.ShowVertLines)
                    cache.Graphics.DrawLine(SystemPens.ControlLight, cell.Bounds.Right - 1, cell.Bounds.Top, cell.Bounds.Right - 1, cell.Bounds.Bottom - 1);
                if (m_OptionsView.ShowFocusedFrame && node == m_FocusedNode && cell.Column == m_FocusedColumn && Focused)
                    DevExpress.XtraEditors.Paint.FocusRectPainter.Draw(cache, cell.Bounds);
            }
            if (m_OptionsView.ShowHorzLines)
                cache.Graphics.DrawLine(SystemPens.ControlLight, row.Bounds.Left, row.Bounds.Bottom - 1, row.Bounds.Right, row.Bounds.Bottom - 1);
        }

        /// <summary>Draws a text that a custom-draw listener replaced.</summary>
        private class BaseEditPainterWithText : BaseEditPainter
        {
            private readonly string m_Text;
            public BaseEditPainterWithText(string text) { m_Text = text; }
            public override void Draw(GraphicsCache cache, BaseEditViewInfo viewInfo, Rectangle bounds, AppearanceObject appearance)
            {
                appearance.DrawString(cache, m_Text, Rectangle.Inflate(bounds, -2, 0));
            }
        }

        private BaseEditViewInfo CreateViewInfo(TreeListNode node, CellInfo cell)
        {
            RepositoryItem item = GetCellEdit(node, cell.Column);
            if (item == null)
                return null;
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            Type viewInfoType = (info != null && info.ViewInfoType != null) ? info.ViewInfoType : typeof(TextEditViewInfo);
            BaseEditViewInfo viewInfo = (BaseEditViewInfo)Activator.CreateInstance(viewInfoType, item);
            viewInfo.Context = cell;
            viewInfo.Bounds = cell.Bounds;
            viewInfo.EditValue = node.GetValue(cell.Column);
            return viewInfo;
        }

        private static BaseEditPainter GetPainter(RepositoryItem item)
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            return (info != null && info.Painter != null) ? info.Painter : new TextEditPainter();
        }

        /// <summary>The repository item of a cell: the column's, unless a CustomNodeCellEdit listener picks another (or none).</summary>
        private RepositoryItem GetCellEdit(TreeListNode node, TreeListColumn column)
        {
            GetCustomNodeCellEditEventArgs args = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit ?? m_DefaultEdit);
            if (CustomNodeCellEdit != null)
                CustomNodeCellEdit(this, args);
            return args.RepositoryItem;
        }

        #endregion

        #region Editing

        public void ShowEditor()
        {
            if (m_FocusedNode == null || m_FocusedColumn == null || !m_OptionsBehavior.Editable || !m_FocusedColumn.OptionsColumn.AllowEdit)
                return;
            if (m_ActiveEditor != null)
                HideEditor();
            CancelEventArgs showing = new CancelEventArgs();
            if (ShowingEditor != null)
                ShowingEditor(this, showing);
            if (showing.Cancel)
                return;
            RepositoryItem item = GetCellEdit(m_FocusedNode, m_FocusedColumn);
            if (item == null)
                return;

            BaseEdit edit = item.CreateEditor();
            edit.SetProperties(item);
            edit.EditorContainer = this;
            edit.EditValue = m_FocusedNode.GetValue(m_FocusedColumn);
            edit.IsModified = false;
            edit.KeyDown += Editor_KeyDown;
            edit.Leave += Editor_Leave;
            m_ActiveEditor = edit;
            PlaceEditor();
            Controls.Add(edit);
            edit.Focus();
            TextEdit text = edit as TextEdit;
            if (text != null)
                text.SelectAll();
            if (ShownEditor != null)
                ShownEditor(this, EventArgs.Empty);
        }

        private void PlaceEditor()
        {
            RowInfo row = CalcRowsInfo()[m_FocusedNode];
            CellInfo cell = null;
            if (row != null)
                foreach (CellInfo c in row.Cells)
                    if (c.Column == m_FocusedColumn)
                        cell = c;
            if (cell == null)
                m_ActiveEditor.Bounds = Rectangle.Empty;
            else
                m_ActiveEditor.Bounds = cell.Bounds;
        }

        /// <summary>Validates the edited value and writes it to the node; false when a listener rejects it.</summary>
        public bool PostEditor()
        {
            if (m_ActiveEditor == null)
                return true;
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(m_ActiveEditor.EditValue);
            if (ValidatingEditor != null)
                ValidatingEditor(this, args);
            if (!args.Valid)
            {
                ShowError(args.ErrorText);
                return false;
            }
            if (m_ActiveEditor != null && m_FocusedNode != null && m_FocusedColumn != null)
            {
                m_FocusedNode.SetValue(m_FocusedColumn, args.Value);
                m_ActiveEditor.IsModified = false;
            }
            return true;
        }

        private void ShowError(string text)
        {
            if (m_ActiveEditor == null || string.IsNullOrEmpty(text))
                return;
            // In this stub a rejected value shows its error text in a tooltip under the editor for
            // three seconds, and nothing is shown when that text is empty. The DevExpress TreeList
            // instead raises its InvalidValueException event, which shows an error message by
            // default.
            ToolTip tip = new ToolTip();
            tip.ToolTipIcon = ToolTipIcon.Error;
            tip.Show(text, m_ActiveEditor, 0, m_ActiveEditor.Height, 3000);
        }

        /// <summary>Posts the edited value and closes the editor; it stays open when the value is rejected.</summary>
        public void CloseEditor()
        {
            if (m_ActiveEditor == null)
                return;
            if (m_ActiveEditor.IsModified && !PostEditor())
                return;
            HideEditor();
        }

        /// <summary>Closes the editor without posting its value.</summary>
        public void HideEditor()
        {
            BaseEdit edit = m_ActiveEditor;
            if (edit == null)
                return;
            m_ActiveEditor = null;
            edit.KeyDown -= Editor_KeyDown;
            edit.Leave -= Editor_Leave;
            bool hadFocus = edit.ContainsFocus;
            Controls.Remove(edit);
            edit.Dispose();
            if (hadFocus)
                Focus();
            Invalidate();
            if (HiddenEditor != null)
                HiddenEditor(this, EventArgs.Empty);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditorKeyDown != null)
                EditorKeyDown(this, e);
            if (e.Handled)
                return;
            switch (e.KeyData)
            {
                case Keys.Enter:
                    CloseEditor();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    HideEditor();
                    e.Handled = true;
                    break;
                case Keys.Up:
                case Keys.Down:
                    CloseEditor();
                    if (m_ActiveEditor == null)
                        MoveFocus(e.KeyData == Keys.Up ? -1 : 1, false);
                    e.Handled = true;
                    break;
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (m_OptionsBehavior.CloseEditorOnLostFocus && m_ActiveEditor == sender && IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (m_ActiveEditor == sender && !m_ActiveEditor.ContainsFocus)
                        CloseEditor();
                }));
        }

        #endregion

        #region Mouse and keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Enter:
                    return true;
                case Keys.Tab:
                    return m_OptionsBehavior.UseTabKey;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && m_ActiveEditor == null)
                Focus();
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            m_ClickOnFocusedCell = false;
            m_DragStart = e.Location;
            m_DragNode = (e.Button == MouseButtons.Left) ? hit.Node : null;
            // A right-click on a header opens the column menu, but a left click on a header does
            // nothing in this stub; the DevExpress TreeList sorts by a column when its header is
            // clicked and sorting is allowed.
            if (hit.HitInfoType == HitInfoType.Column && e.Button == MouseButtons.Right && m_OptionsMenu.EnableColumnMenu)
            {
                ShowColumnMenu(hit.Column, e.Location);
            }
            else if (hit.Node != null)
            {
                if (hit.HitInfoType == HitInfoType.Button)
                {
                    hit.Node.Expanded = !hit.Node.Expanded;
                }
                else if (e.Button == MouseButtons.Left || !m_Selection.Contains(hit.Node))
                {
                    m_ClickOnFocusedCell = hit.Node == m_FocusedNode && hit.Column == m_FocusedColumn && m_Selection.Count <= 1;
                    SelectOnClick(hit.Node);
                    if (hit.Column != null)
                        FocusedColumn = hit.Column;
                    if (e.Button == MouseButtons.Left && m_OptionsBehavior.ImmediateEditor && hit.Column != null)
                        ShowEditor();
                }
            }
            base.OnMouseDown(e);
        }

        private void SelectOnClick(TreeListNode node)
        {
            Keys modifiers = ModifierKeys;
            if (m_OptionsSelection.MultiSelect && (modifiers & Keys.Control) != 0)
            {
                SetFocusedNode(node, false);
                if (m_Selection.Contains(node))
                    m_Selection.Remove(node);
                else
                    m_Selection.Add(node);
            }
            else if (m_OptionsSelection.MultiSelect && (modifiers & Keys.Shift) != 0 && m_FocusedNode != null)
            {
                SelectRange(m_FocusedNode, node);
            }
            else
            {
                SetFocusedNode(node, true);
            }
        }

        private void SelectRange(TreeListNode from, TreeListNode to)
        {
            int a = m_VisibleNodes.IndexOf(from), b = m_VisibleNodes.IndexOf(to);
            SetFocusedNode(to, false);
            m_Selection.Clear();
            for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
                if (i >= 0)
                    m_Selection.Add(m_VisibleNodes[i]);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A second click on the focused cell opens its editor.
            if (e.Button == MouseButtons.Left && m_ClickOnFocusedCell && m_ActiveEditor == null && ModifierKeys == Keys.None)
                ShowEditor();
            m_ClickOnFocusedCell = false;
            m_DragNode = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ToolTipController != null && m_OptionsBehavior.ShowToolTips)
                ToolTipController.ProcessMouseMove(this, e.Location);
            if (m_DragNode != null && m_OptionsBehavior.DragNodes && e.Button == MouseButtons.Left)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - m_DragStart.X) > drag.Width || Math.Abs(e.Y - m_DragStart.Y) > drag.Height)
                {
                    TreeListNode node = m_DragNode;
                    m_DragNode = null;
                    m_ClickOnFocusedCell = false;
                    BeforeDragNodeEventArgs args = new BeforeDragNodeEventArgs(node);
                    if (BeforeDragNode != null)
                        BeforeDragNode(this, args);
                    // This stub only starts the drag and handles no drop on the tree, so a node
                    // dropped inside the control is not moved; with DragNodes on, the DevExpress
                    // TreeList moves the dropped node itself.
                    if (args.CanDrag)
                        DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ToolTipController != null)
                ToolTipController.HideHint(this);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            TreeListHitInfo hit = CalcHitInfo(PointToClient(MousePosition));
            if (hit.Node == null || hit.HitInfoType == HitInfoType.Button)
                return;
            if (m_OptionsBehavior.AllowExpandOnDblClick && hit.Node.HasChildren)
                hit.Node.Expanded = !hit.Node.Expanded;
            else if (m_ActiveEditor == null)
                ShowEditor();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null && handled.Handled)
            {
                LayoutChanged();
                return;
            }
            TopVisibleNodeIndex -= Math.Sign(e.Delta) * 3;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || m_ActiveEditor != null)
                return;
            bool extend = e.Shift && m_OptionsSelection.MultiSelect;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveFocus(-1, extend); break;
                case Keys.Down: MoveFocus(1, extend); break;
                case Keys.PageUp: MoveFocus(-Math.Max(1, VisibleRowCount - 1), extend); break;
                case Keys.PageDown: MoveFocus(Math.Max(1, VisibleRowCount - 1), extend); break;
                case Keys.Home: MoveFocus(-m_VisibleNodes.Count, extend); break;
                case Keys.End: MoveFocus(m_VisibleNodes.Count, extend); break;
                case Keys.Left:
                case Keys.Right:
                    int index = m_VisibleColumns.IndexOf(m_FocusedColumn) + (e.KeyCode == Keys.Left ? -1 : 1);
                    if (index >= 0 && index < m_VisibleColumns.Count)
                        FocusedColumn = m_VisibleColumns[index];
                    break;
                case Keys.Add:
                    if (m_FocusedNode != null) m_FocusedNode.Expanded = true;
                    break;
                case Keys.Subtract:
                    if (m_FocusedNode != null) m_FocusedNode.Expanded = false;
                    break;
                case Keys.F2:
                case Keys.Enter:
                    ShowEditor();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void MoveFocus(int delta, bool extend)
        {
            if (m_VisibleNodes.Count == 0)
                return;
            int index = Math.Max(0, Math.Min(m_VisibleNodes.Count - 1, m_VisibleNodes.IndexOf(m_FocusedNode) + delta));
            TreeListNode target = m_VisibleNodes[index];
            if (extend && m_FocusedNode != null)
            {
                TreeListNode anchor = m_Selection.Count > 0 ? m_Selection[0] : m_FocusedNode;
                SelectRange(anchor, target);
                m_Selection.Remove(anchor);
                m_Selection.Add(anchor);
            }
            else
            {
                SetFocusedNode(target, true);
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        #endregion

        #region Column menu, sorting, best fit, customization

        private void ShowColumnMenu(TreeListColumn column, Point location)
        {
            TreeListLocalizer texts = TreeListLocalizer.Active;
            ContextMenuStrip menu = new ContextMenuStrip();
            if (column != null && column.OptionsColumn.AllowSort)
            {
                menu.Items.Add(texts.GetLocalizedString(TreeListStringId.MenuColumnSortAscending), null, delegate { Sort(column, true); });
                menu.Items.Add(texts.GetLocalizedString(TreeListStringId.MenuColumnSortDescending), null, delegate { Sort(column, false); });
                menu.Items.Add(new ToolStripSeparator());
            }
            if (column != null)
                menu.Items.Add(texts.GetLocalizedString(TreeListStringId.MenuColumnBestFit), null, delegate { BestFit(column); });
            menu.Items.Add(texts.GetLocalizedString(TreeListStringId.MenuColumnBestFitAllColumns), null, delegate { BestFitColumns(); });
            menu.Items.Add(texts.GetLocalizedString(TreeListStringId.MenuColumnColumnCustomization), null, delegate { ColumnsCustomization(); });
            menu.Show(this, location);
        }

        /// <summary>
        /// Sorting here reorders the nodes once and keeps no sort state on the column. Nodes added
        /// or edited later are not placed in order, and no sort glyph is drawn. The DevExpress
        /// TreeList stores the column's sort order and keeps the nodes sorted.
        /// </summary>
        private void Sort(TreeListColumn column, bool ascending)
        {
            SortNodes(m_Nodes, column, ascending);
            LayoutChanged();
            if (EndSorting != null)
                EndSorting(this, EventArgs.Empty);
        }

        private static void SortNodes(TreeListNodes nodes, TreeListColumn column, bool ascending)
        {
            nodes.Sort(delegate(TreeListNode a, TreeListNode b)
            {
                // Nodes are ordered by their display text, compared as strings without regard to
                // case. Numbers therefore sort as text, so "10" comes before "9"; the DevExpress
                // TreeList compares the cell values themselves.
                int result = string.Compare(a.GetDisplayText(column), b.GetDisplayText(column), StringComparison.CurrentCultureIgnoreCase);
                return ascending ? result : -result;
            });
            foreach (TreeListNode node in nodes)
                SortNodes(node.Nodes, column, ascending);
        }

        private void BestFit(TreeListColumn column)
        {
            int width = TextRenderer.MeasureText(column.GetCaption(), m_Appearance.Row.Font).Width + 12;
            foreach (TreeListNode node in m_VisibleNodes)
            {
                int indent = (column.VisibleIndex == 0) ? (node.Level + 1) * IndentWidth : 0;
                width = Math.Max(width, TextRenderer.MeasureText(node.GetDisplayText(column), m_Appearance.Row.Font).Width + indent + 8);
            }
            column.Width = width;
        }

        private void BestFitColumns()
        {
            foreach (TreeListColumn column in new List<TreeListColumn>(m_VisibleColumns))
                BestFit(column);
        }

        /// <summary>Opens the column chooser: the hidden columns, shown again by double-click.</summary>
        public void ColumnsCustomization()
        {
            if (m_CustomizationForm == null || m_CustomizationForm.IsDisposed)
            {
                m_CustomizationForm = new Form();
                m_CustomizationForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                m_CustomizationForm.ShowInTaskbar = false;
                m_CustomizationForm.Size = new Size(180, 220);
                ListBox list = new ListBox();
                list.Dock = DockStyle.Fill;
                list.DoubleClick += delegate
                {
                    TreeListColumn column = list.SelectedItem as TreeListColumn;
                    if (column != null)
                    {
                        column.Visible = true;
                        list.Items.Remove(column);
                    }
                };
                m_CustomizationForm.Controls.Add(list);
                m_CustomizationForm.VisibleChanged += delegate
                {
                    list.Items.Clear();
                    foreach (TreeListColumn column in m_Columns)
                        if (!column.Visible && column.OptionsColumn.AllowMoveToCustomizationForm)
                            list.Items.Add(column);
                };
            }
            if (ShowCustomizationForm != null)
                ShowCustomizationForm(this, EventArgs.Empty);
            m_CustomizationForm.Show(FindForm());
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_CustomizationForm != null)
                m_CustomizationForm.Dispose();
            base.Dispose(disposing);
        }
    }
}
