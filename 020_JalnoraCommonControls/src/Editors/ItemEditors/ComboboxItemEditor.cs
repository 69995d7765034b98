using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    /// <summary>
    /// Edits a cell with a combo box. By default it lists the values of an enumeration cell; the
    /// typed text is completed with the first value that starts with it.
    /// </summary>
    public class ComboboxItemEditor : StructItemEditor
    {
        private AutocompleteTimer m_AutocompleteTimer;

        public ComboboxItemEditor(StructEditor editor)
            : base(editor)
        {
        }

        public static string Key
        {
            get { return "ComboboxItemEditor"; }
        }

        /// <summary>Whether text can be typed; when false only the listed values can be chosen.</summary>
        public bool DirectEdit { get; set; }

        protected override RepositoryItem CreateRepositoryItem()
        {
            RepositoryItemComboBox combo = new RepositoryItemComboBox();
            InitializeCombobox(combo);
            return combo;
        }

        protected void InitializeCombobox(RepositoryItemComboBox combo)
        {
            combo.TextEditStyle = TextEditStyles.Standard;
        }

        public new RepositoryItemComboBox RepositoryItem
        {
            get { return base.RepositoryItem as RepositoryItemComboBox; }
        }

        public new ComboBoxEdit Edit
        {
            get { return base.Edit as ComboBoxEdit; }
        }

        /// <summary>Fills the list for the current cell: the values of its enumeration type.</summary>
        protected virtual void CustomizeCombobox(RepositoryItemComboBox combo)
        {
            combo.Items.Clear();
            Type type = (Cell != null) ? Cell.ValueType : null;
            if (type != null && type.IsEnum)
            {
                DirectEdit = false;
                foreach (object value in Enum.GetValues(type))
                {
                    combo.Items.Add(value);
                }
            }
        }

        public override void ActivatingEditor(StructCell cell)
        {
            base.ActivatingEditor(cell);
            DirectEdit = true;
            CustomizeCombobox(RepositoryItem);
            RepositoryItem.TextEditStyle = DirectEdit ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
        }

        public override void ActivatedEditor(StructCell cell, BaseEdit edit)
        {
            base.ActivatedEditor(cell, edit);
            if (Edit != null && DirectEdit)
            {
                m_AutocompleteTimer = new AutocompleteTimer(this);
                Edit.MaskBox.KeyPress += MaskBox_KeyPress;
            }
        }

        public override void DeactivatedEditor(StructCell cell)
        {
            if (m_AutocompleteTimer != null)
            {
                if (Edit != null)
                    Edit.MaskBox.KeyPress -= MaskBox_KeyPress;
                m_AutocompleteTimer.DisposeTimer();
                m_AutocompleteTimer = null;
            }
            base.DeactivatedEditor(cell);
        }

        private void MaskBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBoxEdit edit = Edit;
            if (edit == null || char.IsControl(e.KeyChar))
                return;
            // The text as it will be once the key is in: what precedes the selection plus the key.
            string typed = edit.Text.Substring(0, Math.Min(edit.SelectionStart, edit.Text.Length)) + e.KeyChar;
            foreach (object item in RepositoryItem.Items)
            {
                string text = RepositoryItem.Items.GetItemDescription(item);
                if (text.Length > typed.Length && text.StartsWith(typed, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_AutocompleteTimer.SetSelection(text, typed.Length, text.Length - typed.Length);
                    return;
                }
            }
        }
    }
}
