using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandUsing node; the parser fills it and the CommandUsing factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandUsing : CommandLine
	{
	}
}
