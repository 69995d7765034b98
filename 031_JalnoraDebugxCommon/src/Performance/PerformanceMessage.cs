/*
 * One recorded message text with its capture time. Duration and Step are left empty here and
 * filled in by PerformanceData.Load.
 */
using System;
using System.Diagnostics;

namespace Jalnora.Debugx.Common.Performance
{
    [Serializable]
	public class PerformanceMessage
	{
        public string String;
        public DateTime Timestamp;
        
        [NonSerialized]
        public TimeSpan Duration;

        [NonSerialized]
        public Step Step;

        private PerformanceMessage(string msg, DateTime timestamp)
        {
            String = msg;
            Timestamp = timestamp;
        }

        internal static PerformanceMessage Create(string msg, Stopwatch clock)
        {
            string message = msg;
            DateTime timestamp = DateTime.MinValue;
            // The timestamp is DateTime.MinValue plus the stopwatch's elapsed time, so subtracting
            // two timestamps gives the interval between captures.
            timestamp = timestamp.Add(clock.Elapsed);
            return new PerformanceMessage(message, timestamp);
        }
    }
}
