using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Editors.CustomListView
{
    /// <summary>
    /// A details list view whose cells (sub-items) are edited in place: a click on a cell is
    /// reported, and the caller opens an editor control over the cell with StartEditing and
    /// closes it with EndEditing.
    /// </summary>
    public class ListViewEx : ListView
    {
        private Control m_Editor;
        private ListViewItem m_EditItem;
        private int m_EditSubItem = -1;

        public ListViewEx()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        /// <summary>Cells are reported on double click instead of single click.</summary>
        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEventHandler SubItemBeginEditing;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>Index of the sub-item under the point (client coordinates); -1 when none.</summary>
        public int GetSubItemAt(int x, int y, out ListViewItem item)
        {
            ListViewHitTestInfo hit = HitTest(x, y);
            item = hit.Item;
            if (item == null || hit.SubItem == null)
                return -1;
            return item.SubItems.IndexOf(hit.SubItem);
        }

        /// <summary>The bounds of a sub-item, in client coordinates; the first one is cut at the second column.</summary>
        public Rectangle GetSubItemBounds(ListViewItem item, int subItem)
        {
            Rectangle bounds = item.SubItems[subItem].Bounds;
            if (subItem == 0 && item.SubItems.Count > 1)
                bounds.Width = item.SubItems[1].Bounds.Left - bounds.Left;
            else if (subItem == 0)
                bounds.Width = Columns.Count > 0 ? Columns[0].Width : bounds.Width;
            return bounds;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation && e.Button == MouseButtons.Left)
                ReportSubItemAt(e.X, e.Y);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DoubleClickActivation)
            {
                Point point = PointToClient(MousePosition);
                ReportSubItemAt(point.X, point.Y);
            }
        }

        private void ReportSubItemAt(int x, int y)
        {
            ListViewItem item;
            int subItem = GetSubItemAt(x, y, out item);
            if (subItem >= 0 && SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(item, subItem));
        }

        /// <summary>Shows the editor over the cell with the cell's text; the editor must live on the list's form.</summary>
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            if (m_Editor != null)
                EndEditing(true);
            if (editor == null || item == null || subItem < 0 || subItem >= item.SubItems.Count)
                return;
            if (SubItemBeginEditing != null)
                SubItemBeginEditing(this, new SubItemEventArgs(item, subItem));

            item.EnsureVisible();
            Rectangle bounds = GetSubItemBounds(item, subItem);
            if (bounds.Right > ClientSize.Width)
                bounds.Width = ClientSize.Width - bounds.Left;
            Rectangle screen = RectangleToScreen(bounds);
            editor.Bounds = (editor.Parent != null) ? editor.Parent.RectangleToClient(screen) : screen;
            editor.Text = item.SubItems[subItem].Text;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();

            m_Editor = editor;
            m_EditItem = item;
            m_EditSubItem = subItem;
            m_Editor.Leave += Editor_Leave;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        /// <summary>Hides the editor; when <paramref name="acceptChanges"/> its text goes to the cell unless a listener cancels.</summary>
        public void EndEditing(bool acceptChanges)
        {
            if (m_Editor == null)
                return;
            Control editor = m_Editor;
            ListViewItem item = m_EditItem;
            int subItem = m_EditSubItem;
            m_Editor = null;
            m_EditItem = null;
            m_EditSubItem = -1;
            editor.Leave -= Editor_Leave;

            string text = acceptChanges ? editor.Text : item.SubItems[subItem].Text;
            SubItemEndEditingEventArgs args = new SubItemEndEditingEventArgs(item, subItem, text, !acceptChanges);
            if (SubItemEndEditing != null)
                SubItemEndEditing(this, args);
            if (!args.Cancel && item.ListView == this && subItem < item.SubItems.Count)
                item.SubItems[subItem].Text = args.DisplayText;
            editor.Visible = false;
        }
    }
}
