/*
 * Autocompleting TextBox: each text change sends the uppercased text to an OptionProvider, and on
 * a match the first suggestion replaces the text with its untyped tail selected. Down and Up step
 * through the last match list. The ignoreKey flag suspends lookups while the control rewrites Text
 * itself and while Backspace or Delete is held down.
 */
using System;
using System.Windows.Forms;

using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Basic
{
    public class AutocompleteTextBox<T> : TextBox
    {
        OptionProvider<T> optionProvider;
        bool ignoreKey;
        string[] lastItemMatching;
        int lastItemSuggest;

        public AutocompleteTextBox(OptionProvider<T> provider)
        {
            optionProvider = provider;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            string t1 = Text; 
            string t = t1.ToUpper(); 
            if (t == "" || ignoreKey)
            {
                base.OnTextChanged(e);
                return;
            }


            string[] matching;
            if (optionProvider.GetItems(t, out matching))
            {
                lastItemMatching = matching;
                lastItemSuggest = 0;
                MatchItem(matching[0]);
            }
            base.OnTextChanged(e);
        }

        void MatchItem(string item)
        {
            // The caret marks how much the user typed: with "ab" typed, caret at 2 and item
            // "abcde", the text becomes "abcde" with "cde" selected, so the next keystroke
            // overwrites the suggestion.
            string prefix = this.Text.Substring(0, this.SelectionStart); 

            // Assigning Text re-enters OnTextChanged; the flag stops that nested call from
            // starting another lookup.
            ignoreKey = true; 
            this.Text = item;
            this.SelectionStart = prefix.Length; 
            this.SelectionLength = item.Length - prefix.Length; 
            ignoreKey = false; 
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                ignoreKey = true;

            // Next on the list
            if (e.KeyCode == Keys.Down)
            {
                lastItemSuggest++;
                // Only an index inside the stored match list replaces the text and consumes the
                // key; otherwise the key passes through.
                if (lastItemMatching != null && lastItemMatching.Length > lastItemSuggest && lastItemSuggest >= 0)
                {
                    MatchItem(lastItemMatching[lastItemSuggest]);
                    e.Handled = true;
                }
            }

            if (e.KeyCode == Keys.Up)
            {
                lastItemSuggest--;
                if (lastItemMatching != null && lastItemMatching.Length > 0 && 
                    lastItemSuggest < lastItemMatching.Length && lastItemSuggest >= 0)
                {
                    MatchItem(lastItemMatching[lastItemSuggest]);
                    e.Handled = true;
                }
            }

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Clears the flag set in OnKeyDown, so the text change from the deletion is not
            // completed.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                ignoreKey = false;

            base.OnKeyUp(e);
        }
    }
}
