/*
 * Builds one side of a side-by-side diff from that side's source lines and an edit script.
 * Unchanged lines are copied as Equal, and edited lines keep their 1-based number and change type.
 * Lines that exist only on the other side become a shared empty placeholder, so both sides stay
 * aligned row by row. SidesSwapped is read by each line's LineType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// The lines displayed in one side of the diff view.
    /// </summary>
    public sealed class DiffViewLines : IEnumerable<DiffViewLine>
    {
        private readonly IList<DiffViewLine> m_InternalLines;
        /// <summary>
        /// Created on first use and added at every padding row. Its number is -1 and its type is
        /// Deleted on the left side and Added on the right.
        /// </summary>
        private DiffViewLine m_EmptyLine;
        private readonly DiffViewPart m_ViewPart;

        public DiffViewLines( DiffViewPart viewPart )
        {
            m_InternalLines = new List<DiffViewLine>();
            m_ViewPart = viewPart;
        }


        /// <summary>
        /// Generates the diff view for the given string list and edit script. The view part specifies
        /// which part of the edit script is being traversed - for the first view it is DiffViewPart.Left,
        /// and for the second view it is DiffViewPart.Right.
        /// </summary>
        public static DiffViewLines GetDiffLines( IList<string> stringList, EditScript script, DiffViewPart viewPart )
        {
            DiffViewLines dLines = new DiffViewLines( viewPart );

            // This is the index in stringList of the next source line not yet emitted. Lines from
            // here up to the next edit's start are emitted as Equal.
            int lastAddedLine = 0;
            int editCount = script.Count;
            NodeType changeTypeToSkip;
            Func<Edit, int> startIndex;
            // The left side has no lines for Added edits and the right side has none for Deleted
            // edits. Those edits become padding, and each side reads positions from its own start
            // field.
            if ( viewPart == DiffViewPart.Left )
            {
                changeTypeToSkip = NodeType.Added;
                startIndex = edit => edit.StartA;
            }
            else
            {
                changeTypeToSkip = NodeType.Deleted;
                startIndex = edit => edit.StartB;
            }
            for ( int i = 0; i < editCount; i++ )
            {
                Edit edit = script[i];
                NodeType changeType = edit.Type;
                bool skipChangeType = changeType == changeTypeToSkip;

                int editStart = startIndex( edit );
                // This assumes edits are sorted by start. If editStart is below lastAddedLine,
                // nothing is added here.
                dLines.AddUneditedLines( stringList, lastAddedLine, editStart );
                lastAddedLine = editStart;

                int editLength = edit.Length;
                for ( int j = 0; j < editLength; j++ )
                {
                    // For example, an Added edit of length 2 on the left side adds two empty rows
                    // and consumes no source lines.
                    if (skipChangeType)
                        dLines.AddEmptyLine();
                    else
                    {
                        int idx = editStart + j;
                        dLines.AddLine( stringList[idx], idx + 1, changeType );
                    }
                }

                // Only edits that have lines on this side, such as Modified edits, which appear on
                // both sides, consume source lines.
                if ( !skipChangeType )
                    lastAddedLine += editLength;
            }

            // Emits the lines after the last edit.
            dLines.AddUneditedLines( stringList, lastAddedLine, stringList.Count );
            return dLines;
        }

        public DiffViewLine this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if ( index >= 0 && index < m_InternalLines.Count )
                    return m_InternalLines[index];
                return null;
            }
        }

        public int Count
        {
            get { return this.m_InternalLines.Count; }
        }

        private void AddUneditedLines( IList<string> stringList, int current, int end )
        {
            // we have to add _unchanged_ lines as well !
            for ( int i = current; i < end; i++ )
            {
                AddLine( stringList[i], i + 1, NodeType.Equal );
            }
        }

        public void AddLine( string strText, int number, NodeType lType )
        {
            DiffViewLine dLine = new DiffViewLine( this, strText, number, lType );
            AddLine( dLine );
        }

        public void AddLine( ExtendedInfo info, int number, NodeType lType )
        {
            DiffViewLine dLine = new DiffInfoViewLine( this, info, number, lType );
            AddLine( dLine );
        }

        private void AddLine( DiffViewLine dLine )
        {
            m_InternalLines.Add( dLine );
        }

        public void AddEmptyLine()
        {
            if ( this.m_EmptyLine == null )
                this.m_EmptyLine = new DiffViewLine( this, "", -1, m_ViewPart == DiffViewPart.Left ? NodeType.Deleted : NodeType.Added );

            AddLine( this.m_EmptyLine );
        }
        #region IEnumerable<DiffViewLine> Members

        public IEnumerator<DiffViewLine> GetEnumerator()
        {
            return this.m_InternalLines.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Only the flag changes. The stored lines and their numbers stay as they are, and each
        /// line's LineType reads the flag.
        /// </summary>
        public void SwapSides()
        {
            this.SidesSwapped = !this.SidesSwapped;
        }

        public bool SidesSwapped { get; private set; }
    }
}
