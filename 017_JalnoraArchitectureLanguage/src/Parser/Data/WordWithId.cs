using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed WordWithId node; the parser fills it and the WordWithId factory wraps it.
	/// </summary>
	[Serializable()]
	public class WordWithId : WordWithBlanks
	{
		public int Id { get; set; }
	}
}
