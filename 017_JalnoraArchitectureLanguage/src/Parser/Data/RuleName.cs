using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed RuleName node; the parser fills it and the RuleName factory wraps it.
	/// </summary>
	[Serializable()]
	public class RuleName : WordWithBlanks
	{
	}
}
