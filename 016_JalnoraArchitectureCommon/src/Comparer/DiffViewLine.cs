using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// The line being displayed in the diff viewer controls.
    /// Note the diffs processor has 1 based line indices.
    /// </summary>
    public class DiffViewLine
    {
        private readonly DiffViewLines m_Parent;
        private NodeType m_LineType;

        /// <summary>
        /// number is the 1-based source line. Empty filler lines use -1.
        /// </summary>
        internal DiffViewLine( DiffViewLines parent, string text, int number, NodeType lineType )
        {
            m_Parent = parent;
            this.Text = text;
            this.Number = number;
            m_LineType = lineType;
        }

        public int Number { get; private set; }
        public string Text { get; private set; }
        public NodeType LineType
        {
            get
            {
                switch ( m_LineType )
                {
                    // Equal and Modified are the same for left and right
                    case NodeType.Equal:
                    case NodeType.Modified: 
                        return m_LineType;
                    default:
                        // When the parent's sides are swapped, other types are mapped through 3 -
                        // value. Edit.SwapSides applies the same mapping to Added and Deleted.
                        return this.m_Parent.SidesSwapped
                                   ? (NodeType) (3 - (int) m_LineType)
                                   : m_LineType;
                }
            }
            set { m_LineType = value; }
        }

        // returns true if there are no equal lines, only added or deleted lines
        public bool OrphanLine
        {
            // Reads the stored type rather than LineType, so the result does not change when the
            // parent swaps sides.
            get { return m_LineType == NodeType.Added || m_LineType == NodeType.Deleted; }
        }

        internal DiffViewLines Parent
        {
            get { return this.m_Parent; }
        }

        /// <summary>
        /// Gets the tokens in which this line is split up.
        /// Each character is a token in this case.
        /// </summary>
        public virtual IEnumerable<Token> Tokens()
        {
            // Yields one CharToken per character. Empty text yields no tokens.
            return Text.Select(c => new CharToken(c));
        }

        /// <summary>
        /// Gets the token separator length. Does not apply in this instance because this is always
        /// a "per-char comparer".
        /// </summary>
        public virtual int TokenSeparatorLength
        {
            get { return 0; }
        }
    }

    /// <summary>
    /// A diff view line whose tokens come from its extended information.
    /// </summary>
    public class DiffInfoViewLine : DiffViewLine
    {
        private readonly ExtendedInfo m_Info;

        /// <summary>
        /// Text is fixed here from info.ToString(), which ExtendedInfo computes once and caches.
        /// </summary>
        internal DiffInfoViewLine( DiffViewLines parent, ExtendedInfo info, int number, NodeType lineType )
            : base( parent, info.ToString(), number, lineType )
        {
            m_Info = info;
        }

        public override IEnumerable<Token> Tokens()
        {
            return m_Info.Tokens();
        }

        public override int TokenSeparatorLength
        {
            get { return m_Info.TokenSeparatorLength; }
        }
    }
}
