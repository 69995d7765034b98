/*
 * Before the base class builds a combobox cell's display text, this view info points the
 * RepositoryItemComboboxProperty at the property descriptor of the cell being shown, so the value
 * is converted for that cell's data object. When the cell is drawn in a tree list, the cell comes
 * from the CellInfo context; otherwise it comes from the struct editor's current cell, reached
 * through the owning edit.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    public class ComboboxPropertyViewInfo : ComboBoxViewInfo
    {
        public ComboboxPropertyViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        internal new ComboboxPropertyEdit OwnerEdit
        {
            get { return base.OwnerEdit as ComboboxPropertyEdit; }
        }

        protected override string GetDisplayText()
        {
            RepositoryItemComboboxProperty combo = base.Owner as RepositoryItemComboboxProperty;
            if (combo != null)
            {
                // If the owner is not this combo type, or neither cell source is available, the
                // descriptor is left unchanged.
                CellInfo cellInfo = base.Context as CellInfo;
                if (cellInfo != null)
                {
                    Jalnora.Common.Controls.Editors.ItemEditors.ItemPropertyHelper.SetPropertyDescriptor(cellInfo, combo);
                }
                else if (OwnerEdit != null && OwnerEdit.StructEditor != null)
                {
                    ItemPropertyHelper.SetPropertyDescriptor(OwnerEdit.StructEditor.CurrentCell, combo);
                }
            }

            return base.GetDisplayText();
        }
    }
}
