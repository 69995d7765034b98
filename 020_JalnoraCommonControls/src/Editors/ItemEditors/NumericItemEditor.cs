using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Item editor para editar un item que debe ingresarse siempre como numérico. El repositoryItem subyacente es un spinEdit que puede serservir tanto para números enteros como para punto flotante según especifique la propiedad <see cref="RepositoryItemSpinEdit.IsFloatValue"/>.
    /// </summary>
    public class NumericItemEditor : StructItemEditor
    {
        /// <summary>
        /// Nothing here sets this, so integer parsing is always in effect.
        /// </summary>
        private bool m_IsFloatValue = false;

        /// <summary>
        /// Inicializa la instancia de <see cref="NumericItemEditor"/>.
        /// </summary>
        /// <param name="editor"></param>
        public NumericItemEditor(StructEditor editor)
            : base(editor)
        {
        }

        /// <summary>
        /// Clave bajo la cual se registra este editor en el <see cref="StructEditor"/>.
        /// </summary>
        public static string Key
        {
            get{ return "NumericItemEditor"; }
        }

        /// <summary>
        /// Crea la instancia del repositoryItem que se asocia a este editor.
        /// </summary>
        /// <returns>Instancia de repositoryItem que se asocia a este editor.</returns>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        /// <summary>
        /// RepositoryItem asociado a este control.
        /// </summary>
        public new RepositoryItemSpinEdit RepositoryItem
        {
            get
            {
                return base.RepositoryItem as RepositoryItemSpinEdit;
            }
        }

        /// <summary>
        /// Customización del control al activarse.
        /// </summary>
        /// <param name="cell">Celda que se representa con este control.</param>
        public override void ActivatingEditor(StructCell cell)
        {
            base.ActivatingEditor(cell);
            RepositoryItem.IsFloatValue = m_IsFloatValue;
            // Hides the first spin button; the index assumes the spin edit has at least one
            // button.
            RepositoryItem.Buttons[0].Visible = false;
            // Subscribed on every activation and removed on deactivation, so the handler is never
            // added twice while the editor is closed.
            RepositoryItem.ParseEditValue += new ConvertEditValueEventHandler(RepositoryItem_ParseEditValue);
        }

        /// <summary>
        /// Limpieza de customizaciones al desactivarse el control.
        /// </summary>
        /// <param name="cell">Celda asociada al editor.</param>
        public override void DeactivatedEditor(StructCell cell)
        {
            // A new delegate with the same target and method still unsubscribes the earlier one.
            RepositoryItem.ParseEditValue -= new ConvertEditValueEventHandler(RepositoryItem_ParseEditValue);
            base.DeactivatedEditor(cell);
        }

        /// <summary>
        /// Convierte a entero el valor recibido si corresponde.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RepositoryItem_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (!m_IsFloatValue && e.Value is decimal)
            {
                // The cast drops the fraction toward zero, e.g. 3.7 gives 3 and -3.7 gives -3;
                // values beyond the int range throw an OverflowException.
                e.Value = (int)(decimal)e.Value;
            }
        }
    }
}
