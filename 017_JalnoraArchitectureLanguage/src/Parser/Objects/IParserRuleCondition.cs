using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// A rule condition made of a command node, an expression node and a separate ExpressionType
	/// value.
	/// </summary>
	public interface IParserRuleCondition : IParserObjectBase
	{
		IParserObjectBase Command { get; set; }
		IParserObjectBase Expression { get; set; }
		ExpressionType ExpressionType { get; set; }
	}
}
