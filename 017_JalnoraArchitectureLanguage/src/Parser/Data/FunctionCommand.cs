using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed FunctionCommand node; the parser fills it and the FunctionCommand factory wraps it.
	/// </summary>
	[Serializable()]
	public class FunctionCommand : Function
	{
	}
}
