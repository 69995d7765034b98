using System;
using System.Diagnostics;
using Jalnora.Common.Tracing;

namespace Jalnora.Common.Diagnostics
{
    /// <summary>
    /// Measures the time a scope takes: Begin starts the clock and disposing the result writes
    /// the scope's description and its milliseconds to the debug trace.
    /// </summary>
    public sealed class ScopedMeasureTime : IDisposable
    {
        private readonly Func<string> m_Description;
        private readonly Stopwatch m_Watch = Stopwatch.StartNew();

        private ScopedMeasureTime(Func<string> description)
        {
            m_Description = description;
        }

        public static IDisposable Begin(string description)
        {
            return new ScopedMeasureTime(() => description);
        }

        /// <summary>
        /// The description is made only when the scope ends.
        /// </summary>
        public static IDisposable Begin(Func<string> description)
        {
            return new ScopedMeasureTime(description);
        }

        /// <summary>
        /// Scopes are traced only while this is on.
        /// </summary>
        public static bool MeasureTime { get; set; }

        public void Dispose()
        {
            m_Watch.Stop();
            if (MeasureTime)
                TraceManager.Debug(string.Format("{0}: {1} ms", m_Description(), m_Watch.ElapsedMilliseconds));
        }
    }
}
