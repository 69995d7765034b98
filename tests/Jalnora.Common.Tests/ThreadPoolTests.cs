/*
 * Uses SmartThreadPool: queued work items return their results, and an exception thrown by an item
 * comes back with its result. An item queued after the pool has gone idle still runs.
 */
using System;
using Jalnora.Common.Helpers.Threading;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class ThreadPoolTests
    {
        [Fact]
        public void WorkItemsRunAndFailuresComeBackWithTheResult()
        {
            // The pool is disposed at the end of the block.
            using (SmartThreadPool pool = new SmartThreadPool(1000, 2, 0))
            {
                // The state 21 is passed to the item, which returns 42.
                IWorkItemResult doubled = pool.QueueWorkItem(state => (int)state * 2, 21);
                // The exception stays with the item's result instead of reaching the caller.
                IWorkItemResult failed = pool.QueueWorkItem(state => { throw new InvalidOperationException("boom"); });
                // Waits for both items, so the results below are already there.
                pool.WaitForIdle();

                Assert.Equal(42, doubled.Result);
                Exception error;
                // A failed item has no result, and GetResult gives the exception through its out
                // parameter.
                Assert.Null(failed.GetResult(out error));
                Assert.IsType<InvalidOperationException>(error);
            }
        }

        /// <summary>The package manager's load queues its packages one by one: one queued while the thread waits idle runs.</summary>
        [Fact]
        public void AnItemQueuedWhileItsThreadWaitsIdleRuns()
        {
            using (SmartThreadPool pool = new SmartThreadPool())
            {
                pool.QueueWorkItem(state => null);
                // The pool is idle before the second item is queued.
                pool.WaitForIdle();
                IWorkItemResult second = pool.QueueWorkItem(state => 2);

                // Waits at most 10 seconds; true means the item queued after idle ran.
                Assert.True(pool.WaitForIdle(10000));
                Assert.Equal(2, second.Result);
            }
        }
    }
}
