/*
 * Event data naming a list view row and the index of one of its cells. ListViewEx checks that the
 * index lies within the row's sub-items before raising events with it.
 */
using System;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Editors.CustomListView
{
    /// <summary>A sub-item (column) of a list view row.</summary>
    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }
        public int SubItem { get; private set; }
    }
}
