using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.Utils;
using Jalnora.Common.Controls.Editors.CustomTree;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Implementa el comportamiento del control que utilizará el editor para el combo.
    /// </summary>
    internal class ComboboxPropertyEdit : ComboBoxEdit
    {
        /// <summary>
        /// structEditor al que pertenece el repositoryItem.
        /// </summary>
        internal StructEditor StructEditor
        {
            get
            {
                // Null whenever the control is hosted outside a CustomTreeList.
                if (EditorContainer is CustomTreeList)
                    return ((CustomTreeList)EditorContainer).Editor;

                return null;
            }
        }

        /// <summary>
        /// Obtiene el tipo del repositoryItem para asociar al control.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemComboboxProperty.CustomTypeName;
            }
        }
    }
}
