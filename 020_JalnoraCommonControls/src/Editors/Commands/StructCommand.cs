/*
 * Abstract base for StructEditor commands on StructItem, passing its description upward.
 */
using Jalnora.Common.Controls.Commands;

namespace Jalnora.Common.Controls.Editors.Commands
{
	public abstract class StructCommand: EditorCommand<StructEditor, StructItem>
	{
		public StructCommand(string description): base(description)
		{
		}
	}
}
