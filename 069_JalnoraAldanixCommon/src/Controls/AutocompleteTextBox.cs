/*
 * Completes what the user types in place by looking up the text in a provider and replacing it
 * with the first matching name. The completed tail is selected, so the next keystroke overwrites
 * it, and Up and Down step through the rest of the match list. The same logic runs twice: once
 * through the control's own OnTextChanged and OnKeyDown, and once through handlers that the Editor
 * getter attaches to the embedded TextBox the first time it is read. Both paths share the match
 * list, the suggestion index and m_IgnoreKey. That flag lets only text the user types trigger a
 * lookup, not Backspace, Delete or the control's own writes. KBObjectItemsProvider supplies the
 * names from the object cache, keeping only objects that pass every filter.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Aldanix.Common.Services;
using Infragistics.Win;
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Language.Formulas.Host;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinEditors;

namespace Jalnora.Aldanix.Common.Controls
{
    public class AutocompleteTextBox : UltraTextEditor
    {
        /// <summary>
        /// Index into m_LastItemMatching of the suggestion now shown; it is reset to 0 whenever a
        /// new match list arrives.
        /// </summary>
        private int m_LastItemSuggest;
        /// <summary>
        /// Holds the most recent non-empty match list; a lookup that finds nothing leaves it
        /// unchanged, so Up and Down keep cycling the older list.
        /// </summary>
        private List<string> m_LastItemMatching;

        private IAutocompleteItemsProvider m_Provider;
        public IAutocompleteItemsProvider ItemsProvider
        {
            get
            {
                return m_Provider;
            }
            set
            {
                m_Provider = value;
            }
        }

        private TextBox m_EmbeddedEditor = null;
        /// <summary>
        /// Starts true, so no lookup runs until a key other than Backspace or Delete goes down;
        /// key-up sets it back to true, and so does the start of each programmatic write.
        /// </summary>
        private bool m_IgnoreKey = true;
        public override EmbeddableEditorBase Editor
        {
            get
            {
                EditorWithText editor = (EditorWithText)base.Editor;
                // The embedded TextBox is captured and its events hooked only on the first read,
                // so the handlers are attached once; EmbeddedMatchItem reads this property as
                // well.
                if (m_EmbeddedEditor == null)
                {
                    m_EmbeddedEditor = editor.TextBox;
                    m_EmbeddedEditor.TextChanged += new EventHandler(m_EmbeddedEditor_TextChanged);
                    m_EmbeddedEditor.KeyDown += new KeyEventHandler(m_EmbeddedEditor_KeyDown);
                    m_EmbeddedEditor.KeyUp += new KeyEventHandler(m_EmbeddedEditor_KeyUp);
                }
                return editor;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Empty text, deletions, the control's own writes and changes outside edit mode pass
            // through without a lookup.
            if (Text == "" || m_IgnoreKey || !base.IsInEditMode)
            {
                base.OnTextChanged(e);
                return;
            }

            string testValue = Text.ToUpper();

            // Queries with the upper-cased text and expects ItemsProvider to be set; copying into
            // a list enumerates the provider once and allows indexing.
            List<string> matches = new List<string>(m_Provider.GetItemsByPartialName(testValue));

            if (matches.Count > 0)
            {
                m_LastItemMatching = matches;
                m_LastItemSuggest = 0;
                MatchItem(matches[0]);
            }

            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Backspace and Delete leave the flag as the last key-up set it, so removing the
            // selected suggestion does not immediately re-complete it.
            if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
            {
                m_IgnoreKey = false;
            }
            // Down advances only while a next entry exists: with 3 matches and index 2 shown it
            // does nothing; when it moves, the key is marked handled.
            if (e.KeyCode == Keys.Down && m_LastItemMatching != null && m_LastItemMatching.Count > m_LastItemSuggest + 1)
            {
                m_LastItemSuggest++;
                MatchItem(m_LastItemMatching[m_LastItemSuggest]);
                e.Handled = true;
            }
            // Up steps back only from index 1 or higher.
            if (e.KeyCode == Keys.Up && m_LastItemMatching != null && m_LastItemMatching.Count > 0 && m_LastItemSuggest > 0)
            {
                m_LastItemSuggest--;
                MatchItem(m_LastItemMatching[m_LastItemSuggest]);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            m_IgnoreKey = true;
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Keeps the text before the caret unselected and selects the completed remainder. Example:
        /// text "CU" with the caret at 2 and item "CUSTOMER" gives SelectionStart 2 and
        /// SelectionLength 6. The prefix must be read before Text is replaced, and the flag is
        /// raised during the write so the TextChanged it causes does no lookup.
        /// </summary>
        private void MatchItem(string item)
        {
            m_IgnoreKey = true;
            string previousText = Text.Substring(0, this.SelectionStart);
            this.Text = item;
            this.SelectionStart = previousText.Length;
            this.SelectionLength = item.Length - previousText.Length;
            m_IgnoreKey = false;
        }

        private void m_EmbeddedEditor_KeyUp(object sender, KeyEventArgs e)
        {
            m_IgnoreKey = true;
        }

        /// <summary>
        /// Applies the same key rules as OnKeyDown to keys reaching the embedded TextBox,
        /// completing through EmbeddedMatchItem.
        /// </summary>
        private void m_EmbeddedEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
            {
                m_IgnoreKey = false;
            }
            if (e.KeyCode == Keys.Down && m_LastItemMatching != null && m_LastItemMatching.Count > m_LastItemSuggest + 1)
            {
                m_LastItemSuggest++;
                EmbeddedMatchItem(m_LastItemMatching[m_LastItemSuggest]);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Up && m_LastItemMatching != null && m_LastItemMatching.Count > 0 && m_LastItemSuggest > 0)
            {
                m_LastItemSuggest--;
                EmbeddedMatchItem(m_LastItemMatching[m_LastItemSuggest]);
                e.Handled = true;
            }
        }

        void m_EmbeddedEditor_TextChanged(object sender, EventArgs e)
        {
            // Only non-empty text with the flag cleared is looked up; unlike OnTextChanged, there
            // is no edit-mode check.
            if (m_EmbeddedEditor.Text != string.Empty && !m_IgnoreKey)
            {
                string word = m_EmbeddedEditor.Text.ToUpper();
                List<string> matches = new List<string>(m_Provider.GetItemsByPartialName(word));
                if (matches.Count > 0)
                {
                    m_LastItemMatching = matches;
                    m_LastItemSuggest = 0;
                    EmbeddedMatchItem(matches[0]);
                }
            }
        }

        /// <summary>
        /// Does the same prefix-keeping completion as MatchItem on the embedded TextBox's text and
        /// selection.
        /// </summary>
        private void EmbeddedMatchItem(string item)
        {
            m_IgnoreKey = true;
            TextBox txtBox = ((EditorWithText)this.Editor).TextBox;
            string previousText = txtBox.Text.Substring(0, txtBox.SelectionStart);
            txtBox.Text = item;
            txtBox.SelectionStart = previousText.Length;
            txtBox.SelectionLength = item.Length - previousText.Length;
            m_IgnoreKey = false;
        }
    }

    /// <summary>
    /// Runs one cache query per GUID in Types, in list order, against the working environment's
    /// design model, and yields the names of objects that pass every filter in Filters.
    /// </summary>
    public class KBObjectItemsProvider : IAutocompleteItemsProvider
    {
        private List<Guid> m_Types;
        private List<Predicate<IKBObject>> m_Filters;

        public KBObjectItemsProvider()
        {
            m_Types = new List<Guid>();
            m_Filters = new List<Predicate<IKBObject>>();
        }

        /// <summary>
        /// Callers fill Types and Filters after construction; both start empty, and with no GUIDs
        /// both enumerations yield nothing.
        /// </summary>
        public IList<Guid> Types
        {
            get { return m_Types; }
        }

        public IList<Predicate<IKBObject>> Filters
        {
            get { return m_Filters; }
        }

        /// <summary>
        /// Enumerated lazily: the cache is checked and queried only when iteration starts, and
        /// nothing is yielded if it is not available.
        /// </summary>
        public IEnumerable<string> Items
        {
            get
            {
                if (UIServices.Objects.Cache.IsAvailable)
                    foreach (Guid guid in m_Types)
                    {
                        foreach (IKBObject kbObject in UIServices.Objects.Cache.GetAll(UIServices.KB.WorkingEnvironment.DesignModel, guid))
                        {
                            if (!CheckFilters(kbObject))
                            {
                                continue;
                            }
                            yield return kbObject.Name;
                        }
                    }
            }
        }

        /// <summary>
        /// AutocompleteTextBox passes its text here upper-cased; how partialName is matched is left
        /// to the cache's GetByPartialName.
        /// </summary>
        public IEnumerable<string> GetItemsByPartialName(string partialName)
        {
            if (UIServices.Objects.Cache.IsAvailable)
                foreach (Guid guid in m_Types)
                {
                    foreach (IKBObject kbObject in UIServices.Objects.Cache.GetByPartialName(UIServices.KB.WorkingEnvironment.DesignModel, guid, partialName))
                    {
                        if (!CheckFilters(kbObject))
                        {
                            continue;
                        }
                        yield return kbObject.Name;
                    }
                }
        }

        /// <summary>
        /// An object passes only if every predicate returns true; the first false ends the check,
        /// and an empty filter list accepts everything.
        /// </summary>
        private bool CheckFilters(IKBObject kbObject)
        {
            foreach (Predicate<IKBObject> filter in m_Filters)
            {
                if (!filter(kbObject))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
