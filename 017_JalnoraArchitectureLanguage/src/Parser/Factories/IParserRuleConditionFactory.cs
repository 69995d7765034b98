using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates rule condition parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserRuleConditionFactory
	{
		RuleCondition CreateRuleConditionData();
		IParserRuleCondition CreateRuleConditionByData(ObjectBase ob);
		IParserRuleCondition CreateRuleCondition();
		IParserRuleCondition CreateRuleCondition(RuleCondition rulecondition);
		IParserRuleCondition CreateRuleCondition(RuleCondition rulecondition, IParserObjectBase goParent);
		IParserRuleCondition CreateRuleCondition(ObjectBase command, ObjectBase expression, ExpressionType expressiontype);
	}
}
