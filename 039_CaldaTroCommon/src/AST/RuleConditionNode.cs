/*
 * Represents a rule condition made of a command and an expression, which the Command and
 * Expression properties read back as children 0 and 1.
 */
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class RuleConditionNode : ASTNode<IParserRuleCondition>
	{
		internal RuleConditionNode(IParserRuleCondition p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			// Added in this order without slot numbers, while the properties below read slots 0
			// and 1, so the order here must stay command first, then expression.
			AddChild(Element.Command);
			AddChild(Element.Expression);

		}

		public AbstractNode Command
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(0); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 0); }
		}

		public AbstractNode Expression
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(1); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 1); }
		}
	}
}
