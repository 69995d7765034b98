using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Symbol node; the parser fills it and the Symbol factory wraps it.
	/// </summary>
	[Serializable()]
	public class Symbol : WordWithBlanks
	{
	}
}
