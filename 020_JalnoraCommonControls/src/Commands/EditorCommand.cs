/*
 * Provides an undo and redo history for an editor, built on commands that know how to apply and
 * revert themselves. EditorCommand stores a description and a default size of one, and leaves Do,
 * Undo and ItemsAffected to subclasses. EditorCommandManager keeps executed commands in one list
 * with a cursor: entries before the cursor can be undone, entries from it onward can be redone,
 * and recording a new command drops that redo tail. Commands added while a macro is open go into
 * that macro instead, and the macro enters the history when EndMacroCommand closes it. A save
 * point compared with the cursor decides dirtiness, and StatusChanged fires when the state
 * changes.
 */
using System;
using System.Collections.Generic;


namespace Jalnora.Common.Controls.Commands
{
    public abstract class EditorCommand<TEditor, TEditorItem> : IEditorCommand<TEditor, TEditorItem>
    {
        private string m_Description;

        public EditorCommand()
            : this(string.Empty)
        {
        }

        public EditorCommand(string description)
        {
            m_Description = description;
        }

        #region IEditorCommand Members

        public virtual string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        public abstract bool Do(TEditor editor);

        public abstract bool Undo(TEditor editor);

        public abstract IList<TEditorItem> ItemsAffected();

        /// <summary>
        /// The manager ignores commands whose size is zero or less: Execute returns false without
        /// calling Do, and AddCommand records nothing.
        /// </summary>
        public virtual int Size
        {
            get { return 1; }
        }

        #endregion
    }


    public abstract class EditorCommandManager<TEditor, TEditorItem, TCommand, TMacroCommand>
        where TCommand : class, IEditorCommand<TEditor, TEditorItem>
        where TMacroCommand : class, IEditorMacroCommand<TEditor, TEditorItem>, new()
    {
        private readonly TEditor m_Editor;

        private List<IEditorCommand<TEditor, TEditorItem>> m_Commands;

        private Stack<TMacroCommand> m_MacroCommandStack;

        /// <summary>
        /// Number of commands currently applied; the entry at this index is the next one to redo.
        /// </summary>
        private int m_CommandIndex;
        private bool m_Undoing;
        private bool m_Redoing;


        /// <summary>
        /// Zero leaves the history unbounded, because trimming runs only when it is above zero.
        /// </summary>
        private int m_MaxDepth;
        /// <summary>
        /// Cursor value at the last save; -1 marks a saved state that can no longer be reached, so
        /// the editor stays dirty until the next save point.
        /// </summary>
        private int m_SavePoint;
        private bool m_ForceDirty;

        public EditorCommandManager(TEditor editor)
        {
            m_Editor = editor;
            m_Commands = new List<IEditorCommand<TEditor, TEditorItem>>();
            m_MacroCommandStack = new Stack<TMacroCommand>();
        }

        /// <summary>
        /// Gets a reference to the editor.
        /// </summary>
        public TEditor Editor
        {
            get
            {
                return m_Editor;
            }
        }

        /// <summary>
        /// Gets or sets the max number of undoable commands that are allowed to be stored.
        /// A new command execution, when the limit has been surpassed, will remove
        /// the older commands in the stack.
        /// </summary>
        public int MaxDepth
        {
            get
            {
                return m_MaxDepth;
            }
            set
            {
                // Only takes effect while the history is empty; Clear empties it, so the limit can
                // be changed after clearing.
                if (m_Commands.Count == 0)
                {
                    m_MaxDepth = value;
                }
                else
                {
                    System.Diagnostics.Trace.TraceWarning("Max Depth cannot be set when commands have already been executed");
                }
            }
        }

        public bool ReadOnly { get; set; }

        public void Clear()
        {
            ClearData();
            OnStatusChanged();
        }

        /// <summary>
        /// Resets the history without raising StatusChanged, unlike Clear.
        /// </summary>
        protected void ClearData()
        {
            m_Commands.Clear();
            m_MacroCommandStack.Clear();

            m_CommandIndex = 0;
            m_Undoing = false;
            m_Redoing = false;

            m_SavePoint = 0;
            m_ForceDirty = false;
        }



        /// <summary>
        /// A command is recorded only if Do reports success and no undo or redo is running, so
        /// commands executed from inside another command's Undo or Do are not recorded twice.
        /// </summary>
        public bool Execute(IEditorCommand<TEditor, TEditorItem> command)
        {
            if (command.Size > 0)
            {
                bool wasExecuted = command.Do(Editor);

                if (wasExecuted && !UndoingOrRedoing)
                {
                    AddCommand(command);
                }

                return wasExecuted;
            }

            return false;
        }

        public bool UndoingOrRedoing
        {
            get
            {
                return m_Undoing || m_Redoing;
            }
        }

        /// <summary>
        /// Null when no macro is open, since TMacroCommand is constrained to a class.
        /// </summary>
        protected TMacroCommand CurrentMacroCommand
        {
            get
            {
                if (m_MacroCommandStack.Count == 0)
                {
                    return default(TMacroCommand);
                }

                return m_MacroCommandStack.Peek();
            }
        }

        /// <summary>
        /// Macros nest: each Begin pushes a new one, and the innermost receives commands until it
        /// is ended.
        /// </summary>
        public virtual void BeginMacroCommand(string description)
        {
            TMacroCommand mcommand = new TMacroCommand();
            mcommand.Description = description;
            m_MacroCommandStack.Push(mcommand);
        }
        /// <summary>
        /// An End with no open macro is ignored.
        /// </summary>
        public virtual void EndMacroCommand()
        {
            if (CurrentMacroCommand != null)
            {
                IEditorCommand<TEditor, TEditorItem> command = m_MacroCommandStack.Pop();
                // Add as a command. If it is a nested macro command, it will be added to the outer macro command.
                AddCommand(command);
            }
        }


        /// <summary>
        /// Outside a macro a command either enters the history or, in read-only mode, is reverted
        /// at once; inside a macro it only joins that macro.
        /// </summary>
        protected void AddCommand(IEditorCommand<TEditor, TEditorItem> command)
        {
            if (command.Size > 0)
            {
                if (CurrentMacroCommand == null)
                {
                    // In read-only mode the command is undone right away and never stored, and the
                    // undo flag makes sure commands run during that undo are not recorded.
                    if (ReadOnly)
                    {
                        //Solo undeo, no redo
                        m_Undoing = true;
                        try
                        {
                            command.Undo(Editor);
                        }
                        finally
                        {
                            m_Undoing = false;
                        }
                        //No afecta habilitar/deshabilitar de undo/redo.
                    }
                    else
                    {
                        DiscardRedoStack();
                        m_Commands.Add(command);
                        // Example: MaxDepth 3 with a fourth command removes the oldest entry and
                        // shifts the save point down by one, so a save point of 0 becomes -1.
                        if (MaxDepth > 0 && m_Commands.Count > MaxDepth)
                        {
                            int removedCount = m_Commands.Count - MaxDepth;
                            m_Commands.RemoveRange(0, removedCount);
                            m_SavePoint -= removedCount;
                        }

                        m_CommandIndex = m_Commands.Count;
                    }
                    // Runs for both read-only and normal paths, but not for commands added to an
                    // open macro.
                    OnAfterCommand(command.ItemsAffected());
                    OnStatusChanged();
                }
                else
                {
                    TMacroCommand macroCommand = CurrentMacroCommand;
                    macroCommand.Add(command);
                }
            }
        }

        public IList<TEditorItem> Undo()
        {
            try
            {
                // Set before anything else and cleared in finally, so the flag is reset even when
                // the command's Undo throws; the cursor moves only after Undo returns.
                m_Undoing = true;

                if (CanUndo())
                {
                    IEditorCommand<TEditor, TEditorItem> command = NextUndo;
                    command.Undo(Editor);
                    m_CommandIndex--;
                    OnStatusChanged();

                    return command.ItemsAffected();
                }

                return null;
            }
            finally
            {
                m_Undoing = false;
            }
        }

        public IEditorCommand<TEditor, TEditorItem> NextUndo
        {
            get
            {
                if (!CanUndo())
                {
                    return null;
                }
                return m_Commands[m_CommandIndex - 1];
            }
        }

        public bool CanUndo()
        {
            return (m_CommandIndex > 0);
        }

        /// <summary>
        /// Mirrors Undo: the cursor advances once Do returns, and null means there was nothing to
        /// redo.
        /// </summary>
        public IList<TEditorItem> Redo()
        {
            try
            {
                m_Redoing = true;
                if (CanRedo())
                {
                    IEditorCommand<TEditor, TEditorItem> command = NextRedo;
                    bool executed = command.Do(Editor);
                    m_CommandIndex++;
                    OnStatusChanged();

                    return command.ItemsAffected();
                }

                return null;
            }
            finally
            {
                m_Redoing = false;
            }
        }

        public IEditorCommand<TEditor, TEditorItem> NextRedo
        {
            get
            {
                if (!CanRedo())
                {
                    return null;
                }
                return m_Commands[m_CommandIndex];
            }
        }
        public bool CanRedo()
        {
            return (m_CommandIndex < m_Commands.Count);
        }

        /// <summary>
        /// Records a command that was already applied outside Execute, without calling Do on it.
        /// </summary>
        public void PostExecutedCommand(IEditorCommand<TEditor, TEditorItem> command)
        {
            if (!UndoingOrRedoing)
            {
                AddCommand(command);
            }
        }


        /// <summary>
        /// Example: five commands, cursor at 3 after two undos and a save point of 5; entries 3 and
        /// 4 are removed and the save point becomes -1, since that state can no longer be reached.
        /// </summary>
        protected void DiscardRedoStack()
        {
            if (m_Commands.Count - m_CommandIndex > 0)
            {
                if (m_SavePoint > m_CommandIndex)
                {
                    m_SavePoint = -1;
                }

                m_Commands.RemoveRange(m_CommandIndex, m_Commands.Count - m_CommandIndex);
            }
        }


        /// <summary>
        /// Raises StatusChanged only if the save point moves or a forced dirty flag is cleared.
        /// </summary>
        public void SetSavePoint()
        {
            if ((m_SavePoint != m_CommandIndex) || m_ForceDirty)
            {
                m_SavePoint = m_CommandIndex;
                m_ForceDirty = false;
                OnStatusChanged();
            }
        }

        public void ForceDirty()
        {
            if (!m_ForceDirty)
            {
                m_ForceDirty = true;
                OnStatusChanged();
            }
        }

        /// <summary>
        /// Example: saved at 2, one undo puts the cursor at 1 and the editor is dirty; a redo back
        /// to 2 makes it clean again unless ForceDirty was called.
        /// </summary>
        public bool IsDirty()
        {
            return m_ForceDirty || (m_SavePoint != m_CommandIndex);
        }


        #region Eventos

        /// <summary>
        /// Evento que ocurre cuando cambia el estado de undo/redo/dirty.
        /// </summary>
        public event EventHandler StatusChanged;

        private void OnStatusChanged()
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new EventArgs());
            }
        }
        #endregion Eventos

        /// <summary>
        /// Hook called after each top-level command is recorded or reverted in read-only mode, with
        /// the items that command reports.
        /// </summary>
        protected virtual void OnAfterCommand(IList<TEditorItem> itemsAffected)
        {
        }

    }
}
