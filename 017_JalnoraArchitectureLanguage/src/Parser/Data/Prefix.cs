using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Prefix node; the parser fills it and the Prefix factory wraps it.
	/// </summary>
	[Serializable()]
	public class Prefix : CommandLine
	{
	}
}
