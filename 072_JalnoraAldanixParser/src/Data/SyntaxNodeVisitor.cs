namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Walks a rule's syntax tree: each Visit goes on to the node's operands, so a visitor overrides
	/// only the nodes it acts on.
	/// </summary>
	public abstract class SyntaxNodeVisitor
	{
		public virtual void Visit(BinaryExprNode node)
		{
			if (node.LeftOperand != null)
				node.LeftOperand.Accept(this);
			if (node.RightOperand != null)
				node.RightOperand.Accept(this);
		}

		public virtual void Visit(UnaryExprNode node)
		{
			if (node.Operand != null)
				node.Operand.Accept(this);
		}

		public virtual void Visit(FunctionNode node)
		{
			if (node.ParametersNode != null)
				node.ParametersNode.Accept(this);
		}

		public virtual void Visit(ParameterListNode node)
		{
			foreach (ValueNode parameter in node.Parameters)
				parameter.Accept(this);
		}

		public virtual void Visit(AttributeNode node)
		{
		}

		public virtual void Visit(VarNode node)
		{
		}

		public virtual void Visit(BooleanLiteralNode node)
		{
		}

		public virtual void Visit(EnumDomainValueNode node)
		{
		}

		public virtual void Visit(NumericValueNode node)
		{
		}

		public virtual void Visit(StringValueNode node)
		{
		}
	}
}
