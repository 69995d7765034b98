using System;
using System.Collections;
using System.Threading;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// A queue of serializable messages kept in a shared memory segment, so one process enqueues
    /// and another dequeues. The queue inspector can freeze either end by holding its mutex.
    /// </summary>
    public class SHMQueue : IDisposable
    {
        private const int DefaultSize = 1024 * 1024;
        private readonly string m_Name;
        private readonly Segment m_Segment;
        private readonly IdentitylessMutex m_Access;
        private readonly Semaphore m_Items;

        public SHMQueue(string name)
            : this(name, DefaultSize)
        {
        }

        public SHMQueue(string name, int size)
        {
            m_Name = name;
            m_Access = new IdentitylessMutex(false, name + ".Access");
            m_Access.WaitOne();
            try
            {
                m_Segment = new Segment(name, SharedMemoryCreationFlag.AttachOrCreate, size);
                if (m_Segment.ActualCreationFlag == SharedMemoryCreationFlag.Create)
                    m_Segment.SetData(new Queue());
            }
            finally
            {
                m_Access.ReleaseMutex();
            }
            m_Items = new Semaphore(0, int.MaxValue, name + ".Items");
        }

        /// <summary>
        /// Held by the inspector to stop new messages from going in.
        /// </summary>
        public IdentitylessMutex InspectorAccessEnqueue
        {
            get
            {
                IdentitylessMutex mutex = new IdentitylessMutex(false, m_Name + ".InspectorEnqueue");
                mutex.WaitOne();
                return mutex;
            }
        }

        /// <summary>
        /// Held by the inspector to stop messages from being taken out.
        /// </summary>
        public IdentitylessMutex InspectorAccessDequeue
        {
            get
            {
                IdentitylessMutex mutex = new IdentitylessMutex(false, m_Name + ".InspectorDequeue");
                mutex.WaitOne();
                return mutex;
            }
        }

        public int Count
        {
            get { return InternalGetQueue().Count; }
        }

        public void Enqueue(object message)
        {
            WaitInspector(".InspectorEnqueue");
            m_Access.WaitOne();
            try
            {
                Queue queue = ReadQueue();
                queue.Enqueue(message);
                m_Segment.SetData(queue);
            }
            finally
            {
                m_Access.ReleaseMutex();
            }
            m_Items.Release();
        }

        /// <summary>
        /// Takes the oldest message, waiting up to the timeout for one to come; returns false when
        /// none came.
        /// </summary>
        public bool TryDequeue(int millisecondsTimeout, out object message)
        {
            message = null;
            if (!m_Items.WaitOne(millisecondsTimeout))
                return false;
            WaitInspector(".InspectorDequeue");
            m_Access.WaitOne();
            try
            {
                Queue queue = ReadQueue();
                if (queue.Count == 0)
                    return false;
                message = queue.Dequeue();
                m_Segment.SetData(queue);
                return true;
            }
            finally
            {
                m_Access.ReleaseMutex();
            }
        }

        public void Clear()
        {
            m_Access.WaitOne();
            try
            {
                m_Segment.SetData(new Queue());
                while (m_Items.WaitOne(0))
                {
                }
            }
            finally
            {
                m_Access.ReleaseMutex();
            }
        }

        /// <summary>
        /// A copy of the messages waiting, read under the queue's lock.
        /// </summary>
        public Queue InternalGetQueue()
        {
            m_Access.WaitOne();
            try
            {
                return ReadQueue();
            }
            finally
            {
                m_Access.ReleaseMutex();
            }
        }

        /// <summary>
        /// A copy of the messages waiting, read without the lock, for a frozen queue.
        /// </summary>
        public Queue InternalGetQueueEx()
        {
            return ReadQueue();
        }

        private Queue ReadQueue()
        {
            return (m_Segment.GetData() as Queue) ?? new Queue();
        }

        private void WaitInspector(string suffix)
        {
            using (IdentitylessMutex inspector = new IdentitylessMutex(false, m_Name + suffix))
            {
                inspector.WaitOne();
                inspector.ReleaseMutex();
            }
        }

        public void Dispose()
        {
            m_Segment.Dispose();
            m_Access.Dispose();
            m_Items.Close();
        }
    }
}
