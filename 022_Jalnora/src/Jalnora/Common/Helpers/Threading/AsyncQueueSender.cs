/*
 * Decouples callers from SHMBidirQueue sends using a 128-slot ring buffer drained by one
 * background thread. Send claims a free slot through availSemaphore and signals workSemaphore; the
 * thread waits on workSemaphore, sends that slot, clears it and frees it again.
 */
using System;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.SharedMemory;
using System.Threading;

namespace Jalnora.Common.Helpers.Threading
{
    public class AsyncQueueSender
    {
        /// <summary>
        /// Slots from currentRead up to currentWrite, wrapping modulo 128, hold messages not yet
        /// sent; slot 127 is followed by slot 0.
        /// </summary>
        public object[] asyncQueue = new object[ASYNC_QUEUE_SIZE];
        public int currentRead;
        public int currentWrite;

        public const int ASYNC_QUEUE_SIZE = 128;
        private Semaphore availSemaphore;
        private Semaphore workSemaphore;
        private Thread queueThread;

        SHMBidirQueue queue;

        public AsyncQueueSender(string name, SHMBidirQueue queue)
        {
            this.queue = queue;
            queueThread = new Thread(new ThreadStart(QueueThreadWatcher));
            queueThread.Name = name + "Thread";
            // All 128 slots start free, and no work is pending.
            availSemaphore = new Semaphore(ASYNC_QUEUE_SIZE, ASYNC_QUEUE_SIZE);
            workSemaphore = new Semaphore(0, ASYNC_QUEUE_SIZE);
            queueThread.IsBackground = true;
            queueThread.Start();
        }

        public void QueueThreadWatcher()
        {
            try
            {
                while (true)
                {
                    workSemaphore.WaitOne();
                    try
                    {
                        // A failed send is logged and the slot is still cleared and freed, so one
                        // bad message does not stall the queue.
                        queue.Send(asyncQueue[currentRead]);
                    }
                    catch (Exception ex)
                    {
                        ExceptionManager.LogException(ex, MessageLevel.Error);
                    }
                    asyncQueue[currentRead++] = null;
                    currentRead %= ASYNC_QUEUE_SIZE;
                    availSemaphore.Release();
                }
            }
            catch (Exception ex)
            {

                // An exception outside a single send ends the thread, so from then on Send blocks
                // once 128 messages are pending.
                ExceptionManager.LogException(ex, MessageLevel.Error);
            }
        }

        public void Send(object obj)
        {
            // Blocks while all 128 slots hold unsent messages.
            availSemaphore.WaitOne();
            asyncQueue[currentWrite++] = obj;
            currentWrite %= ASYNC_QUEUE_SIZE;
            workSemaphore.Release();
        }
    }
}
