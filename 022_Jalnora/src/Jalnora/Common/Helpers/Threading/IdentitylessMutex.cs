using System;
using System.Threading;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// A named lock shared between processes that, unlike a Mutex, no thread owns: any thread may
    /// release it, and a holder that dies leaves it held until UnsafeSetOwner forces it free.
    /// </summary>
    public class IdentitylessMutex : IDisposable
    {
        private readonly Semaphore m_Semaphore;
        private bool m_Held;
        private readonly bool m_CloseOnDispose = true;

        /// <summary>
        /// With closeOnDispose false, disposing gives the lock back (when held) instead of closing
        /// it, and the instance stays usable (for a lock kept open and taken again and again).
        /// </summary>
        public IdentitylessMutex(bool initiallyOwned, string name, bool closeOnDispose)
            : this(initiallyOwned, name)
        {
            m_CloseOnDispose = closeOnDispose;
        }

        public IdentitylessMutex(bool initiallyOwned, string name)
        {
            bool createdNew;
            m_Semaphore = new Semaphore(initiallyOwned ? 0 : 1, 1, SafeName(name), out createdNew);
            if (initiallyOwned && !createdNew)
                m_Semaphore.WaitOne();
            m_Held = initiallyOwned;
        }

        private static string SafeName(string name)
        {
            return name == null ? null : name.Replace('\\', '_');
        }

        public bool WaitOne()
        {
            return WaitOne(Timeout.Infinite);
        }

        public bool WaitOne(int millisecondsTimeout)
        {
            bool acquired = m_Semaphore.WaitOne(millisecondsTimeout);
            if (acquired)
                m_Held = true;
            return acquired;
        }

        public void ReleaseMutex()
        {
            m_Held = false;
            try
            {
                m_Semaphore.Release();
            }
            catch (SemaphoreFullException)
            {
                // Already free.
            }
        }

        /// <summary>
        /// Frees a lock left held by a holder that is gone (owned = true), taking it over.
        /// </summary>
        public void UnsafeSetOwner(bool owned)
        {
            m_Held = owned;
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (m_CloseOnDispose)
                m_Semaphore.Close();
            else if (m_Held)
                ReleaseMutex();
        }
    }
}
