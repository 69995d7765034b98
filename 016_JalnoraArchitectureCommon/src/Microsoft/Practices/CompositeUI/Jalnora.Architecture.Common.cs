/*
 * Takes a lock in the constructor by calling the acquire delegate with an integer or TimeSpan
 * timeout, and gives the lock back in Dispose, so the class fits a using block. Any
 * ApplicationException thrown by acquire, derived types included, is caught and stored as a
 * timeout; Dispose then skips release.
 */
namespace Microsoft.Practices.CompositeUI
{
    using System;

    public abstract class LockBase : IDisposable
    {
        private ReleaseMethod release;
        private bool timedOut;

        internal LockBase(AcquireIntTimeoutMethod acquire, ReleaseMethod release, int timeout)
        {
            this.release = release;
            try
            {
                acquire(timeout);
            }
            catch (ApplicationException)
            {
                this.timedOut = true;
            }
        }

        internal LockBase(AcquireTimeSpanTimeoutMethod acquire, ReleaseMethod release, TimeSpan timeout)
        {
            this.release = release;
            try
            {
                acquire(timeout);
            }
            catch (ApplicationException)
            {
                this.timedOut = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !this.timedOut)
            {
                this.release();
            }
        }

        /// <summary>
        /// Check this before relying on the lock; when it is true, release is never called.
        /// </summary>
        public bool TimedOut
        {
            get { return this.timedOut; }
        }
    }
}
