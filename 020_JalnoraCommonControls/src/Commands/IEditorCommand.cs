/*
 * Declares editor commands with Do and Undo, each returning a bool, plus a Size and the list of
 * affected items; macro commands also take further commands through Add.
 */
using System.Collections.Generic;

namespace Jalnora.Common.Controls.Commands
{
	public interface IEditorCommand<TEditor, TEditorItem>
	{
		// Implementation Methods
		string Description { get; set;}
		bool Do(TEditor editor);
		bool Undo(TEditor editor);

		// Commands manager Methods
		int Size { get;}
		IList<TEditorItem> ItemsAffected();
	}

	public interface IEditorMacroCommand<TEditor, TEditorItem> : IEditorCommand<TEditor, TEditorItem>
	{
		// Implementation Methods
		void Add(IEditorCommand<TEditor, TEditorItem> command);
	}
}
