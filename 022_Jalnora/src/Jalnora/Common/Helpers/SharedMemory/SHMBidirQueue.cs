using System;
using System.Diagnostics;
using System.Threading;

namespace Jalnora.Common.Helpers.SharedMemory
{
    /// <summary>
    /// Two shared memory queues between two sides: what one side sends the other receives.
    /// Receiving gives up when the other side (a process or a thread) is gone.
    /// </summary>
    public class SHMBidirQueue : IDisposable
    {
        private const int PollInterval = 250;
        private readonly SHMQueue m_SendQueue;
        private readonly SHMQueue m_RecvQueue;
        private Process m_WaitingProcess;
        private Thread m_WaitingThread;

        protected SHMBidirQueue(string sendName, string recvName, Process waitingProcess, Thread waitingThread)
        {
            m_SendQueue = new SHMQueue(sendName);
            m_RecvQueue = new SHMQueue(recvName);
            m_WaitingProcess = waitingProcess;
            m_WaitingThread = waitingThread;
        }

        public SHMQueue SendQueue
        {
            get { return m_SendQueue; }
        }

        public SHMQueue RecvQueue
        {
            get { return m_RecvQueue; }
        }

        public void SetWaitingProcess(Process process)
        {
            m_WaitingProcess = process;
        }

        public void Send(object message)
        {
            m_SendQueue.Enqueue(message);
        }

        public object Receive()
        {
            return Receive(Timeout.Infinite);
        }

        /// <summary>
        /// The next message, waiting up to the timeout; null when the timeout passed.
        /// </summary>
        public object Receive(int millisecondsTimeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                int wait = PollInterval;
                if (millisecondsTimeout != Timeout.Infinite)
                    wait = (int)Math.Max(0, Math.Min(PollInterval, millisecondsTimeout - watch.ElapsedMilliseconds));

                object message;
                if (m_RecvQueue.TryDequeue(wait, out message))
                    return message;
                if (!OtherSideAlive())
                    throw new ProcessExitedException("The other side of the queue has ended.");
                if (millisecondsTimeout != Timeout.Infinite && watch.ElapsedMilliseconds >= millisecondsTimeout)
                    return null;
            }
        }

        public object ReceiveNonBlocking()
        {
            object message;
            m_RecvQueue.TryDequeue(0, out message);
            return message;
        }

        private bool OtherSideAlive()
        {
            if (m_WaitingProcess != null)
            {
                m_WaitingProcess.Refresh();
                if (m_WaitingProcess.HasExited)
                    return false;
            }
            if (m_WaitingThread != null && !m_WaitingThread.IsAlive)
                return false;
            return true;
        }

        public void Dispose()
        {
            m_SendQueue.Dispose();
            m_RecvQueue.Dispose();
        }
    }

    /// <summary>
    /// The side that starts the exchange: it sends on "name.ToClient" and receives on
    /// "name.ToServer".
    /// </summary>
    public class SHMBidirServer : SHMBidirQueue
    {
        public SHMBidirServer(string name, Process waitingProcess, Thread waitingThread)
            : base(name + ".ToClient", name + ".ToServer", waitingProcess, waitingThread)
        {
        }
    }

    /// <summary>
    /// The other side of an SHMBidirServer of the same name.
    /// </summary>
    public class SHMBidirClient : SHMBidirQueue
    {
        public SHMBidirClient(string name, Process waitingProcess, Thread waitingThread)
            : base(name + ".ToServer", name + ".ToClient", waitingProcess, waitingThread)
        {
        }
    }
}
