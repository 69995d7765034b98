/*
 * Outcome of one find/replace step: a match count plus flags for passing the search start, passing
 * the document end, and whether a replacement happened; only CloseDialog can change after
 * construction.
 */
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE.FindReplace
{
    public class FindReplaceResult : IFindReplaceResult
    {
        private readonly bool m_ReplaceOccurred;
        private readonly bool m_PastSearchStartOffset;
        private readonly bool m_PastDocumentEnd;
        private readonly int m_Count;

        /// <summary>
        /// The shorter constructors chain down to the full one, and every omitted flag defaults to
        /// false.
        /// </summary>
        public FindReplaceResult() : this(0)
        {
        }

        public FindReplaceResult(int count) : this(count, false)
        {
        }

        public FindReplaceResult(int count, bool pastSearchStartOffset) : this(count, pastSearchStartOffset, false)
        {
        }

        public FindReplaceResult(int count, bool pastSearchStartOffset, bool pastDocumentEnd) : this(count, pastSearchStartOffset, pastDocumentEnd, false)
        {
        }

        public FindReplaceResult(int count, bool pastSearchStartOffset, bool pastDocumentEnd, bool replaceOccurred)
        {
            // Negative counts are clamped, so a count of -3 is stored as 0.
            this.m_Count = count < 0 ? 0 : count;
            this.m_ReplaceOccurred = replaceOccurred;
            this.m_PastSearchStartOffset = pastSearchStartOffset;
            this.m_PastDocumentEnd = pastDocumentEnd;
        }

        private bool closeDialog;
        
        public bool ReplaceOccurred
        {
            get{ return m_ReplaceOccurred; }
        }

        public bool PastSearchStartOffset
        {
            get{ return m_PastSearchStartOffset; }
        }

        /// <summary>
        /// The one mutable member; it starts false and does not depend on any constructor argument.
        /// </summary>
        public bool CloseDialog
        {
            get { return this.closeDialog; }
            set { this.closeDialog = value; }
        }

        public bool PastDocumentEnd
        {
            get{ return m_PastDocumentEnd; }
        }

        public int Count
        {
            get{ return m_Count; }
        }
    }
}
