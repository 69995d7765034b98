using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Jalnora.Common.Properties;
using Jalnora.Common.Controls.Editors.CustomTree;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Editor de tipo texto para un item.
    /// </summary>
    public class TextItemEditor : StructItemEditor
    {
        private bool m_ShowButton = false;
        
        /// <summary>
        /// Inicializa la instancia de <see cref="TextItemEditor"/>.
        /// </summary>
        /// <param name="editor"></param>
        public TextItemEditor(StructEditor editor) : base(editor)
        {
        }

        /// <summary>
        /// Clave bajo la cual se registra este editor en el <see cref="StructEditor"/>.
        /// </summary>
        public static string Key
        {
            get{ return "TextItemEditor"; }
        }

        /// <summary>
        /// Indica si se muestra el botón que desencadena el evento <see cref="ButtonClick"/>.
        /// </summary>
        public bool ShowButton
        {
            get { return m_ShowButton; }
            set
            {
                m_ShowButton = value;
                // Before the repository item exists, the value is only stored;
                // CreateRepositoryItem applies it later.
                if (RepositoryItem != null)
                {
                    SetButtons(RepositoryItem);
                }
            }
        }

        /// <summary>
        /// Crea la instancia del repositoryItem que se asocia a este editor.
        /// </summary>
        /// <returns>Instancia de repositoryItem que se asocia a este editor.</returns>
        protected override RepositoryItem CreateRepositoryItem()
        {
            RepositoryItemButtonEdit button = new RepositoryItemButtonEdit();
            SetButtons(button);
            return button;
        }

        /// <summary>
        /// RepositoryItem asociado a este control.
        /// </summary>
        public new RepositoryItemButtonEdit RepositoryItem
        {
            get { return base.RepositoryItem as RepositoryItemButtonEdit; }
        }

        /// <summary>
        /// Edit asociado a este repositoryItem.
        /// </summary>
        public new ButtonEdit Edit
        {
            get { return base.Edit as ButtonEdit; }
        }

        /// <summary>
        /// Customiza el control a activarse.
        /// </summary>
        /// <param name="cell">Celda que se representará con este control.</param>
        public override void ActivatingEditor(StructCell cell)
        {
            // Button setup is applied again on each activation, since ShowButton may have changed
            // since the last one.
            SetButtons(RepositoryItem);
            // Removed again in DeactivatedEditor, so activations don't pile up handlers.
            RepositoryItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItem_ButtonClick);
            base.ActivatingEditor(cell);
        }

        /// <summary>
        /// Limpia las customizaciones realizadas al activarse este control.
        /// </summary>
        /// <param name="cell">Celda que se estaba editando.</param>
        public override void DeactivatedEditor(StructCell cell)
        {
            RepositoryItem.ButtonClick -= new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItem_ButtonClick);
            base.DeactivatedEditor(cell);
        }

        /// <summary>
        /// Define configuración básica para los botones que se muestran sobre el control.
        /// </summary>
        /// <param name="repositoryItem">RepositoryItem que contiene los botones.</param>
        private void SetButtons(RepositoryItemButtonEdit repositoryItem)
        {
            // Only the first button is configured; if there are no buttons, nothing happens.
            if (repositoryItem.Buttons.Count > 0)
            {
                repositoryItem.Buttons[0].Visible = ShowButton;
                // Alt+Down clicks the button even when it is hidden from view.
                repositoryItem.Buttons[0].Shortcut = new KeyShortcut(System.Windows.Forms.Shortcut.AltDownArrow);
            }
        }

        #region Button Click
        /// <summary>
        /// Este evento indica que se presionó el botón del control.
        /// </summary>
        public event EventHandler<StructItemCellEventArgs> ButtonClick;

        void RepositoryItem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The edit value is not passed on; handlers get the item and the cell.
            OnButtonClick(sender, new StructItemCellEventArgs(Item, Cell, null), e);
        }

        /// <summary>
        /// Invoca el evento <see cref="ButtonClick"/>.
        /// </summary>
        /// <param name="sender">Objeto desde el cual se desencadena el evento.</param>
        /// <param name="args">Argumentos estándar para el desencadenamiento del evento previsto por <see cref="StructEditor"/>.</param>
        /// <param name="bpArgs">Argumentos que recibe el repositoryItem al presionarse el botón.</param>
        protected virtual void OnButtonClick(object sender, StructItemCellEventArgs args, ButtonPressedEventArgs bpArgs)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, args);
            }
        }
        #endregion
    }
}
