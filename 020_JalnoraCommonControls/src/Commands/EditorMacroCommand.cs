/*
 * Combines a list of editor commands into one command: Do runs them in list order and Undo runs
 * them in reverse. ItemsAffected and Size gather results from every child.
 */
using System.Collections.Generic;
using Jalnora.Common.Collections;

namespace Jalnora.Common.Controls.Commands
{
	public class EditorMacroCommand<TEditor, TEditorItem> : EditorCommand<TEditor, TEditorItem>, IEditorMacroCommand<TEditor, TEditorItem>
	{
		#region Variables Declaration
		private IList<IEditorCommand<TEditor, TEditorItem>> m_Commands;
		#endregion

		#region Constructors

		public EditorMacroCommand(): this(new List<IEditorCommand<TEditor, TEditorItem>>())
		{
		}

		/// <summary>
		/// The given list is kept as the same object, so Add and the caller both change the list
		/// this command runs.
		/// </summary>
		public EditorMacroCommand(IList<IEditorCommand<TEditor, TEditorItem>> cmds) : base(string.Empty)
		{
			this.m_Commands = cmds;
		}
		#endregion

		public void Add(IEditorCommand<TEditor, TEditorItem> cmd)
		{
			this.m_Commands.Add(cmd);
		}

		#region Overriden Methods

		public override string Description
		{
			get 
			{
				// When this command has no description of its own and holds exactly one child, it
				// shows that child's description.
				if (base.Description == string.Empty && m_Commands.Count == 1)
				{
					return m_Commands[0].Description;
				}
				return base.Description;
			}
			set 
			{ 
				base.Description = value; 
			}
		}

		public override bool Do(TEditor editor)
		{
			bool result = false;
			for(int i = 0; i < m_Commands.Count; i++)
			{
				// The |= operator evaluates both sides, so every child runs even after one returns
				// true. The result is true if any child returned true.
				result |= m_Commands[i].Do(editor);
			}
			return result;
		}

		
		public override bool Undo(TEditor editor)
		{
			bool result = false;
			// Children are undone last-added first, so each one is reversed before the commands
			// that ran ahead of it.
			for(int i = m_Commands.Count - 1; i >=0 ; i--)
			{
				result |= m_Commands[i].Undo(editor);
			}
			return result;
		}

		public override IList<TEditorItem> ItemsAffected()
		{
			BaseCollection<TEditorItem> result = new BaseCollection<TEditorItem>();
			foreach(IEditorCommand<TEditor, TEditorItem> cmd in m_Commands)
			{
				result.AddRange(cmd.ItemsAffected());
			}
			// Child lists are joined in order, then passed through RemoveDuplicates.
			result.RemoveDuplicates();
			return result;
		}

		public override int Size
		{
			get 
			{
				// Size is the sum of the children's sizes, so an empty macro reports 0.
				int size = 0;
				foreach(IEditorCommand<TEditor, TEditorItem> command in m_Commands) 
				{
					size += command.Size;
				}
				return size;
			}
		}
		#endregion

	}
}
