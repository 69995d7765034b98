/*
 * Holds the accumulated duration and hit count of one source line. ObjectDataSlot.AddLine creates
 * each slot with zero values and adds to both for every counted step.
 */
using System;

namespace Jalnora.Debugx.Common.Performance
{
	public class LineDataSlot
    {
        private TimeSpan m_duration;
        internal LineDataSlot(TimeSpan duration, int hits)
        {
            m_duration = duration;
            m_hits = hits;
        }
        private int m_hits;

        public int Hits
        {
            get { return m_hits; }
            set { m_hits = value; }
        }

        public TimeSpan Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }
    }
}
