using System;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// An event (or subroutine) declaration found in a source, with the row and column of its keyword.
	/// </summary>
	public class EventDefinitionArgs : EventArgs
	{
		public EventDefinitionArgs(EventDefinitionType type, string name, int line, int column)
		{
			Type = type;
			Name = name;
			Line = line;
			Column = column;
		}

		public EventDefinitionType Type { get; private set; }
		public string Name { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }
	}
}
