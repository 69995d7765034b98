using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed FunctionName node; the parser fills it and the FunctionName factory wraps it.
	/// </summary>
	[Serializable()]
	public class FunctionName : WordWithBlanks
	{
	}
}
