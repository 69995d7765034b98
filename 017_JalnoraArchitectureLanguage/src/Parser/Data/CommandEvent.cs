using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandEvent node; the parser fills it and the CommandEvent factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandEvent : CommandBlock
	{
	}
}
