using Jalnora.Common.Controls.Commands;

namespace Jalnora.Common.Controls.Editors.Commands
{
	/// <summary>Several struct commands undone and redone as one.</summary>
	public class StructMacroCommand : EditorMacroCommand<StructEditor, StructItem>
	{
	}
}
