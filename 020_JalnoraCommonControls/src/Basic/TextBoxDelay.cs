using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
    /// <summary>
    /// If you need to forward the TextChange event but want to skip it adding a
    /// delay, this class helps you on this task.
    /// It holds the last event, and if no event is launchet after "Delay" miliseconds,
    /// then it forwards the event.
    /// </summary>
    public class TextBoxDelay : IDisposable
    {
        /// <summary>
        /// Default debounce time in milliseconds.
        /// </summary>
        private const int DEFAULT_DELAY = 500;
        readonly List<TextBox> m_TextBoxes;
        readonly Timer m_Timer;
        TextBox m_LastEventSource;
        EventArgs m_LastEventArgs;

        public TextBoxDelay(IEnumerable<TextBox> textBoxes)
        {
            m_TextBoxes = new List<TextBox>();
            m_TextBoxes.AddRange(textBoxes);
            m_TextBoxes.ForEach((tb) => { tb.TextChanged += TextBox_TextChanged; });

            m_Timer = new Timer();
            m_Timer.Tick += Timer_Tick;
            Delay = DEFAULT_DELAY;
        }

        public TextBoxDelay(TextBox textBox)
            : this(new TextBox[] { textBox })
        {
        }

        public int Delay
        {
            get { return m_Timer.Interval; }
            set { m_Timer.Interval = value; }
        }

        /// <summary>
        /// Each change restarts the timer, so only the last change in a burst is forwarded. Stop
        /// and then Start resets the interval that has already run.
        /// </summary>
        void TextBox_TextChanged(object sender, EventArgs e)
        {
            m_LastEventSource = sender as TextBox;
            m_LastEventArgs = e;
            m_Timer.Stop();
            m_Timer.Start();
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            // Stopped before raising so the event fires once per burst, not every interval.
            m_Timer.Stop();
            if (TextChanged != null)
            {
                TextChanged(m_LastEventSource, m_LastEventArgs);
            }
        }

        public event EventHandler TextChanged;

        #region IDisposable Members

        /// <summary>
        /// Unhooks every box so they no longer hold this instance through their TextChanged
        /// handlers.
        /// </summary>
        public void Dispose()
        {
            m_Timer.Stop();
            m_TextBoxes.ForEach((tb) => { tb.TextChanged -= TextBox_TextChanged; });
            m_TextBoxes.Clear();
            m_Timer.Dispose();
        }

        #endregion
    }
}
