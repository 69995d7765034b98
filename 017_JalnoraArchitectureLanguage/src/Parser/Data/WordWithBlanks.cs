using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed WordWithBlanks node; the parser fills it and the WordWithBlanks factory wraps it.
	/// </summary>
	[Serializable()]
	public class WordWithBlanks : Word
	{
		public ObjectBase Blanks { get; set; }
	}
}
