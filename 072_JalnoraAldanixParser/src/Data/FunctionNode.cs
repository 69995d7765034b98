/*
 * Node for a function call with a parameter list, rendered as the name followed by its parameters
 * in parentheses.
 */
using System.Text;

namespace Jalnora.Aldanix.Parser.Data
{
    public class FunctionNode : ExpressionNode
    {
        private readonly string m_Name;
        private readonly ParameterListNode m_Parameters;

        public FunctionNode(string name, ParameterListNode parameters)
        {
            m_Name = name;
            m_Parameters = parameters;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public ParameterListNode ParametersNode
        {
            get { return m_Parameters; }
        }

        public override string ToGxCode()
        {
            StringBuilder str = new StringBuilder();
            // Parameters are joined with a bare comma, giving "f(a,b)", and an empty list gives
            // "f()". Only the unmapped ToGxCode is overridden, so the mapped form returns
            // ExpressionNode's null.
            str.Append(m_Name);
            str.Append("(");
            if (m_Parameters.Parameters.Count > 0)
            {
                for (int i = 0; i < m_Parameters.Parameters.Count; i++)
                {
                    str.Append(m_Parameters.Parameters[i].ToGxCode());
                    if (i < m_Parameters.Parameters.Count - 1)
                        str.Append(",");
                }
            }
            str.Append(")");

            return str.ToString();
        }

        public override void Accept(SyntaxNodeVisitor visitor)
        {
            visitor.Visit(this);
        }

    }
}
