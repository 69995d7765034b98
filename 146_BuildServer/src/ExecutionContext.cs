/*
 * Keeps one ExecutionData per managed thread id in a shared dictionary guarded by a lock. Reading
 * creates a blank entry on first use, and the setter lets another thread adopt an existing
 * instance, so both threads see the same ServerId and SessionId.
 */
using System.Collections.Generic;
using System.Threading;

namespace BuildServer
{
    class ExecutionContext
    {
        static Dictionary<int, ExecutionData> m_context = new Dictionary<int, ExecutionData>();
        internal static ExecutionData Data
        {
            get
            {
                lock (m_context)
                {
                    int thisThread = Thread.CurrentThread.ManagedThreadId;
                    if (!m_context.ContainsKey(thisThread))
                    {
                        m_context[thisThread] = new ExecutionData();
                    }
                    return m_context[thisThread];
                }
            }
            set
            {
                lock (m_context)
                {
                    m_context[Thread.CurrentThread.ManagedThreadId] = value;
                }
            }
        }
    }
}
