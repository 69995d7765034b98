/*
 * Base for nodes that can render as code; both ToGxCode forms return null unless a subclass
 * overrides them.
 */
using System.Collections.Generic;

namespace Jalnora.Aldanix.Parser.Data
{
    public abstract class ExpressionNode : SyntaxNode
    {
        public virtual string ToGxCode()
        {
            return null;
        }

        public virtual string ToGxCode(Dictionary<string, string> attrVariableMapping, Dictionary<string, string> relDataVariableMapping)
        {
            return null;
        }
    }
}
