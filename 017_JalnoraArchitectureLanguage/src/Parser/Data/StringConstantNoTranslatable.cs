using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed StringConstantNoTranslatable node; the parser fills it and the StringConstantNoTranslatable factory wraps it.
	/// </summary>
	[Serializable()]
	public class StringConstantNoTranslatable : StringConstant
	{
	}
}
