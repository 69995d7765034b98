/*
 * Holds the settings of a find/replace operation, with each value paired with an AllowChange_ flag
 * that gates its setter. When a flag is false, assignments to the matching value are silently
 * ignored, so a host can lock options after configuring them. Every setter of a gated value that
 * actually changes something sets Modified, so a consumer can clear Modified and later check
 * whether anything was edited. SearchType is kept inside the AllowedSearchTypes mask: assigning
 * the mask can move SearchType, and assigning SearchType is refused when it shares no bit with the
 * mask.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE.FindReplace
{
    public class FindReplaceOptions : IFindReplaceOptions
    {
        /// <summary>
        /// Each AllowChange_ field gates the setter of the value field declared right after it; the
        /// flags themselves can be toggled freely and never affect Modified.
        /// </summary>
        private bool m_AllowChange_ChangeSelection;
        private bool m_ChangeSelection;
        private bool m_AllowChange_FindText;
        private string m_FindText;
        private bool m_AllowChange_MatchCase;
        private bool m_MatchCase;
        private bool m_AllowChange_MatchWholeWord;
        private bool m_MatchWholeWord;
        private bool m_AllowChange_ReplaceText;
        private string m_ReplaceText;
        private bool m_AllowChange_SearchUp;
        private bool m_SearchUp;
        private bool m_AllowChange_SearchHiddenText;
        private bool m_SearchHiddenText;
        private bool m_AllowChange_SearchInSelection;
        private bool m_SearchInSelection;
        private bool m_AllowChange_MarkWithBookmarks;
        private bool m_MarkWithBookmarks;
        private bool m_AllowChange_SearchType;
        private FindReplaceSearchType m_SearchType;
        /// <summary>
        /// Bit masks of permitted action and search types; only m_AllowedSearchTypes is consulted
        /// by other members here.
        /// </summary>
        private FindReplaceActionType m_AllowedActionTypes;
        private FindReplaceSearchType m_AllowedSearchTypes;

        /// <summary>
        /// Set whenever a gated value really changes; only the Modified setter clears it.
        /// </summary>
        private bool m_Modified;

        /// <summary>
        /// Starts with every option unlocked, Normal search, empty texts and Modified true, so a
        /// fresh instance reads as changed until Modified is reset.
        /// </summary>
        public FindReplaceOptions()
        {
            m_AllowChange_ChangeSelection = true;
            m_AllowChange_FindText = true;
            m_AllowChange_MarkWithBookmarks = true;
            m_AllowChange_MatchCase = true;
            m_AllowChange_MatchWholeWord = true;
            m_AllowChange_ReplaceText = true;
            m_AllowChange_SearchHiddenText = true;
            m_AllowChange_SearchInSelection = true;
            m_AllowChange_SearchType = true;
            m_AllowChange_SearchUp = true;
            // Both action types and all three search types are allowed initially, so the default
            // SearchType Normal lies inside the mask.
            m_AllowedActionTypes = FindReplaceActionType.Find | FindReplaceActionType.FindReplace;
            m_AllowedSearchTypes = FindReplaceSearchType.Normal | FindReplaceSearchType.Extended | FindReplaceSearchType.Regular;
            m_ChangeSelection = true;
            m_FindText = string.Empty;
            m_MatchCase = false;
            m_MatchWholeWord = false;
            m_ReplaceText = string.Empty;
            m_SearchUp = false;
            m_SearchHiddenText = true;
            m_SearchInSelection = false;
            m_MarkWithBookmarks = true;
            m_SearchType = FindReplaceSearchType.Normal;
            m_Modified = true;
        }

        public FindReplaceActionType AllowedActionTypes
        {
            get{ return m_AllowedActionTypes; }
            set{ m_AllowedActionTypes = value; }
        }

        /// <summary>
        /// Replacing the mask keeps SearchType valid: if the current type shares no bit with the
        /// new mask, it falls back to the first allowed type in the order Normal, Extended,
        /// Regular.
        /// </summary>
        public FindReplaceSearchType AllowedSearchTypes
        {
            get{ return m_AllowedSearchTypes; }
            set
            {
                m_AllowedSearchTypes = value;

                // Example: the current type is Normal and the new mask is Extended|Regular; Normal
                // & mask is 0, Normal is absent and Extended is present, so SearchType becomes
                // Extended. A mask with none of the three bits lands on Regular through the final
                // else. This fallback ignores AllowChange_SearchType and leaves Modified
                // untouched.
                if ((m_AllowedSearchTypes & m_SearchType) == 0)
                {
                    if ((m_AllowedSearchTypes & FindReplaceSearchType.Normal) == FindReplaceSearchType.Normal)
                        m_SearchType = FindReplaceSearchType.Normal;
                    else if ((m_AllowedSearchTypes & FindReplaceSearchType.Extended) == FindReplaceSearchType.Extended)
                        m_SearchType = FindReplaceSearchType.Extended;
                    else
                        m_SearchType = FindReplaceSearchType.Regular;
                }
            }
        }

        public bool AllowChange_ChangeSelection
        {
            get{ return m_AllowChange_ChangeSelection; }
            set{ m_AllowChange_ChangeSelection = value; }
        }

        public bool ChangeSelection
        {
            get{ return m_ChangeSelection; }
            set
            {
                // Assigning an unchanged value does nothing, so Modified reflects only real edits;
                // the same lock-then-compare pattern repeats in every boolean option below.
                if (m_AllowChange_ChangeSelection && m_ChangeSelection != value)
                {
                    m_ChangeSelection = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_FindText
        {
            get{ return m_AllowChange_FindText; }
            set{ m_AllowChange_FindText = value; }
        }

        public string FindText
        {
            get{ return m_FindText; }
            set
            {
                // Null is normalised to string.Empty, so m_FindText is never null and the Equals
                // call on it cannot throw; assigning null over an empty text is not a change.
                if (m_AllowChange_FindText)
                {
                    if (!m_FindText.Equals(value != null ? value : string.Empty))
                    {
                        m_FindText = (value != null ? value : string.Empty);
                        m_Modified = true;
                    }
                }
            }
        }

        public bool AllowChange_MatchCase
        {
            get{ return m_AllowChange_MatchCase; }
            set{ m_AllowChange_MatchCase = value; }
        }

        public bool MatchCase
        {
            get{ return m_MatchCase; }
            set
            {
                if (m_AllowChange_MatchCase && m_MatchCase != value)
                {
                    m_MatchCase = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_MatchWholeWord
        {
            get{ return m_AllowChange_MatchWholeWord; }
            set{ m_AllowChange_MatchWholeWord = value; }
        }

        public bool MatchWholeWord
        {
            get{ return m_MatchWholeWord; }
            set
            {
                if (m_AllowChange_MatchWholeWord && m_MatchWholeWord != value)
                {
                    m_MatchWholeWord = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_ReplaceText
        {
            get{ return m_AllowChange_ReplaceText; }
            set{ m_AllowChange_ReplaceText = value; }
        }

        public string ReplaceText
        {
            get{ return m_ReplaceText; }
            set
            {
                // Same null-to-empty rule as FindText, so ReplaceText never reads back as null.
                if (m_AllowChange_ReplaceText)
                {
                    if (!m_ReplaceText.Equals(value != null ? value : string.Empty))
                    {
                        m_ReplaceText = (value != null ? value : string.Empty);
                        m_Modified = true;
                    }
                }
            }
        }

        public bool AllowChange_SearchUp
        {
            get{ return m_AllowChange_SearchUp; }
            set{ m_AllowChange_SearchUp = value; }
        }

        public bool SearchUp
        {
            get{ return m_SearchUp; }
            set
            {
                if (m_AllowChange_SearchUp && m_SearchUp != value)
                {
                    m_SearchUp = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_SearchHiddenText
        {
            get{ return m_AllowChange_SearchHiddenText; }
            set{ m_AllowChange_SearchHiddenText = value; }
        }

        public bool SearchHiddenText
        {
            get{ return m_SearchHiddenText; }
            set
            {
                if (m_AllowChange_SearchHiddenText && m_SearchHiddenText != value)
                {
                    m_SearchHiddenText = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_SearchInSelection
        {
            get{ return m_AllowChange_SearchInSelection; }
            set{ m_AllowChange_SearchInSelection = value; }
        }

        public bool SearchInSelection
        {
            get{ return m_SearchInSelection; }
            set
            {
                if (m_AllowChange_SearchInSelection && m_SearchInSelection != value)
                {
                    m_SearchInSelection = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_MarkWithBookmarks
        {
            get{ return m_AllowChange_MarkWithBookmarks; }
            set{ m_AllowChange_MarkWithBookmarks = value; }
        }

        public bool MarkWithBookmarks
        {
            get{ return m_MarkWithBookmarks; }
            set
            {
                if (m_AllowChange_MarkWithBookmarks && m_MarkWithBookmarks != value)
                {
                    m_MarkWithBookmarks = value;
                    m_Modified = true;
                }
            }
        }

        public bool AllowChange_SearchType
        {
            get{ return m_AllowChange_SearchType; }
            set{ m_AllowChange_SearchType = value; }
        }

        public FindReplaceSearchType SearchType
        {
            get{ return m_SearchType; }
            set
            {
                // All three conditions must hold: the option is unlocked, the value shares at
                // least one bit with AllowedSearchTypes, and it differs from the current value.
                // For example, with the mask set to Normal, assigning Regular is dropped without
                // error.
                if (m_AllowChange_SearchType && (m_AllowedSearchTypes & value) != 0 && m_SearchType != value)
                {
                    m_SearchType = value;
                    m_Modified = true;
                }
            }
        }

        /// <summary>
        /// Read/write: setting it to false lets a later read show whether any gated option has
        /// changed since.
        /// </summary>
        public bool Modified
        {
            get{ return m_Modified; }
            set{ m_Modified = value; }
        }
    }
}
