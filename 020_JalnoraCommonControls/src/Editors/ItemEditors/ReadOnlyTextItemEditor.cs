using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Item editor que muestra un item en modo de solo lectura.
    /// </summary>
    public class ReadOnlyTextItemEditor : StructItemEditor
    {
        /// <summary>
        /// Inicializa la instancia de <see cref="ReadOnlyTextItemEditor"/>.
        /// </summary>
        /// <param name="editor"></param>
        public ReadOnlyTextItemEditor(StructEditor editor) : base(editor)
        {
        }

        /// <summary>
        /// Clave bajo la cual se registra este editor en el <see cref="StructEditor"/>.
        /// </summary>
        public static string Key
        {
            get{ return "ReadOnlyTextItemEditor"; }
        }

        /// <summary>
        /// Crea la instancia del repositoryItem que se asocia a este editor.
        /// </summary>
        /// <returns>Instancia de repositoryItem que se asocia a este editor.</returns>
        protected override RepositoryItem CreateRepositoryItem()
        {
            // Read-only still lets the user select and copy the text.
            return new RepositoryItemTextEdit
            {
                ReadOnly = true
            };
        }
    }
}
