/*
 * Represents a do-while loop in the code block tree: a GXExpression condition and a nested
 * GXSourceCodeBlock body, both settable after construction.
 */
namespace CaldaTro.Debugx.ObjectModel
{
    public sealed class GXDoWhileCodeBlock : GXSourceCodeBlock
    {
        private GXExpression m_condition;
        private GXSourceCodeBlock m_codeBlock;

        /// <summary>
        /// Leaves Condition and CodeBlock null until they are set.
        /// </summary>
        public GXDoWhileCodeBlock(GXObject owner) : base(owner)
        {
        }

        public GXDoWhileCodeBlock(GXObject owner, GXExpression condition, GXSourceCodeBlock codeBlock) : base(owner)
        {
            m_condition = condition;
            m_codeBlock = codeBlock;
        }

        public GXExpression Condition
        {
            get { return m_condition; }
            set { m_condition = value; }
        }

        public GXSourceCodeBlock CodeBlock
        {
            get { return m_codeBlock; }
            set { m_codeBlock = value; }
        }
    }
}
