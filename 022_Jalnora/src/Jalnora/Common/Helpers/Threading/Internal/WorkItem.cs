/*
 * Holds one callback with its state, runs it once through Execute, and stores the return value or
 * the exception it throws. Execute and Cancel contend under a lock on the item: whichever sets its
 * flag first wins, so an item is either run or canceled, never both. Both paths end in Complete,
 * which runs the post-execute callback, signals m_Done and raises OnWorkItemCompleted. The
 * GetResult overloads all funnel into one that waits on m_Done, and the throwing ones wrap the
 * callback's exception.
 */
using System;
using System.Threading;

namespace Jalnora.Common.Helpers.Threading.Internal
{
    /// <summary>
    /// One queued callback, its state, and, once run, its result or exception.
    /// </summary>
    internal class WorkItem : IWorkItemResult, IInternalWorkItemResult
    {
        private readonly WorkItemCallback m_Callback;
        private readonly object m_State;
        private readonly WorkItemInfo m_Info;
        /// <summary>
        /// Signaled once by Complete and never reset; GetResult waits on it.
        /// </summary>
        private readonly ManualResetEvent m_Done = new ManualResetEvent(false);
        private object m_Result;
        private Exception m_Exception;
        /// <summary>
        /// Volatile so that GetResult, which reads without the lock, sees completion and
        /// cancellation set on another thread.
        /// </summary>
        private volatile bool m_Completed;
        private volatile bool m_Canceled;
        private volatile bool m_Started;

        public event WorkItemStateCallback OnWorkItemStarted;
        public event WorkItemStateCallback OnWorkItemCompleted;

        public WorkItem(WorkItemInfo info, WorkItemCallback callback, object state)
        {
            m_Info = info;
            m_Callback = callback;
            m_State = state;
        }

        /// <summary>
        /// Runs the callback unless canceled first, then the post-execute callback as the info
        /// asks.
        /// </summary>
        internal void Execute()
        {
            // Takes the same lock as Cancel to decide between running and canceling; once
            // m_Started is set, Cancel returns false.
            lock (this)
            {
                if (m_Canceled)
                    return;
                m_Started = true;
            }
            if (OnWorkItemStarted != null)
                OnWorkItemStarted(this);
            try
            {
                // Any exception is stored rather than thrown on the executing thread, and
                // GetResult hands it back to the caller.
                m_Result = m_Callback(m_State);
            }
            catch (Exception e)
            {
                m_Exception = e;
            }
            Complete();
        }

        private void Complete()
        {
            // Set before the post-execute callback runs, so that callback already sees the item as
            // completed.
            m_Completed = true;
            // A canceled item gets the post-execute callback only if WhenWorkItemCanceled is set
            // in the info's flags. An item that ran gets it only if WhenWorkItemNotCanceled is
            // set.
            CallToPostExecute when = m_Canceled ? CallToPostExecute.WhenWorkItemCanceled : CallToPostExecute.WhenWorkItemNotCanceled;
            if (m_Info.PostExecuteWorkItemCallback != null && (m_Info.CallToPostExecute & when) != 0)
            {
                try
                {
                    m_Info.PostExecuteWorkItemCallback(this);
                }
                catch (Exception e)
                {
                    // A throwing post-execute callback is only traced, so waiters are still
                    // released below.
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
            // Signaled after the post-execute callback, so a waiter in GetResult returns only once
            // that callback has finished.
            m_Done.Set();
            if (OnWorkItemCompleted != null)
                OnWorkItemCompleted(this);
        }

        internal bool WasCanceled
        {
            get { return m_Canceled; }
        }

        public bool Cancel()
        {
            lock (this)
            {
                if (m_Started || m_Completed)
                    return false;
                m_Canceled = true;
            }
            // Complete runs on the canceling thread, so a canceled item's post-execute callback
            // runs and its waiters are released here.
            Complete();
            return true;
        }

        public object GetResult()
        {
            return GetResult(Timeout.Infinite, true, null);
        }

        public object GetResult(int millisecondsTimeout, bool exitContext)
        {
            return GetResult(millisecondsTimeout, exitContext, null);
        }

        public object GetResult(TimeSpan timeout, bool exitContext)
        {
            // TimeSpan timeouts are truncated to whole milliseconds; a TimeSpan of -1 ms matches
            // Timeout.Infinite.
            return GetResult((int)timeout.TotalMilliseconds, exitContext, null);
        }

        public object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle)
        {
            Exception e;
            object result = GetResult(millisecondsTimeout, exitContext, cancelWaitHandle, out e);
            if (e != null)
                throw new WorkItemResultException("The work item threw an exception", e);
            return result;
        }

        public object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle)
        {
            return GetResult((int)timeout.TotalMilliseconds, exitContext, cancelWaitHandle);
        }

        public object GetResult(out Exception e)
        {
            return GetResult(Timeout.Infinite, true, null, out e);
        }

        public object GetResult(int millisecondsTimeout, bool exitContext, out Exception e)
        {
            return GetResult(millisecondsTimeout, exitContext, null, out e);
        }

        public object GetResult(TimeSpan timeout, bool exitContext, out Exception e)
        {
            return GetResult((int)timeout.TotalMilliseconds, exitContext, null, out e);
        }

        public object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e)
        {
            e = null;
            if (!m_Completed)
            {
                WaitHandle[] handles = cancelWaitHandle == null ? new WaitHandle[] { m_Done } : new WaitHandle[] { m_Done, cancelWaitHandle };
                // Index 0 is m_Done and index 1 is the caller's cancel handle. If both are set,
                // WaitAny reports the lower index, so completion wins.
                int signaled = WaitHandle.WaitAny(handles, millisecondsTimeout, exitContext);
                if (signaled == WaitHandle.WaitTimeout)
                    throw new WorkItemTimeoutException("The work item did not finish in time");
                if (signaled == 1)
                {
                    // Cancel succeeds only if the item has not started, but the caller gets a
                    // cancel exception either way.
                    Cancel();
                    throw new WorkItemCancelException("The work item was canceled");
                }
            }
            // Also reached when the item was already complete, so a canceled item always throws
            // instead of returning a null result.
            if (m_Canceled)
                throw new WorkItemCancelException("The work item was canceled");
            e = m_Exception;
            return m_Result;
        }

        public object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e)
        {
            return GetResult((int)timeout.TotalMilliseconds, exitContext, cancelWaitHandle, out e);
        }

        public bool IsCompleted
        {
            get { return m_Completed; }
        }

        public bool IsCanceled
        {
            get { return m_Canceled; }
        }

        public object State
        {
            get { return m_State; }
        }

        public WorkItemPriority WorkItemPriority
        {
            get { return m_Info.WorkItemPriority; }
        }

        public object Result
        {
            // Blocks until the item finishes, and throws if it was canceled or its callback threw.
            get { return GetResult(); }
        }

        public object Exception
        {
            get { return m_Exception; }
        }
    }
}
