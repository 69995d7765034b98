/*
 * A command shown by a pattern editor, with text, image and a default flag. Query fills a
 * CommandStatus for the command data, and Exec runs it.
 */
using Jalnora.Common.Framework.Commands;
using System.Drawing;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternEditorCommand
	{
		string Text
		{
			get;
		}
		Image Image
		{
			get;
		}
		bool IsDefault
		{
			get;
		}
		void Query(CommandData cmdData, CommandStatus status);
		void Exec(CommandData cmdData);
	}
}
