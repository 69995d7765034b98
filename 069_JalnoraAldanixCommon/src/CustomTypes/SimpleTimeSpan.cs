using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Jalnora.Common.Helpers.UI;

namespace Jalnora.Aldanix.Common.CustomTypes
{
    /// <summary>
    /// This structure represents a simplified duration time span, where Day, Hour and Minute are
    /// the only datetime elements being used.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(SimpleTimeSpanConverter))]
    public class SimpleTimeSpan
    {
        private int m_Days;
        private int m_Hours;
        private int m_Minutes;

        /// <summary>
        /// Initializes a new instance of the SimpleTimeSpan class.
        /// </summary>
        public SimpleTimeSpan() { }

        /// <summary>
        /// Initializes a new instance of the SimpleTimeSpan class with the supplied
        /// Days, Hours, and Minutes values.
        /// </summary>
        /// <param name="days">The number of Days.</param>
        /// <param name="hours">The number of Hours.</param>
        /// <param name="minutes">The number of Minutes.</param>
        public SimpleTimeSpan(int days, int hours, int minutes)
        {
            m_Days = days;
            m_Hours = hours;
            m_Minutes = minutes;
        }

        /// <summary>
        /// Gets or sets the number of Days.
        /// </summary>
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Days
        {
            get { return m_Days; }
            set { m_Days = value; }
        }

        /// <summary>
        /// Gets or sets the number of Hours.
        /// </summary>
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Hours
        {
            get { return m_Hours; }
            set { m_Hours = value; }
        }

        /// <summary>
        /// Gets or sets the number of Minutes.
        /// </summary>
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Minutes
        {
            get { return m_Minutes; }
            set { m_Minutes = value; }
        }

        /// <summary>
        /// Seconds are always whole minutes times 60, with int arithmetic.
        /// </summary>
        public int ToSeconds()
        {
            return this.ToMinutes() * 60;
        }

        /// <summary>
        /// Negative or out-of-range parts are not normalized. For example, 1 day, 2 hours and 5
        /// minutes gives 1565 minutes.
        /// </summary>
        public int ToMinutes()
        {
            return ((m_Days * 24) + m_Hours) * 60 + m_Minutes;
        }
    }
}
