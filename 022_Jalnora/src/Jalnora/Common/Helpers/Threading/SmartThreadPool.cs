/*
 * Runs queued work items on its own background threads. QueueWorkItem files each item under m_Lock
 * in one of five lists by priority, and starts a thread when no idle one can take it. Each thread
 * in Work takes the highest-priority, oldest item, runs it, then goes back to waiting on the same
 * lock. m_Lock guards the queues and the three counters, and Monitor.Wait and Pulse on it tell
 * idle threads about new work or shutdown. m_Idle is signaled whenever nothing is running or
 * waiting, which is what WaitForIdle and OnIdle report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Jalnora.Common.Helpers.Threading.Internal;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// A thread pool of its own: work items wait in priority order and run on up to
    /// MaxWorkerThreads threads, which end after IdleTimeout without work. Threads take
    /// DefaultUICulture when one is set.
    /// </summary>
    public class SmartThreadPool : IWorkItemsGroup, IDisposable
    {
        private readonly STPStartInfo m_StartInfo;
        /// <summary>
        /// One list per priority level, with index 4 taken first. Within a list, items run first
        /// in, first out.
        /// </summary>
        private readonly List<WorkItem>[] m_Queues = new List<WorkItem>[5];
        private readonly object m_Lock = new object();
        /// <summary>
        /// Starts signaled because a new pool has no work. Each queued item resets it, and it is
        /// set again when the last item finishes or the queues are cleared.
        /// </summary>
        private readonly ManualResetEvent m_Idle = new ManualResetEvent(true);
        /// <summary>
        /// Threads alive, threads running an item, and items queued; all three change only under
        /// m_Lock.
        /// </summary>
        private int m_Threads;
        private int m_InUse;
        private int m_Waiting;
        /// <summary>
        /// False while a pool created suspended has not been started. Items still queue, but no
        /// thread is started for them.
        /// </summary>
        private bool m_Started;
        private bool m_Shutdown;

        [ThreadStatic]
        private static WorkItem s_CurrentWorkItem;

        public static CultureInfo DefaultUICulture { get; set; }

        public event WorkItemsGroupIdleHandler OnIdle;

        public SmartThreadPool()
            : this(new STPStartInfo())
        {
        }

        public SmartThreadPool(int idleTimeout, int maxWorkerThreads, int minWorkerThreads)
            : this(new STPStartInfo { IdleTimeout = idleTimeout, MaxWorkerThreads = maxWorkerThreads, MinWorkerThreads = minWorkerThreads })
        {
        }

        public SmartThreadPool(STPStartInfo startInfo)
        {
            m_StartInfo = startInfo;
            for (int i = 0; i < m_Queues.Length; i++)
                m_Queues[i] = new List<WorkItem>();
            m_Started = !startInfo.StartSuspended;
        }

        public string Name { get; set; }

        /// <summary>
        /// True inside a work item whose group has been canceled.
        /// </summary>
        public static bool IsWorkItemCanceled
        {
            get { return s_CurrentWorkItem != null && s_CurrentWorkItem.WasCanceled; }
        }

        bool IWorkItemsGroup.IsWorkItemCanceled
        {
            get { return IsWorkItemCanceled; }
        }

        public int InUseThreads
        {
            get { return m_InUse; }
        }

        public int WaitingCallbacks
        {
            get { return m_Waiting; }
        }

        #region QueueWorkItem

        /// <summary>
        /// Overloads without a callToPostExecute argument take the pool's default from the start
        /// info; all of them end in the WorkItemInfo overload.
        /// </summary>
        public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            return QueueWorkItem(NewInfo(null, m_StartInfo.CallToPostExecute, WorkItemPriority.Normal), callback, null);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, WorkItemPriority workItemPriority)
        {
            return QueueWorkItem(NewInfo(null, m_StartInfo.CallToPostExecute, workItemPriority), callback, null);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            return QueueWorkItem(NewInfo(null, m_StartInfo.CallToPostExecute, WorkItemPriority.Normal), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority workItemPriority)
        {
            return QueueWorkItem(NewInfo(null, m_StartInfo.CallToPostExecute, workItemPriority), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback)
        {
            return QueueWorkItem(NewInfo(postExecuteWorkItemCallback, m_StartInfo.CallToPostExecute, WorkItemPriority.Normal), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, WorkItemPriority workItemPriority)
        {
            return QueueWorkItem(NewInfo(postExecuteWorkItemCallback, m_StartInfo.CallToPostExecute, workItemPriority), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute)
        {
            return QueueWorkItem(NewInfo(postExecuteWorkItemCallback, callToPostExecute, WorkItemPriority.Normal), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute, WorkItemPriority workItemPriority)
        {
            return QueueWorkItem(NewInfo(postExecuteWorkItemCallback, callToPostExecute, workItemPriority), callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback)
        {
            return QueueWorkItem(workItemInfo, callback, null);
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback, object state)
        {
            // Built outside the lock; on a shut-down pool it is discarded by the throw below.
            WorkItem item = new WorkItem(workItemInfo, callback, state);
            lock (m_Lock)
            {
                if (m_Shutdown)
                    throw new InvalidOperationException("The thread pool has been shut down.");
                // The priority is clamped onto the five lists, so an out-of-range value still
                // queues at the nearest end.
                m_Queues[PriorityIndex(workItemInfo.WorkItemPriority)].Add(item);
                m_Waiting++;
                // Reset under the lock, so a worker that finishes at the same moment sees the new
                // item counted and does not set the event.
                m_Idle.Reset();
                if (m_Started)
                    StartThreadIfNeeded();
                // A thread that waits idle takes it (no new thread is started for it).
                Monitor.Pulse(m_Lock);
            }
            return item;
        }

        private WorkItemInfo NewInfo(PostExecuteWorkItemCallback post, CallToPostExecute call, WorkItemPriority priority)
        {
            // A null post-execute callback falls back to the one in the start info.
            return new WorkItemInfo
            {
                PostExecuteWorkItemCallback = post ?? m_StartInfo.PostExecuteWorkItemCallback,
                CallToPostExecute = call,
                WorkItemPriority = priority
            };
        }

        #endregion

        private static int PriorityIndex(WorkItemPriority priority)
        {
            int index = (int)priority;
            // Clamps the enum's integer value to 0 through 4; for example, 7 becomes 4 and -1
            // becomes 0.
            return Math.Max(0, Math.Min(4, index));
        }

        private void StartThreadIfNeeded()
        {
            // Starts a thread only when the cap allows and idle threads, m_Threads minus m_InUse,
            // are fewer than waiting items. A MaxWorkerThreads below 1 still allows one thread.
            // For example, 2 threads with 1 busy and 3 waiting start a third if the cap is above
            // 2.
            if (m_Threads - m_InUse < m_Waiting && m_Threads < Math.Max(1, m_StartInfo.MaxWorkerThreads))
            {
                // Counted before the thread runs, so the next check in the same lock already
                // includes it as idle.
                m_Threads++;
                Thread thread = new Thread(Work);
                // Background threads do not keep the process alive.
                thread.IsBackground = true;
                thread.Name = (Name ?? "SmartThreadPool") + " Thread";
                if (DefaultUICulture != null)
                    thread.CurrentUICulture = DefaultUICulture;
                thread.Start();
            }
        }

        private WorkItem TakeNext()
        {
            // Scans from the highest index down, so an item in a higher list is taken before any
            // item in a lower list.
            for (int i = m_Queues.Length - 1; i >= 0; i--)
            {
                if (m_Queues[i].Count > 0)
                {
                    WorkItem item = m_Queues[i][0];
                    m_Queues[i].RemoveAt(0);
                    m_Waiting--;
                    return item;
                }
            }
            return null;
        }

        private void Work()
        {
            while (true)
            {
                WorkItem item;
                lock (m_Lock)
                {
                    item = TakeNext();
                    while (item == null)
                    {
                        // On shutdown the thread leaves at once; otherwise it waits up to
                        // IdleTimeout for a pulse. After a timeout it ends only if nothing is
                        // queued and more than MinWorkerThreads threads remain; otherwise it keeps
                        // waiting. Shutdown is checked only when no item was found.
                        if (m_Shutdown || !Monitor.Wait(m_Lock, m_StartInfo.IdleTimeout) && m_Waiting == 0 && m_Threads > m_StartInfo.MinWorkerThreads)
                        {
                            m_Threads--;
                            return;
                        }
                        item = TakeNext();
                    }
                    // Counted under the same lock in which the item was taken, so m_Waiting plus
                    // m_InUse never reaches zero while an item sits between queue and run.
                    m_InUse++;
                }

                // Set around Execute so that IsWorkItemCanceled, read inside the callback, refers
                // to this item.
                s_CurrentWorkItem = item;
                item.Execute();
                s_CurrentWorkItem = null;

                bool idle;
                lock (m_Lock)
                {
                    m_InUse--;
                    // Decided under the lock; OnIdle is raised after the lock is released, so
                    // handlers run without holding m_Lock.
                    idle = m_InUse == 0 && m_Waiting == 0;
                    if (idle)
                        m_Idle.Set();
                }
                if (idle && OnIdle != null)
                    OnIdle(this);
            }
        }

        public void Start()
        {
            lock (m_Lock)
            {
                m_Started = true;
                // Each call starts at most one thread. Later calls start none once idle threads
                // cover the waiting items or the cap is reached.
                for (int i = 0; i < m_Waiting; i++)
                    StartThreadIfNeeded();
                // Wakes any waiting threads so they check the queues at once.
                Monitor.PulseAll(m_Lock);
            }
        }

        public void WaitForIdle()
        {
            WaitForIdle(Timeout.Infinite);
        }

        public bool WaitForIdle(TimeSpan timeout)
        {
            return WaitForIdle((int)timeout.TotalMilliseconds);
        }

        public bool WaitForIdle(int millisecondsTimeout)
        {
            // Returns false on timeout. The event stays set while the pool is idle, so a call on
            // an idle pool returns at once.
            return m_Idle.WaitOne(millisecondsTimeout);
        }

        /// <summary>
        /// Cancels the work items that have not started yet.
        /// </summary>
        public void Cancel()
        {
            List<WorkItem> canceled = new List<WorkItem>();
            lock (m_Lock)
            {
                foreach (List<WorkItem> queue in m_Queues)
                {
                    // Items are removed under the lock but canceled after it is released, since
                    // each item's Cancel runs its post-execute callback.
                    canceled.AddRange(queue);
                    queue.Clear();
                }
                m_Waiting = 0;
                // Running items are left alone. If none are running, the pool is idle now;
                // otherwise the last one to finish sets the event.
                if (m_InUse == 0)
                    m_Idle.Set();
            }
            foreach (WorkItem item in canceled)
                item.Cancel();
        }

        /// <summary>
        /// Cancels what has not started and lets the threads end once their work is done.
        /// </summary>
        public void Shutdown()
        {
            // Cancels first so no queued item remains; items already running finish.
            Cancel();
            lock (m_Lock)
            {
                // From here QueueWorkItem throws, and each waiting thread wakes from the pulse and
                // exits. Busy threads exit after their current item, when they find no work.
                m_Shutdown = true;
                Monitor.PulseAll(m_Lock);
            }
        }

        public void Dispose()
        {
            // Disposing is the same as Shutdown and does not wait for running items.
            Shutdown();
        }
    }
}
