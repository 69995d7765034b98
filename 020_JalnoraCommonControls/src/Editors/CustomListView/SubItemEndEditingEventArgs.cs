using System.Windows.Forms;

namespace Jalnora.Common.Controls.Editors.CustomListView
{
    /// <summary>The end of editing a sub-item: the text it will show, unless the edit is cancelled.</summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText, bool cancel)
            : base(item, subItem)
        {
            DisplayText = displayText;
            Cancel = cancel;
        }

        public string DisplayText { get; set; }
        public bool Cancel { get; set; }
    }
}
