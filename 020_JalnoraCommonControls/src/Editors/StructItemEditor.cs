using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// Edits the cells of a <see cref="StructEditor"/> with one kind of edit control: it makes the
    /// repository item the tree uses for those cells and follows the edit while it is open.
    /// </summary>
    public abstract class StructItemEditor
    {
        private readonly StructEditor m_Editor;
        private RepositoryItem m_RepositoryItem;
        private StructCell m_Cell;
        private BaseEdit m_Edit;

        protected StructItemEditor(StructEditor editor)
        {
            m_Editor = editor;
        }

        public StructEditor Editor { get { return m_Editor; } }

        /// <summary>The repository item; null until <see cref="InitializeRepositoryItem"/>.</summary>
        public RepositoryItem RepositoryItem { get { return m_RepositoryItem; } }

        /// <summary>The open edit control; null while no cell is edited.</summary>
        public BaseEdit Edit { get { return m_Edit; } }

        /// <summary>The cell being edited.</summary>
        public StructCell Cell { get { return m_Cell; } }

        public StructItem Item { get { return (m_Cell != null) ? m_Cell.Item : null; } }

        protected abstract RepositoryItem CreateRepositoryItem();

        /// <summary>Makes the repository item; its Tag leads back to this editor.</summary>
        internal RepositoryItem InitializeRepositoryItem()
        {
            m_RepositoryItem = CreateRepositoryItem();
            m_RepositoryItem.Tag = this;
            return m_RepositoryItem;
        }

        public bool IsModified
        {
            get { return m_Edit != null && m_Edit.IsModified; }
            set
            {
                if (m_Edit != null)
                    m_Edit.IsModified = value;
            }
        }

        /// <summary>The text and selection of the edit, to open it again as it was.</summary>
        public object EditorState
        {
            get
            {
                TextEdit textEdit = m_Edit as TextEdit;
                if (textEdit == null)
                    return null;
                return new TextState(textEdit.Text, textEdit.SelectionStart, textEdit.SelectionLength, textEdit.IsModified);
            }
            set
            {
                TextEdit textEdit = m_Edit as TextEdit;
                TextState state = value as TextState;
                if (textEdit == null || state == null)
                    return;
                textEdit.Text = state.Text;
                textEdit.SelectionStart = state.SelectionStart;
                textEdit.SelectionLength = state.SelectionLength;
                textEdit.IsModified = state.Modified;
            }
        }

        private class TextState
        {
            public TextState(string text, int selectionStart, int selectionLength, bool modified)
            {
                Text = text;
                SelectionStart = selectionStart;
                SelectionLength = selectionLength;
                Modified = modified;
            }

            public readonly string Text;
            public readonly int SelectionStart;
            public readonly int SelectionLength;
            public readonly bool Modified;
        }

        public bool CanUndo()
        {
            TextEdit textEdit = m_Edit as TextEdit;
            return textEdit != null && textEdit.CanUndo;
        }

        /// <summary>Undoes the last change of the edit's text.</summary>
        public bool Undo()
        {
            if (!CanUndo())
                return false;
            ((TextEdit)m_Edit).Undo();
            return true;
        }

        /// <summary>The editor is about to open on the cell.</summary>
        public virtual void ActivatingEditor(StructCell cell)
        {
            m_Cell = cell;
        }

        /// <summary>The edit control is open on the cell.</summary>
        public virtual void ActivatedEditor(StructCell cell, BaseEdit edit)
        {
            m_Cell = cell;
            m_Edit = edit;
        }

        /// <summary>The edit control has closed.</summary>
        public virtual void DeactivatedEditor(StructCell cell)
        {
            m_Edit = null;
            m_Cell = null;
        }

        /// <summary>
        /// Left and Right move the caret inside the text; at either end of it they are kept from
        /// the tree, so they never move the editor to another cell.
        /// </summary>
        public virtual void FixArrowKeyPress(KeyEventArgs e)
        {
            TextEdit textEdit = m_Edit as TextEdit;
            if (textEdit == null || textEdit.SelectionLength > 0)
                return;
            if ((e.KeyCode == Keys.Left && textEdit.SelectionStart == 0)
                || (e.KeyCode == Keys.Right && textEdit.SelectionStart >= textEdit.Text.Length))
            {
                e.Handled = true;
            }
        }
    }
}
