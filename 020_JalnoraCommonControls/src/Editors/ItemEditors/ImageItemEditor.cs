using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Representa un editor que muestra una imagen para un item.
    /// </summary>
    public class ImageItemEditor : StructItemEditor
    {
        /// <summary>
        /// Inicializa la instancia de <see cref="ImageItemEditor"/>.
        /// </summary>
        /// <param name="editor"></param>
        public ImageItemEditor(StructEditor editor) : base(editor)
        {
        }

        /// <summary>
        /// Clave bajo la cual se registra este editor en el <see cref="StructEditor"/>.
        /// </summary>
        public static string Key
        {
            get{ return "ImageItemEditor"; }
        }

        /// <summary>
        /// Crea la instancia del repositoryItem que se asocia a este editor.
        /// </summary>
        /// <returns>Instancia de repositoryItem que se asocia a este editor.</returns>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit
            {
                AutoHeight = false,
                CustomHeight = 14,
                BorderStyle = BorderStyles.NoBorder,
                NullText = " "
            };
        }
    }
}
