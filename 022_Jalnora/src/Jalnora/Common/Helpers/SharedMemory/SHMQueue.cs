using System;
using System.Collections;
using System.Threading;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// A queue of serializable messages kept in a shared memory segment, so one process enqueues
    /// and another dequeues (the segment's lock keeps them apart, its named mutex the threads of one
    /// process; a taker looks for messages every few milliseconds). The queue inspector can freeze
    /// either end by holding its mutex.
    /// </summary>
    public class SHMQueue : IDisposable
    {
        private const int DefaultSize = 1024 * 1024;
        private const int PollInterval = 10;
        private readonly string m_Name;
        private readonly Segment m_Segment;
        private readonly IdentitylessMutex m_Access;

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
            Take();
            try
            {
                Queue queue = ReadQueue();
                queue.Enqueue(message);
                m_Segment.SetData(queue);
            }
            finally
            {
                Give();
            }
        }

        /// <summary>
        /// Takes the oldest message, waiting up to the timeout for one to come; returns false when
        /// none came.
        /// </summary>
        public bool TryDequeue(int millisecondsTimeout, out object message)
        {
            message = null;
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                WaitInspector(".InspectorDequeue");
                Take();
                try
                {
                    Queue queue = ReadQueue();
                    if (queue.Count > 0)
                    {
                        message = queue.Dequeue();
                        m_Segment.SetData(queue);
                        return true;
                    }
                }
                finally
                {
                    Give();
                }
                if (millisecondsTimeout != Timeout.Infinite && watch.ElapsedMilliseconds >= millisecondsTimeout)
                    return false;
                Thread.Sleep(PollInterval);
            }
        }

        public void Clear()
        {
            Take();
            try
            {
                m_Segment.SetData(new Queue());
            }
            finally
            {
                Give();
            }
        }

        /// <summary>
        /// A copy of the messages waiting, read under the queue's lock.
        /// </summary>
        public Queue InternalGetQueue()
        {
            Take();
            try
            {
                return ReadQueue();
            }
            finally
            {
                Give();
            }
        }

        /// <summary>
        /// The queue's lock: its named mutex among this process's threads, the segment's lock among processes.
        /// </summary>
        private void Take()
        {
            m_Access.WaitOne();
            m_Segment.Lock();
        }

        private void Give()
        {
            m_Segment.Unlock();
            m_Access.ReleaseMutex();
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
        }
    }
}
