/*
 * Result of a type check: the offending node and its message, both set only inside this assembly.
 */
namespace CaldaTro.Common.AST
{
    public class TypeError
    {
        public AbstractNode Node { get; internal set; }
        public string Message { get; internal set; }
    }
}
