using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Representa un combobox que se inicia con valores provenientes de un <see cref="PropertyDescriptor"/>.
    /// </summary>
    internal class RepositoryItemComboboxProperty : RepositoryItemComboBox
    {
        private ItemPropertyDescriptor m_PropertyDescriptor;

        static RepositoryItemComboboxProperty()
        {
            // Registers the combo under its type name together with the custom view info, which
            // sets the descriptor for the cell being drawn.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomTypeName, typeof(ComboboxPropertyEdit), typeof(RepositoryItemComboboxProperty), typeof(ComboboxPropertyViewInfo), new ButtonEditPainter(), true));
        }

        /// <summary>
        /// Tipo para el editor.
        /// </summary>
        public static string CustomTypeName
        {
            get { return "RepositoryItemComboboxProperty"; }
        }

        /// <summary>
        /// ItemEditor asociado a este RepositoryItem.
        /// </summary>
        public ComboboxPropertyItemEditor ItemEditor
        {
            get 
            {
                // Cast on Tag: throws if Tag holds something other than this editor type, and
                // returns null if Tag is empty.
                return (ComboboxPropertyItemEditor)base.Tag; 
            }
        }

        /// <summary>
        /// Property descriptor del cual se obtienen los datos para este combo.
        /// </summary>
        public ItemPropertyDescriptor PropertyDescriptor
        {
            get { return m_PropertyDescriptor; }
            set { m_PropertyDescriptor = value; }
        }

        /// <summary>
        /// Obtiene el tipo del editor.
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemComboboxProperty.CustomTypeName;
            }
        }

        /// <summary>
        /// Copia los datos de otro repositoryItem a este.
        /// </summary>
        /// <param name="item"></param>
        public override void Assign(RepositoryItem item)
        {
            RepositoryItemComboboxProperty propertyItem = item as RepositoryItemComboboxProperty;
            BeginUpdate();
            try
            {
                // The base copy and the descriptor copy happen between BeginUpdate and EndUpdate,
                // so the change is announced only once, after both are done.
                base.Assign(item);
                // Expects the source to be of this same type; any other repository item gives a
                // null here.
                PropertyDescriptor = propertyItem.PropertyDescriptor;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Fuerza el texto que se muestra correspondiente con el valor de la propiedad.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="editValue"></param>
        /// <returns></returns>
        protected override string GetDisplayText(FormatInfo format, object editValue)
        {
            // Null values and combos without a descriptor fall back to the default DevExpress
            // text.
            if (PropertyDescriptor != null && editValue != null)
            {
                // The property's type converter makes the text, so the cell shows the same text as
                // the value list.
                return PropertyDescriptor.ConvertToString(editValue);
            }

            return base.GetDisplayText(format, editValue);
        }

        /// <summary>
        /// Crea el controlador para una coleccion de items de este combo.
        /// </summary>
        /// <returns>Colección de items del datasource para este combo.</returns>
        protected override DevExpress.XtraEditors.Controls.ComboBoxItemCollection CreateItemCollection()
        {
            // Replaces the item collection so list entries are described through GetDisplayText.
            return new ComboBoxPropertyItemCollection(this);
        }
    }
}
