using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed WordCommand node; the parser fills it and the WordCommand factory wraps it.
	/// </summary>
	[Serializable()]
	public class WordCommand : WordWithBlanks
	{
	}
}
