/*
 * Node for a binary operator over two operand nodes, rendered as fully parenthesised code and
 * compared by structure. Equality also accepts swapped operands for +, *, and, or and =, and the
 * hash is built to agree with that.
 */
using System.Text;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Parser.Data
{
    public class BinaryExprNode : ExpressionNode
    {
        private readonly ExpressionNode m_LOperand;
        private readonly ExpressionNode m_ROperand;
        private readonly string m_Operator;

        public BinaryExprNode(ExpressionNode leftOperand, string op, ExpressionNode rightOperand)
        {
            m_LOperand = leftOperand;
            m_ROperand = rightOperand;
            m_Operator = op;
        }

        public ExpressionNode LeftOperand
        {
            get { return m_LOperand; }
        }

        public ExpressionNode RightOperand
        {
            get { return m_ROperand; }
        }

        public string Operator
        {
            get 
            { 
                // Lowercased and trimmed, so "AND" and "and " compare equal; ToGxCode emits the
                // raw m_Operator instead.
                return m_Operator.ToLower().Trim(); 
            }
        }

        public override string ToGxCode()
        {
            StringBuilder str = new StringBuilder();

            // Parentheses around every node preserve the tree's grouping, so a + (b * c) over
            // attributes renders "(&a + (&b * &c))".
            str.Append("(");
            str.Append(m_LOperand.ToGxCode());
            str.Append(" ");
            str.Append(m_Operator);
            str.Append(" ");
            str.Append(m_ROperand.ToGxCode());
            str.Append(")");

            return str.ToString();
        }

        public override string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping)
        {
            StringBuilder str = new StringBuilder();

            str.Append("(");
            str.Append(m_LOperand.ToGxCode(attrVariableMapping, relDataVariableMapping));
            str.Append(" ");
            str.Append(m_Operator);
            str.Append(" ");
            str.Append(m_ROperand.ToGxCode(attrVariableMapping, relDataVariableMapping));
            str.Append(")");

            return str.ToString();
        }

        public override void Accept(SyntaxNodeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override bool Equals(object obj)
        {
            BinaryExprNode node = obj as BinaryExprNode;

            if (node == null)
                return false;

            if (this.Operator != node.Operator)
                return false;


            if (this.LeftOperand.Equals(node.LeftOperand) && this.RightOperand.Equals(node.RightOperand))
                return true;
            else if (this.IsConmutative() && this.RightOperand.Equals(node.LeftOperand) && this.LeftOperand.Equals(node.RightOperand))
                return true;



            return false;
        }

        public override int GetHashCode()
        {
            // XOR is symmetric, so swapped operands give the same hash, matching the commutative
            // case in Equals. The operator is not hashed.
            return m_LOperand.GetHashCode() ^ m_ROperand.GetHashCode();
        }

        private bool IsConmutative()
        {
            return (Operator == "+" || Operator == "*" || Operator == "and" || Operator == "or" || Operator == "=");
        }
    }
}
