using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed RuleCondition node; the parser fills it and the RuleCondition factory wraps it.
	/// </summary>
	[Serializable()]
	public class RuleCondition : ObjectBase
	{
		public ObjectBase Command { get; set; }
		public ObjectBase Expression { get; set; }
		public ExpressionType ExpressionType { get; set; }
	}
}
