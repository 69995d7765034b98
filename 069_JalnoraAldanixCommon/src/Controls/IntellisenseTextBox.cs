/*
 * Text editor with a pop-up completion list placed under the caret on the top-level control. A
 * provider trigger key fills the list from the text before the caret and selects the first entry;
 * for printable triggers, the word before the caret becomes m_Typed and picks the first entry that
 * starts with it. While the list is open, letters and digits extend m_Typed and reselect, Up and
 * Down move the selection, and Return, Tab or Space replace the typed word with the chosen entry.
 * Other non-alphanumeric keys close the list. Clicks and keys on the list are fed back into this
 * editor's key-down handling.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Aldanix.Common.Services;
using System.Linq;
using Jalnora.Aldanix.Common.Controls;
using Jalnora.Architecture.Common.Descriptors;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Jalnora.Aldanix.Common.Controls
{
    public class IntellisenseTextBox : UltraTextEditor
    {
        /// <summary>
        /// Added to the top-level control rather than to this editor, so OnParentChanged and
        /// ShowList attach it and its location is computed in form coordinates.
        /// </summary>
        private ImageListBox lbxIntellisense;
        /// <summary>
        /// Holds the characters of the current word typed since the list opened, or found before
        /// the caret on a printable trigger; it picks the highlighted entry and sets how much text
        /// SelectItem replaces.
        /// </summary>
        private string m_Typed;
        /// <summary>
        /// True when the highlighted entry may be inserted: set on opening, on Up and Down and on a
        /// prefix match, and cleared by each new letter until it matches again; SelectItem inserts
        /// only while it is true.
        /// </summary>
        private bool m_WordMatched = false;
        private IIntellisenseItemsProvider m_Provider;

        public IntellisenseTextBox()
        {
            InitializeComponent();
        }

        public IIntellisenseItemsProvider Provider
        {
            get { return m_Provider; }
            // Expects a non-null provider, since its ImageList is copied to the list box on
            // assignment.
            set
            {
                m_Provider = value;
                lbxIntellisense.ImageList = value.ImageList;
            }
        }

        public bool IntellisenseVisible
        {
            get
            {
                return lbxIntellisense.Visible;
            }
        }

        /// <summary>
        /// The list starts hidden, with 18-pixel rows, a 120-pixel height cap and integral height;
        /// its clicks and keys feed back into this editor's key handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbxIntellisense = new ImageListBox();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // lbxIntellisense
            // 
            this.lbxIntellisense.Visible = false;
            this.lbxIntellisense.DrawMode = DrawMode.OwnerDrawFixed;
            this.lbxIntellisense.FormattingEnabled = true;
            this.lbxIntellisense.ImageList = null;
            this.lbxIntellisense.Location = new System.Drawing.Point(0, 0);
            this.lbxIntellisense.Name = "lbxIntellisense";
            this.lbxIntellisense.Size = new System.Drawing.Size(120, 96);
            this.lbxIntellisense.TabIndex = 0;
            this.lbxIntellisense.SelectedIndexChanged += new System.EventHandler(this.lbxIntellisense_SelectedIndexChanged);
            this.lbxIntellisense.Click += new System.EventHandler(this.lbxIntellisense_Click);
            this.lbxIntellisense.KeyDown += new KeyEventHandler(this.lbxIntellisense_KeyDown);
            this.lbxIntellisense.ItemHeight = 18;
            this.lbxIntellisense.MaximumSize = new Size(int.MaxValue, 120);
            this.lbxIntellisense.IntegralHeight = true;
            // 
            // IntellisenseTextBox
            // 
            this.MouseDown += new MouseEventHandler(this.IntellisenseTextBox_MouseDown);
            this.KeyDown += new KeyEventHandler(this.IntellisenseTextBox_KeyDown);
            this.KeyUp += new KeyEventHandler(this.IntellisenseTextBox_KeyUp);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set when Return, Tab or Space inserts an item, so the matching key-up is marked handled
        /// and suppressed once.
        /// </summary>
        private bool m_SupressKeUp = false;

        private void IntellisenseTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_SupressKeUp)
            {
                m_SupressKeUp = false;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void IntellisenseTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // prevChar is the character just before the caret, or empty at position 0; the
            // Backspace branch uses it.
            int selStart = this.SelectionStart;
            string prevChar = "";
            if (selStart > 0)
                prevChar = Text.Substring(selStart - 1, 1);

            // A trigger key opens the list when it is hidden and closes it when it is shown.
            if (Provider.TriggerKeys.Contains(e.KeyData))
            {
                if (!lbxIntellisense.Visible)
                {
                    if (PopulateListBox(e.KeyData))
                    {
                        lbxIntellisense.SelectedIndex = 0;

                        m_Typed = string.Empty;
                        if (Provider.IsPrintableTrigger(e.KeyData))
                        {
                            // Collects the word before the caret backwards, up to a space, tab or
                            // provider separator: "a + Cus" with the caret at 7 gives "Cus", which
                            // then selects the first entry starting with it.
                            string curText = Text.Substring(0, this.SelectionStart);
                            StringBuilder word = new StringBuilder();
                            for (int i = curText.Length - 1; i >= 0; i--)
                            {
                                if (curText[i] == ' ' || curText[i] == '\t' || Provider.IsSeparatorChar(curText[i]))
                                    break;
                                word.Insert(0, curText[i]);
                            }
                            m_Typed = word.ToString();
                            MatchTypedInList();
                        }
                        // Set even when no prefix matched, so the first entry still counts as
                        // chosen.
                        m_WordMatched = true;
                        ShowList();
                    }
                }
                else
                {
                    lbxIntellisense.Hide();
                    m_Typed = "";
                }

                // Printable triggers are swallowed, because SuppressKeyPress keeps the character
                // out of the text.
                if (Provider.IsPrintableTrigger(e.KeyData))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (!string.IsNullOrEmpty(m_Typed))
                    m_Typed = m_Typed.Substring(0, m_Typed.Length - 1);
                // Deleting a '.' closes the list; m_Typed loses its last character but no rematch
                // runs.
                if (prevChar == ".")
                    lbxIntellisense.Hide();
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (lbxIntellisense.Visible)
                {
                    m_WordMatched = true;
                    if (lbxIntellisense.SelectedIndex > 0)
                    {
                        lbxIntellisense.SelectedIndex = lbxIntellisense.SelectedIndex - 1;
                    }
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (lbxIntellisense.Visible)
                {
                    m_WordMatched = true;
                    // Up and Down stop at the first and last entry, and are marked handled while
                    // the list is visible.
                    if (lbxIntellisense.SelectedIndex < lbxIntellisense.Items.Count - 1)
                    {
                        lbxIntellisense.SelectedIndex = lbxIntellisense.SelectedIndex + 1;
                    }
                    e.Handled = true;
                }
            }
            else if (e.KeyValue < 48 || (e.KeyValue >= 58 && e.KeyValue <= 64)
                   || (e.KeyValue >= 91 && e.KeyValue <= 96) || e.KeyValue > 122)
            {
                if (lbxIntellisense.Visible)
                {
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Space)
                    {
                        SelectItem();
                        m_Typed = "";
                        m_WordMatched = false;
                        m_SupressKeUp = true;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode != Keys.ShiftKey)
                    {
                        lbxIntellisense.Hide();
                    }
                }
            }
            else
            {
                if (lbxIntellisense.Visible)
                {
                    // The key code is cast to a character, so letters arrive upper-case (Keys.A is
                    // 65); MatchTypedInList compares without case. Typing with the list closed
                    // resets m_Typed.
                    char value = (char)e.KeyValue;
                    m_Typed += value;
                    m_WordMatched = false;
                    MatchTypedInList();
                }
                else
                    m_Typed = "";
            }
        }

        private void IntellisenseTextBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lbxIntellisense_Click(object sender, EventArgs e)
        {
            // A click replays Return through OnKeyDown; its key value 13 falls in the
            // non-alphanumeric branch, which inserts the selected entry and closes the list.
            this.OnKeyDown(new KeyEventArgs(Keys.Return));
        }

        private void lbxIntellisense_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed while the list has focus are handled as if typed in this editor.
            this.OnKeyDown(e);
        }

        private void lbxIntellisense_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        protected override void OnParentChanged(EventArgs e)
        {
            // Attaches the list to the new parent's top-level control, or detaches it when this
            // editor leaves its parent.
            if (this.Parent != null)
            {
                if (this.Parent.TopLevelControl != null)
                    this.Parent.TopLevelControl.Controls.Add(lbxIntellisense);
            }
            else
                lbxIntellisense.Parent = null;
        }

        /// <summary>
        /// Highlights the first entry whose text starts with m_Typed, ignoring case; an empty
        /// m_Typed matches the first entry. With no match, the selection and m_WordMatched stay as
        /// they were.
        /// </summary>
        private void MatchTypedInList()
        {
            for (int i = 0; i < lbxIntellisense.Items.Count; i++)
            {
                if (lbxIntellisense.Items[i].ToString().ToLower().StartsWith(m_Typed.ToLower()))
                {
                    m_WordMatched = true;
                    lbxIntellisense.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Turns a character index in the embedded TextBox into form client coordinates: this
        /// editor's location goes through screen coordinates into the form's, then the margin and
        /// the character's offset are added.
        /// </summary>
        private Point GetPositionFromCharIndex(int index)
        {
            EditorWithText editor = (EditorWithText)this.Editor;
            TextBox txtBox = editor.TextBox;

            Point tbPos = txtBox.GetPositionFromCharIndex(index);
            Point parentPos = this.FindForm().PointToClient(this.Parent.PointToScreen(this.Location));

            int posX = parentPos.X + this.Margin.Left + tbPos.X;
            int posY = parentPos.Y + this.Margin.Top + tbPos.Y;
            return new Point(posX, posY);
        }

        private void ShowList()
        {
            // Opens the list below the character before the caret, one font height plus 2 pixels
            // down and 2 pixels right.
            Point pos = GetPositionFromCharIndex(this.SelectionStart - 1);
            pos.Y = pos.Y + (int)Math.Ceiling(Font.GetHeight()) + 2;
            pos.X = pos.X + 2;
            Size size = new Size(0, lbxIntellisense.Margin.Top + lbxIntellisense.Margin.Bottom);

            Graphics g = this.CreateGraphics();
            SizeF imageSize = lbxIntellisense.ImageList != null ? lbxIntellisense.ImageList.ImageSize : Size.Empty;
            Font lbxFont = lbxIntellisense.Font;
            // Width is the widest text plus image width, then the scroll bar width plus 5; height
            // adds one ItemHeight per entry to the margins, so 3 entries give 54 plus margins,
            // capped by MaximumSize at 120.
            foreach (object item in lbxIntellisense.Items)
            {
                SizeF textMeasure = g.MeasureString(item.ToString(), lbxFont);
                Size itemSize = new Size((int)Math.Ceiling(textMeasure.Width + imageSize.Width), lbxIntellisense.ItemHeight);

                if (size.Width < itemSize.Width)
                    size.Width = itemSize.Width;

                size.Height = size.Height + itemSize.Height;
            }

            size.Width = size.Width + SystemInformation.VerticalScrollBarWidth + 5;

            // Reattaches the list if the top-level control changed since OnParentChanged.
            Control topLevel = this.TopLevelControl;
            if (topLevel != null && lbxIntellisense.Parent != topLevel)
                topLevel.Controls.Add(lbxIntellisense);

            lbxIntellisense.Location = pos;
            lbxIntellisense.Size = size;
            lbxIntellisense.BringToFront();
            lbxIntellisense.Show();
        }

        private void SelectItem()
        {
            // Replaces the typed word and any selected text with the highlighted entry and puts
            // the caret after it. Example: "a + Cus" with the caret at 7 and m_Typed "Cus" gives
            // selStart 4 and selEnd 7, producing "a + Customer" with the caret at 12.
            if (m_WordMatched)
            {
                int sizeSelected = m_Typed != null ? m_Typed.Length : 0;
                int selStart = this.SelectionStart - sizeSelected;
                int selEnd = this.SelectionStart + this.SelectionLength;
                if (selEnd >= Text.Length)
                    selEnd = Text.Length;

                string first = Text.Substring(0, selStart);
                string toReplace = lbxIntellisense.SelectedItem.ToString();
                string last = Text.Substring(selEnd, Text.Length - selEnd);

                string newValue = first + toReplace;
                this.Text = newValue + last;
                this.SelectionStart = newValue.Length;
            }
        }

        private bool PopulateListBox(Keys trigger)
        {
            // Passes the trimmed text before the caret and the trigger key to the provider; the
            // return value reports whether anything was listed, which decides whether the list
            // opens.
            string word = Text.Substring(0, this.SelectionStart).Trim();

            lbxIntellisense.Items.Clear();
            if (m_Provider != null)
            {
                ImageListBoxItem[] items = m_Provider.GetItems(word, trigger).ToArray();
                lbxIntellisense.Items.AddRange(items);
            }

            return lbxIntellisense.Items.Count > 0;
        }
    }
}
