using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ConditionalCondition node; the parser fills it and the ConditionalCondition factory wraps it.
	/// </summary>
	[Serializable()]
	public class ConditionalCondition : Condition
	{
		public ObjectBase Condition { get; set; }
	}
}
