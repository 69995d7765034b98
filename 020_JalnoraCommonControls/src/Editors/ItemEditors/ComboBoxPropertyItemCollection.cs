/*
 * Combo item list that gets each item's description from the owning
 * RepositoryItemComboboxProperty's GetDisplayText, so listed entries use the same display-text
 * logic as that repository item.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Lista de items de un combo.
    /// </summary>
    internal class ComboBoxPropertyItemCollection : ComboBoxItemCollection
    {
        RepositoryItemComboboxProperty m_RepositoryItem;

        public ComboBoxPropertyItemCollection(RepositoryItemComboboxProperty repositoryItem)
            : base(repositoryItem)
        {
            m_RepositoryItem = repositoryItem;
        }

        public override string GetItemDescription(object item)
        {
            return m_RepositoryItem.GetDisplayText(item);
        }
    }
}
