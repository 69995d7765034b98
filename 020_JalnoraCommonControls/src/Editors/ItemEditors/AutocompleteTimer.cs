/*
 * Delays writing text and a selection range into a combobox item editor's Edit control.
 * SetSelection stores the values and starts a 20 ms Windows Forms timer, and the first tick stops
 * the timer and applies them. A later SetSelection before the tick replaces the stored values, so
 * the tick applies the latest set. After DisposeTimer, SetSelection does nothing.
 */
using System;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Editors.ItemEditors
{
    internal class AutocompleteTimer
    {
        private readonly ComboboxItemEditor m_Editor;
        private Timer m_Timer;
        private string m_Text;
        private int m_SelectionStart;
        private int m_SelectionLength;

        public AutocompleteTimer(ComboboxItemEditor editor)
        {
            m_Editor = editor;

            m_Timer = new Timer();
            m_Timer.Enabled = false;
            m_Timer.Interval = 20;
            m_Timer.Tick += new EventHandler(Timer_Tick);
        }

        public void SetSelection(string text, int selStart, int selLength)
        {
            if (m_Timer != null)
            {
                m_Text = text;
                m_SelectionStart = selStart;
                m_SelectionLength = selLength;
                m_Timer.Start();
            }
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            m_Timer.Stop();
            // If the editor has no Edit control when the tick fires, nothing is applied.
            var textEdit = m_Editor.Edit;
            if (textEdit != null)
            {
                textEdit.Text = m_Text;
                textEdit.SelectionStart = m_SelectionStart;
                textEdit.SelectionLength = m_SelectionLength;
            }
        }

        public void DisposeTimer()
        {
            if (m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
        }
    }
}
