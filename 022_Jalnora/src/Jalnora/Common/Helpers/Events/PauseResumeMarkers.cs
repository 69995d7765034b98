using System;
using System.Collections.Generic;

using Jalnora.Common.Helpers.Resources;

namespace Jalnora.Common.Helpers.Events
{
    /// <summary>
    /// Manages pauses and resumes managed by integer counters that can be hold independently for each key
    /// value.
    /// </summary>
    public class PauseResumeMarkers<TKeyType>
    {
        /// <summary>
        /// Internal pause counter.
        /// </summary>
        private class PauseResumeMarker
        {
            /// <summary>
            /// Pause count for one key; zero means not paused and it never stays below zero.
            /// </summary>
            private int m_Counter;

            /// <summary>
            /// Increases internal pause counter by one.
            /// </summary>
            public void Pause()
            {
                m_Counter++;
            }

            /// <summary>
            /// Decreases internal pause counter by one.
            /// </summary>
            public void Resume()
            {
                m_Counter--;

                if (m_Counter < 0)
                {
                    // Thrown after decrementing, so the counter is left at -1 and later calls keep
                    // failing until Reset.
                    throw new InvalidOperationException(Messages.PauseEventsCounterMismatch);
                }
            }

            /// <summary>
            /// Resets the pause counter to its default value.
            /// </summary>
            public void Reset()
            {
                m_Counter = 0;
            }

            /// <summary>
            /// Returns <code>true</code> if the counter concerned should not be considered until it has been
            /// resumed again.
            /// </summary>
            public bool IsPaused
            {
                get { return m_Counter > 0; }
            }
        }

        private readonly Dictionary<TKeyType, PauseResumeMarker> m_Counters;

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="PauseResumeMarkers{TKeyType}"/> class.
        /// </summary>
        public PauseResumeMarkers()
        {
            m_Counters = new Dictionary<TKeyType, PauseResumeMarker>();
        }

        #endregion Constructors

        /// <summary>
        /// Creates the marker for an unseen key on the first pause; markers are never removed.
        /// </summary>
        public void Pause(TKeyType name)
        {
            UseMarker(name, (PauseResumeMarker marker) =>
                            {
                                if (marker == null)
                                {
                                    marker = new PauseResumeMarker();
                                    m_Counters.Add(name, marker);
                                }

                                marker.Pause();
                            });
        }

        /// <summary>
        /// Resuming a key that was never paused passes a null marker and throws
        /// NullReferenceException rather than the counter mismatch error.
        /// </summary>
        public void Resume(TKeyType name)
        {
            UseMarker(name, (PauseResumeMarker marker) =>
                            {
                                marker.Resume();
                            });
        }

        /// <summary>
        /// Unknown keys are ignored; Reset clears all nested pauses for the key at once.
        /// </summary>
        public void Reset(TKeyType name)
        {
            UseMarker(name, (PauseResumeMarker marker) =>
                            {
                                if (marker != null)
                                {
                                    marker.Reset();
                                }
                            });
        }

        /// <summary>
        /// Unknown keys count as not paused.
        /// </summary>
        public bool IsPaused(TKeyType name)
        {
            return UseMarker(name, (marker) =>
                            {
                                return marker != null && marker.IsPaused;
                            });
        }

        /// <summary>
        /// Passes null to the action when the key has no marker, so each caller handles the missing
        /// case itself.
        /// </summary>
        private void UseMarker(TKeyType name, Action<PauseResumeMarker> action)
        {
            PauseResumeMarker marker;

            m_Counters.TryGetValue(name, out marker);

            action.Invoke(marker);
        }

        private TResult UseMarker<TResult>(TKeyType name, Func<PauseResumeMarker, TResult> func)
        {
            PauseResumeMarker marker;

            m_Counters.TryGetValue(name, out marker);

            return func.Invoke(marker);
        }

        /// <summary>
        /// Resume runs in finally so the pause is undone even when the action throws, keeping
        /// nested pause counts balanced.
        /// </summary>
        public void RunPaused(TKeyType name, Action action)
        {
            this.Pause(name);

            try
            {
                action.Invoke();
            }
            finally
            {
                Resume(name);
            }
        }
    }
}
