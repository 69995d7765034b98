/*
 * Wraps one SmartThreadPool and exposes it as an IWorkItemsGroup, forwarding the queue, wait,
 * cancel, start and status calls to that inner pool. Every constructor path ends in the options
 * constructor, which forces post-execute handling to Always before the pool is built. The static
 * RunAsync helpers create a throwaway pool, queue one item and start it. Members taking a
 * knowledge base are obsolete and pass through to the overloads without it.
 */
using System;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Architecture.Common.Threading
{
    public class KBThreadPool : IWorkItemsGroup
    {
        /// <summary>
        /// The single inner pool the instance members delegate to; it is created in the constructor
        /// and, being readonly, never replaced.
        /// </summary>
        private readonly SmartThreadPool m_SmartThreadPool;       
      
        public KBThreadPool(): this(new STPStartInfo())
        {
        }

        /// <summary>
        /// The kb argument is not passed on; the pool is built from default options exactly as by
        /// the parameterless constructor.
        /// </summary>
        [Obsolete]
        public KBThreadPool(Objects.KnowledgeBase kb)
            : this(new STPStartInfo())
        {
        }

        [Obsolete]
        public KBThreadPool(Objects.KnowledgeBase kb, STPStartInfo options) : this(options)
        {
        }

        /// <summary>
        /// Writes to the caller's options object before handing it over, so the caller sees
        /// CallToPostExecute set to Always afterwards; a null options throws NullReferenceException
        /// on that assignment.
        /// </summary>
        public KBThreadPool(STPStartInfo options) 
        {
            options.CallToPostExecute = CallToPostExecute.Always;
            m_SmartThreadPool = new SmartThreadPool(options);
        }
        
        /// <summary>
        /// Write-only, and the setter discards the value, so assigning a knowledge base has no
        /// effect.
        /// </summary>
        public Objects.KnowledgeBase KB
        {
            set { }
        }

        public static void RunAsync(WorkItemCallback task)
        {
            RunAsync(task, null);
        }

        /// <summary>
        /// Goes through the obsolete three-argument overload, which drops kb and queues task with a
        /// null state.
        /// </summary>
        [Obsolete]
        public static void RunAsync(Architecture.Common.Objects.KnowledgeBase kb, WorkItemCallback task)
        {
            RunAsync(kb, task, null);
        }

        /// <summary>
        /// Creates a new pool per call, queues the task with parameters as its state, then starts
        /// it. Neither the pool nor the IWorkItemResult is returned, so the caller cannot wait on,
        /// cancel or read the work.
        /// </summary>
        public static void RunAsync(WorkItemCallback task, object parameters)
        {
            KBThreadPool pool = new KBThreadPool();
            pool.QueueWorkItem(task, parameters);
            pool.Start();
        }

        [Obsolete]
        public static void RunAsync(Architecture.Common.Objects.KnowledgeBase kb, WorkItemCallback task, object parameters)
        {
            RunAsync(task, parameters);
        }

        #region IWorkItemsGroup Members

        public string Name
        {
            get
            {
                return m_SmartThreadPool.Name;
            }
            set
            {
                m_SmartThreadPool.Name = value;
            }
        }

        /// <summary>
        /// Each QueueWorkItem overload passes its arguments unchanged to the matching inner-pool
        /// overload and returns its result.
        /// </summary>
        public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            return m_SmartThreadPool.QueueWorkItem(callback);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, WorkItemPriority workItemPriority)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, workItemPriority);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority workItemPriority)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state, workItemPriority);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state, postExecuteWorkItemCallback);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, WorkItemPriority workItemPriority)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state, postExecuteWorkItemCallback, workItemPriority);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state, postExecuteWorkItemCallback, callToPostExecute);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute, WorkItemPriority workItemPriority)
        {
            return m_SmartThreadPool.QueueWorkItem(callback, state, postExecuteWorkItemCallback, callToPostExecute, workItemPriority);
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback)
        {
            return m_SmartThreadPool.QueueWorkItem(workItemInfo, callback);
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback, object state)
        {
            return m_SmartThreadPool.QueueWorkItem(workItemInfo, callback, state);
        }

        public void WaitForIdle()
        {
            m_SmartThreadPool.WaitForIdle();
        }

        public bool WaitForIdle(TimeSpan timeout)
        {
            return m_SmartThreadPool.WaitForIdle(timeout);
        }

        public bool WaitForIdle(int millisecondsTimeout)
        {
            return m_SmartThreadPool.WaitForIdle(millisecondsTimeout);
        }

        public int InUseThreads
        {
            get { return m_SmartThreadPool.InUseThreads; }
        }

        public int WaitingCallbacks
        {
            get { return m_SmartThreadPool.WaitingCallbacks; }
        }

        /// <summary>
        /// Handlers are attached to and removed from the inner pool's event directly; this class
        /// keeps no handler list.
        /// </summary>
        public event WorkItemsGroupIdleHandler OnIdle
        {
            add { m_SmartThreadPool.OnIdle += value; }
            remove { m_SmartThreadPool.OnIdle -= value; }
        }

        public void Cancel()
        {
            m_SmartThreadPool.Cancel();
        }

        public void Start()
        {
            m_SmartThreadPool.Start();
        }

        /// <summary>
        /// Reads a static SmartThreadPool member, not m_SmartThreadPool, so the answer does not
        /// depend on which instance is asked.
        /// </summary>
        public bool IsWorkItemCanceled
        {
            get { return SmartThreadPool.IsWorkItemCanceled; }
        }
        #endregion

    }
}
