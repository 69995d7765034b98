using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Punctuation node; the parser fills it and the Punctuation factory wraps it.
	/// </summary>
	[Serializable()]
	public class Punctuation : WordWithId
	{
	}
}
