/*
 * Delegate types for sub-item events and for the end of sub-item editing.
 */
namespace Jalnora.Common.Controls.Editors.CustomListView
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
