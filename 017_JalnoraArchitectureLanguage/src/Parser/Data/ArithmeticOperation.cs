using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ArithmeticOperation node; the parser fills it and the ArithmeticOperation factory wraps it.
	/// </summary>
	[Serializable()]
	public class ArithmeticOperation : Operation
	{
	}
}
