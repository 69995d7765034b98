using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public static partial class ASTNodeFactory
	{
		/// <summary>
		/// The node class for a parser object, by the most derived parser interface it has (a rule
		/// before a function, a subroutine, event or subgroup before a block, a block before a
		/// line, a group before a simple element). A member access whose expression is a function
		/// is a method; any other is a property. An unsupported object gives an UnknownNode.
		/// </summary>
		public static AbstractNode Create(IParserObjectBase obj)
		{
			if (obj is IParserObjectBaseCollection) return new ObjectBaseCollectionNode((IParserObjectBaseCollection)obj);
			if (obj is IParserRule) return new RuleNode((IParserRule)obj);
			if (obj is IParserFunction) return new FunctionNode((IParserFunction)obj);
			if (obj is IParserRuleCondition) return new RuleConditionNode((IParserRuleCondition)obj);
			if (obj is IParserObjectPEM)
			{
				IParserObjectPEM pem = (IParserObjectPEM)obj;
				if (pem.PEMExpression is IParserFunction) return new ObjectMethodNode(pem);
				return new ObjectPropertyNode(pem);
			}
			if (obj is IParserAssignment) return new AssignmentNode((IParserAssignment)obj);
			if (obj is IParserCondition) return new ConditionNode((IParserCondition)obj);
			if (obj is IParserLogicOperation) return new LogicOperationNode((IParserLogicOperation)obj);
			if (obj is IParserArithmeticOperation) return new ArithmeticOperationNode((IParserArithmeticOperation)obj);
			if (obj is IParserSubroutine) return new CommandSubroutineNode((IParserSubroutine)obj);
			if (obj is IParserCommandEvent) return new CommandEventNode((IParserCommandEvent)obj);
			if (obj is IParserElementSubgroup) return new ElementSubgroupNode((IParserElementSubgroup)obj);
			if (obj is IParserCommandBlock) return new CommandBlockNode((IParserCommandBlock)obj);
			if (obj is IParserCommandLine) return new CommandLineNode((IParserCommandLine)obj);
			if (obj is IParserElementGroup) return new ElementGroupNode((IParserElementGroup)obj);
			if (obj is IParserElementSimple) return new ElementSimpleNode((IParserElementSimple)obj);
			if (obj is IParserAttributeName) return new AttributeNameNode((IParserAttributeName)obj);
			if (obj is IParserVariableName) return new VariableNameNode((IParserVariableName)obj);
			if (obj is IParserNumber) return new NumberNode((IParserNumber)obj);
			if (obj is IParserStringConstant) return new StringConstantNode((IParserStringConstant)obj);
			if (obj is IParserDateConstant) return new DateConstantNode((IParserDateConstant)obj);
			if (obj is IParserWordCommand) return new WordCommandNode((IParserWordCommand)obj);
			return new UnknownNode(obj);
		}
	}
}
