using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed StringConstant node; the parser fills it and the StringConstant factory wraps it.
	/// </summary>
	[Serializable()]
	public class StringConstant : Constant
	{
	}
}
