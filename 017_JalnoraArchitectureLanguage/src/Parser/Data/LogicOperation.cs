using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed LogicOperation node; the parser fills it and the LogicOperation factory wraps it.
	/// </summary>
	[Serializable()]
	public class LogicOperation : Operation
	{
	}
}
