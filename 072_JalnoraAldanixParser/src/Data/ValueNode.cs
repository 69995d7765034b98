/*
 * Marker base for leaf value nodes; it adds nothing beyond ExpressionNode.
 */
namespace Jalnora.Aldanix.Parser.Data
{
    public abstract class ValueNode : ExpressionNode
    {
    }
}
