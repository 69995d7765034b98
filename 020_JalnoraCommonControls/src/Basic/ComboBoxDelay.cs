using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace Jalnora.Common.Controls.Basic
{
    /// <summary>
    /// Allow to delay the TextUpdate event
    /// </summary>
    public class ComboBoxDelay : IDisposable
    {
        /// <summary>
        /// Default wait applied when no delay is passed, so a pause of half a second in typing
        /// raises one event.
        /// </summary>
        private const int DEFAULT_DELAY = 500;
        private readonly List<ComboBox> m_ComboBoxes;
        private readonly Timer m_Timer;

        private ComboBox m_LastEventSource;
        private EventArgs m_LastEventArgs;

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="comboBoxes">The combobox</param>
        /// <param name="delay">Delay in milliseconds</param>
        public ComboBoxDelay(IEnumerable<ComboBox> comboBoxes, int delay)
        {
            // The combos are copied into a list owned by this instance so that Dispose
            // unsubscribes exactly the ones subscribed here.
            m_ComboBoxes = new List<ComboBox>();
            m_ComboBoxes.AddRange(comboBoxes);

            m_ComboBoxes.ForEach(cb => cb.TextUpdate += ComboBox_TextUpdate);

            m_Timer = new Timer();
            m_Timer.Tick += Timer_Tick;

            Delay = delay;

        }

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="comboBoxes">The combobox</param>
        public ComboBoxDelay(IEnumerable<ComboBox> comboBoxes)
            : this(comboBoxes, DEFAULT_DELAY)
        { }

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="comboBox">The combobox. Must be non null</param>
        public ComboBoxDelay(ComboBox comboBox)
            : this(new[] { comboBox })
        { }

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="comboBox">The combobox</param>
        /// <param name="delay">Delay in milliseconds</param>
        public ComboBoxDelay(ComboBox comboBox, int delay)
            : this(new[] { comboBox }, delay)
        { }

        /// <summary>
        /// Gets/sets the delay in milliseconds
        /// </summary>
        public int Delay
        {
            get
            {
                return m_Timer.Interval;
            }
            set
            {
                // The Windows Forms timer rejects values below 1.
                m_Timer.Interval = value;
            }
        }

        /// <summary>
        /// Handles the TextUpdate event for the combo
        /// </summary>
        private void ComboBox_TextUpdate(object sender, EventArgs e)
        {
            // Only the latest sender and args are kept, so typing in two combos within the delay
            // raises a single event, for the last one.
            m_LastEventSource = sender as ComboBox;
            m_LastEventArgs = e;
            // Stopping and restarting resets the countdown on every keystroke. With a 500 ms delay
            // and keys at 0, 200 and 400 ms, one event fires at about 900 ms.
            m_Timer.Stop();
            m_Timer.Start();
        }

        /// <summary>
        /// Handles the <see cref="Timer.Tick"/> event
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that a single pause raises the event only once.
            m_Timer.Stop();
            if (TextUpdate != null)
                TextUpdate(m_LastEventSource, m_LastEventArgs);
        }

        /// <summary>
        /// occurs when the text of the combo is changed
        /// </summary>
        public event EventHandler TextUpdate;

        #region IDisposable Members

        /// <summary>
        /// Explicit implementation: callers must cast to IDisposable or use a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            m_Timer.Stop();
            m_ComboBoxes.ForEach(cb => cb.TextUpdate -= ComboBox_TextUpdate);
            m_ComboBoxes.Clear();
            m_Timer.Dispose();
        }

        #endregion
    }
}
