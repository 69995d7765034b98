using System;
using Jalnora.Common.Location;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// A piece of text that the merge tokenizer found (an event or subroutine name, a comment, the end of a
	/// block) and where it starts.
	/// </summary>
	public class TextDefinitionArgs : EventArgs
	{
		public TextDefinitionArgs(string name, int linePos, int charPos)
		{
			Name = name;
			Position = new TextPosition(linePos, charPos);
		}

		public string Name { get; private set; }
		public TextPosition Position { get; private set; }
	}
}
