using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed SelectCondition node; the parser fills it and the SelectCondition factory wraps it.
	/// </summary>
	[Serializable()]
	public class SelectCondition : ConditionalCondition
	{
	}
}
