/*
 * Makes a check box repository item for the cells it edits, and publishes a fixed Key string under
 * which the editor can be looked up.
 */
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>Edits a yes/no cell with a check box.</summary>
    public class CheckboxItemEditor : StructItemEditor
    {
        public CheckboxItemEditor(StructEditor editor)
            : base(editor)
        {
        }

        public static string Key
        {
            get { return "CheckboxItemEditor"; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }
    }
}
