using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Directive node; the parser fills it and the Directive factory wraps it.
	/// </summary>
	[Serializable()]
	public class Directive : StringConstant
	{
	}
}
