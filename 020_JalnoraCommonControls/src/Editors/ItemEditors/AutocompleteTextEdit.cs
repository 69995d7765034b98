/*
 * A DevExpress text editor whose inner MaskBox sends Tab and Shift+Tab presses, caught in
 * PreviewKeyDown, on to the editor's own key-down handling. The generic subclass fills the
 * MaskBox's Windows Forms autocomplete list from an option provider's names. Both classes report
 * RepositoryItemAutocompleteEdit.CustomTypeName as their editor type, which ties them to that
 * repository item's registration.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalnora.Common.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    public class AutocompleteTextEdit : TextEdit
    {
        public AutocompleteTextEdit()
            : base()
        {
            // Subscribing in the constructor gives every instance the Tab forwarding, the generic
            // subclass included.
            MaskBox.PreviewKeyDown += new PreviewKeyDownEventHandler(MaskBox_PreviewKeyDown);
        }

        #region TAB FIX

        void MaskBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Ctrl+Tab and Alt+Tab pass through untouched; only plain Tab and Shift+Tab are
                // forwarded, as a KeyEventArgs built from the same key data.
                if (e.Modifiers == Keys.None || e.Modifiers == Keys.Shift)
                {
                    this.OnEditorKeyDown(new KeyEventArgs(e.KeyData));
                }
            }
        }
        #endregion

        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemAutocompleteEdit.CustomTypeName;
            }
        }
    }

    public class AutocompleteTextEdit<T> : AutocompleteTextEdit
    {
        private OptionProvider<T> m_OptionProvider;
        public OptionProvider<T> Provider
        {
            get { return m_OptionProvider; }
            // Each assignment builds a fresh suggestion list. A null provider leaves the list
            // empty, but SuggestAppend mode and the custom source are still set.
            set 
            { 
                m_OptionProvider = value;
                var source = new AutoCompleteStringCollection();
                if (Provider != null)
                {
                    foreach (string item in Provider.Names)
                    {
                        source.Add(item);
                    }
                }
                MaskBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                MaskBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                MaskBox.AutoCompleteCustomSource = source;
            }
        }

        public override string EditorTypeName
        {
            get
            {
                return RepositoryItemAutocompleteEdit.CustomTypeName;
            }
        }
    }
}
