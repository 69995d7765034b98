using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Blank node; the parser fills it and the Blank factory wraps it.
	/// </summary>
	[Serializable()]
	public class Blank : Word
	{
	}
}
