using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel.Design;
using Jalnora.Common.Properties;
using Jalnora.Common.Controls.Editors.CustomTree;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Edita un item con un combobox.
    /// </summary>
    internal class ComboboxPropertyItemEditor : ComboboxItemEditor
    {
        /// <summary>
        /// Inicializa la instancia de <see cref="ComboboxPropertyItemEditor"/>.
        /// </summary>
        /// <param name="editor"></param>
        public ComboboxPropertyItemEditor(StructEditor editor)
            : base(editor)
        {
        }

        /// <summary>
        /// Clave bajo la cual se registra este editor en el <see cref="StructEditor"/>.
        /// </summary>
        public static string Key
        {
            // Constant key, so the editor is looked up the same way each time.
            get{ return "ComboboxPropertyItemEditor"; }
        }

        /// <summary>
        /// Crea la instancia del repositoryItem que se asocia a este editor.
        /// </summary>
        /// <returns>Instancia de repositoryItem que se asocia a este editor.</returns>
        protected override RepositoryItem CreateRepositoryItem()
        {
            RepositoryItemComboboxProperty combo = new RepositoryItemComboboxProperty();
            // The shared base setup runs before the combo is returned, so the customization hooks
            // apply to this instance.
            InitializeCombobox(combo);
            
            return combo;
        }

        /// <summary>
        /// RepositoryItem asociado a este control.
        /// </summary>
        public new RepositoryItemComboboxProperty RepositoryItem
        {
            get
            {
                return base.RepositoryItem as RepositoryItemComboboxProperty;
            }
        }

        /// <summary>
        /// Edit asociado a este repositoryItem.
        /// </summary>
        public new ComboboxPropertyEdit Edit
        {
            get 
            {
                // Null when the active edit control is not a ComboboxPropertyEdit.
                return base.Edit as ComboboxPropertyEdit;
            }
        }

        /// <summary>
        /// Permite customizar el repositoryItem mediante el agregado de items o parámetros adicionales.
        /// </summary>
        /// <param name="combo">RepositoryItem a customizar.</param>
        protected override void CustomizeCombobox(RepositoryItemComboBox combo)
        {
            // Items are cleared first because the same repository item is reused across cells, and
            // the old cell's values must not stay in the list.
            combo.Items.Clear();
            // Fills the list from the current cell's property descriptor.
            ItemPropertyHelper.CustomizeCombobox(this, combo as RepositoryItemComboboxProperty);
        }
    }
}
