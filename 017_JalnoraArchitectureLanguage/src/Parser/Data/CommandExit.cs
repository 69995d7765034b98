using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandExit node; the parser fills it and the CommandExit factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandExit : WordCommand
	{
	}
}
