using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandFor node; the parser fills it and the CommandFor factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandFor : CommandBlock
	{
	}
}
