using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Parser.Data
{
	/// <summary>
	/// Represents an unary expression.
	/// </summary>
	public class UnaryExprNode : ExpressionNode
	{
		// Class Members.
		readonly String m_Operator;
		readonly ExpressionNode m_Operand;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnaryExprNode"/> class.
		/// </summary>
		/// <param name="op"></param>
		/// <param name="operand"></param>
		public UnaryExprNode(String op, ExpressionNode operand)
		{
			this.m_Operator = op;
			this.m_Operand = operand;
		}

		/// <summary>
		/// Gets the operator.
		/// </summary>
		/// <value></value>
		public String Operator
		{
			// Normalised for comparison only. ToGxCode writes the operator exactly as it was
			// given.
			get { return this.m_Operator.ToLower().Trim(); }
		}

		/// <summary>
		/// Gets the operand.
		/// </summary>
		/// <value></value>
		public ExpressionNode Operand
		{
			get { return this.m_Operand; }
		}

		/// <summary>
		/// Used in the Visitor Pattern to visit the node.
		/// </summary>
		/// <param name="visitor"></param>
		public override void Accept(SyntaxNodeVisitor visitor)
		{
			visitor.Visit(this);
		}

		#region IConvertToGxCode Members

		/// <summary>
		/// Returns a string representing the completed rule.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode()
		{
			// The operator and operand are always separated by one space, for example "- 5".
			return this.m_Operator + " " + this.m_Operand.ToGxCode();
		}

		/// <summary>
		/// Returns a string representing the completed rule.
		/// Only GxParts are implemented.
		/// </summary>
		/// <returns></returns>
		public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping )
		{
			return this.m_Operator + " " + this.m_Operand.ToGxCode( attrVariableMapping, relDataVariableMapping );
		}
		#endregion

		#region IEquatable<UnaryExprNode> Members

		/// <summary>
		/// Evaluates whatever the given instance is equals to this instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			UnaryExprNode other = obj as UnaryExprNode;
			if (other == null)
				return false;

			if (this.Operator != other.Operator)
				return false;

			// Operators are compared after normalisation, then operands by their own Equals.
			return this.Operand.Equals(other.Operand);
		}

		/// <summary>
		/// Serves as a hash function for this object.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return this.Operator.GetHashCode() ^ this.Operator.GetHashCode();
		}
		#endregion
	}
}
