/*
 * Root of the tree; each concrete node calls visitor.Visit(this), so the overload is picked by the
 * node's own type.
 */
namespace Jalnora.Aldanix.Parser.Data
{
    public abstract class SyntaxNode
    {
        public abstract void Accept(SyntaxNodeVisitor visitor);
    }
}
