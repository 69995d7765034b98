using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Constant node; the parser fills it and the Constant factory wraps it.
	/// </summary>
	[Serializable()]
	public class Constant : WordWithBlanks
	{
	}
}
