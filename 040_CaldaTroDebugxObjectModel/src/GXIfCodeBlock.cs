/*
 * Represents an if statement in the code block tree, holding a GXExpression condition, the block
 * for the true case and an optional block for the false case, all settable after construction.
 */
namespace CaldaTro.Debugx.ObjectModel
{
    public sealed class GXIfCodeBlock : GXSourceCodeBlock
    {
        private GXExpression m_condition;
        private GXSourceCodeBlock m_trueCodeBlock;
        private GXSourceCodeBlock m_falseCodeBlock;

        /// <summary>
        /// Leaves all three members null until set.
        /// </summary>
        public GXIfCodeBlock(GXObject owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Leaves FalseCodeBlock null, so code reading it must allow for a missing false branch.
        /// </summary>
        public GXIfCodeBlock(GXObject owner, GXExpression condition, GXSourceCodeBlock trueCodeBlock)
            : base(owner)
        {
            m_condition = condition;
            m_trueCodeBlock = trueCodeBlock;
        }

        public GXIfCodeBlock(GXObject owner, GXExpression condition, GXSourceCodeBlock trueCodeBlock, GXSourceCodeBlock falseCodeBlock)
            : base(owner)
        {
            m_condition = condition;
            m_trueCodeBlock = trueCodeBlock;
            m_falseCodeBlock = falseCodeBlock;
        }

        public GXExpression Condition
        {
            get { return m_condition; }
            set { m_condition = value; }
        }

        public GXSourceCodeBlock TrueCodeBlock
        {
            get { return m_trueCodeBlock; }
            set { m_trueCodeBlock = value; }
        }

        public GXSourceCodeBlock FalseCodeBlock
        {
            get { return m_falseCodeBlock; }
            set { m_falseCodeBlock = value; }
        }
    }
}
