/*
 * Leaf node for a true or false literal, which the parser builds from a bare identifier spelled
 * true or false in any letter case.
 */
namespace Jalnora.Aldanix.Parser.Data
{
    public class BooleanLiteralNode : ValueNode
    {
        public BooleanLiteralNode(bool value)
        {
            this.Value = value;
        }

        public bool Value { get; private set; }

        public override void Accept(SyntaxNodeVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
