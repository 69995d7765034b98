/*
 * Registers repository item and editor pairs in DevExpress's default editor registry so cells can
 * create AutocompleteTextEdit controls. The non-generic static constructor registers under the
 * shared type name. The static constructor of each closed generic type overwrites that shared name
 * and registers AutocompleteTextEdit<T> with the generic repository item. The generic repository
 * item holds an option provider and hands it to each editor it creates.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    public class RepositoryItemAutocompleteEdit : RepositoryItemTextEdit
    {
        static RepositoryItemAutocompleteEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomTypeName, 
                typeof(AutocompleteTextEdit), typeof(RepositoryItemAutocompleteEdit), typeof(TextEditViewInfo), new TextEditPainter(), true));
        }

        protected static string m_CustomTypeName = "RepositoryItemAutocompleteEdit";
        public static string CustomTypeName
        {
            get { return m_CustomTypeName;  }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new AutocompleteTextEdit();
            return edit;
        }
                
    }

    public class RepositoryItemAutocompleteEdit<T> : RepositoryItemAutocompleteEdit
    {
        static RepositoryItemAutocompleteEdit()
        {
            // Touching the base class's static field first runs the base static constructor, so
            // the plain entry is registered under the original name before this assignment. After
            // it, CustomTypeName reports the new name, and so does EditorTypeName of both edit
            // classes. Each distinct T adds another entry under that same name.
            RepositoryItemAutocompleteEdit.m_CustomTypeName = "RepositoryItemAutocompleteEditWithProvider";
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(RepositoryItemAutocompleteEdit.CustomTypeName, 
                                    typeof(AutocompleteTextEdit<T>), 
                                    typeof(RepositoryItemAutocompleteEdit<T>), 
                                    typeof(TextEditViewInfo), 
                                    new TextEditPainter(), 
                                    true));
        }

        protected OptionProvider<T> m_OptionProvider;
        public OptionProvider<T> Provider
        {
            get { return m_OptionProvider; }
            set { m_OptionProvider = value; }
        }

        public override DevExpress.XtraEditors.BaseEdit CreateEditor()
        {
            // The provider is copied in when the editor is created, so a later Provider assignment
            // here does not reach editors that already exist.
            var edit = new AutocompleteTextEdit<T>() { Provider = m_OptionProvider };
            return edit;
        }
    }
}
