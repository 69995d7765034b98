/*
 * The Windows Forms text box used as the in-place editor for diagram text. Assigning GoControl
 * loads the edited GoText's text (the untranslated key for a TextShape), its multiline, wrapping
 * and direction settings, and a font scaled by the view's DocScale. While the user types, the box
 * can grow to fit the text around a fixed horizontal centre. Leaving the box, or pressing Tab or
 * Return when the shape does not allow them, commits the text through DoEdit and ends the edit;
 * Escape ends it without committing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable]
	public class TextBoxControl : TextBox, IGoControlObject
	{
		public TextBoxControl()
		{
            this.Margin = Padding.Empty;
            this.BorderStyle = BorderStyle.None;
			AcceptsReturn = true;
			AcceptsTab = true;
            this.MinimumSize = new Size(30, 15);
		}

		private GoControl m_GoControl;
		public GoControl GoControl
		{
			get
			{
				return m_GoControl;
			}
			set
			{
				// Reassigning the same control is ignored, and a null control is stored without
				// touching the text.
				if(m_GoControl == value)
					return;

				m_GoControl = value;
				if(value == null)
					return;
                GoText textObj = value.EditedObject as GoText;
				if(textObj == null)
					return;

                // A TextShape is edited from its TextKey, so the user edits the untranslated text
                // rather than the translation shown.
                string temp = textObj is TextShape ? ((TextShape)textObj).TextKey : textObj.Text;
                
                // Single-line text is cut at the first line break, so "ab\r\ncd" becomes "ab".
                if (!textObj.Multiline)
                {
                    int line = FindFirstLineBreak(temp, 0);
                    if (line >= 0)
                        Text = (temp.Substring(0, line));

                    else
                        Text = temp;
                }

                else
                    Text = temp;

                // Wrapping text needs a multiline box even without line breaks, but Return is
                // accepted only when the text itself is multiline.
                Multiline = textObj.Multiline || textObj.Wrapping;
                AcceptsReturn = textObj.Multiline;
                WordWrap = textObj.Wrapping;

                RightToLeft = IsRightToLeft(textObj, GoView) ? RightToLeft.Yes : RightToLeft.No;

                // The font size is scaled by DocScale, e.g. 8 points at a scale of 1.5 gives 12.
                // MakeFont returns null if the font cannot be created.
                Font font = textObj.Font;
                float size = font.Size;
                if (GoView != null)
                    size *= GoView.DocScale;
                Font = MakeFont(textObj.GdiCharSet, font.Name, size, font.Style);
            }
		}

		private GoView m_GoView;
		public GoView GoView
		{
			get
			{
				return m_GoView;
			}
			set
			{
				m_GoView = value;
			}
		}

		protected override void OnLeave(EventArgs evt)
		{
			// Losing focus commits the edit.
			AcceptText();

			base.OnLeave (evt);
		}

        private Rectangle m_LastBounds;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // This assumes m_GoControl is already set when the text changes.
            TextShape text = m_GoControl.EditedObject as TextShape;
            if (text != null && text.AutoResizesOnEdit)
            {
                string str = Text;

                // A trailing newline alone does not measure as an extra line, so a placeholder
                // character is appended to make the box grow for the empty last line.
                if (Text.EndsWith(System.Environment.NewLine))
                    str += "Z";

                Point location = Location;
                // Keeps the horizontal centre fixed. For example, a box at x 100 with width 60
                // (centre 130) that grows to width 80 moves to x 90. The size never drops below
                // MinimumSize.
                int locationCenterX = location.X + ClientSize.Width / 2;
                Size size = TextRenderer.MeasureText(str, Font, ClientRectangle.Size, TextFormatFlags.TextBoxControl);
                ClientSize = new Size(Math.Max(size.Width, MinimumSize.Width), Math.Max(size.Height, MinimumSize.Height));
                
                Location = new Point(locationCenterX - ClientSize.Width / 2, Location.Y);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Records the box's location and client size on each key press.
            m_LastBounds = new Rectangle(Location, ClientSize);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys consumed by HandleKey never reach the text box.
            return HandleKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        private static readonly char[] myNewlineArray = new char[2] { '\r', '\n' };
        /// <summary>
        /// Returns the index of the first '\r' or '\n' at or after start, or -1 if there is none.
        /// nextline is set to the start of the following line, skipping both characters of a \r\n
        /// pair. For example, "ab\r\ncd" gives 2 and nextline 4.
        /// </summary>
        private static int FindFirstLineBreak(string str, int start, ref int nextline)
        {
            int index = str.IndexOfAny(myNewlineArray, start);
            if (index >= 0)
            {
                if (str[index] == '\r' && index + 1 < str.Length && str[index + 1] == '\n')
                {
                    nextline = index + 2;
                    return index;
                }
                nextline = index + 1;
            }
            return index;
        }

        internal int FindFirstLineBreak(string str, int start)
        {
            int dummy = 0;
            return FindFirstLineBreak(str, start, ref dummy);
        }

        /// <summary>
        /// Any exception from creating the font is swallowed and null is returned.
        /// </summary>
        private static Font MakeFont(int gdiCharSet, string name, float size, FontStyle style)
        {
            Font result = null;
            try
            {
                result = new Font(name, size, style, GraphicsUnit.Point, (byte)gdiCharSet);
            }
            catch (Exception)
            {
            }
            return result;
        }

		/// <summary>
		/// Commits by passing the displayed text as the old value and the box's text as the new
		/// value, then ends the edit. Nothing happens if there is no control.
		/// </summary>
		private void AcceptText()
		{
			GoControl control = GoControl;
			if(control != null)
			{
				GoText text = control.EditedObject as GoText;
                if (text != null)
                    text.DoEdit(GoView, text.Text, Text);
				control.DoEndEdit(GoView);
			}
		}

		private bool HandleKey(Keys key)
		{
            // Only Tab, Return and Escape are intercepted; any other key returns false and is
            // processed normally.
            if ((key & Keys.KeyCode) == Keys.Tab || (key & Keys.KeyCode) == Keys.Return || (key & Keys.KeyCode) == Keys.Escape)
			{
				GoControl control = GoControl;
				if((key & Keys.KeyCode) == Keys.Escape)
                {
                    
                    // Escape ends the edit without calling DoEdit, so the typed text is not
                    // applied.
                    if (control != null)
                        control.DoEndEdit(GoView);

                    GoView.RequestFocus();
                    return true;
                }

				TextShape text = control.EditedObject as TextShape;
				if(text != null)
				{
                    // Returning false lets the box insert the key, and this happens only when the
                    // TextShape allows it. Ctrl+Return checks AllowsCtrlReturnOnEdit, while Return
                    // with any other modifiers, such as Ctrl+Shift, checks AllowsReturnOnEdit.
                    // Every other case, including a non-TextShape, commits the edit.
                    if ((key & Keys.KeyCode) == Keys.Return)
                    {
                        if ((key & Keys.Modifiers) == Keys.Control)
                        {
                            if (text.AllowsCtrlReturnOnEdit)
                                return false;
                        }
                        else if (text.AllowsReturnOnEdit)
                            return false;
                    }
                    else if (text.AllowsTabOnEdit && (key & Keys.KeyCode) == Keys.Tab)
                        return false;
                        
				}
			}
			else
				return false;

			// Accept the edit
			AcceptText();

            GoView.RequestFocus();
            return true;
		}

		internal bool IsRightToLeft(GoText text, GoView view)
		{
            // If RightToLeftFromView is set and a view exists, the view's setting decides;
            // otherwise the text's own RightToLeft does.
            if (text.RightToLeftFromView && view != null)
                return view.RightToLeft == RightToLeft.Yes;

            else
				return text.RightToLeft;
		}
	}
}
