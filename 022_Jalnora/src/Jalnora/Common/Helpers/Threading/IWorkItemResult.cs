using System;
using System.Threading;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// Handle for a queued work item: check its state, wait for its result, or cancel it before it
    /// starts. GetResult overloads without an out Exception rethrow the callback's exception.
    /// Overloads with one return null and hand the exception back through e instead. Prefer those
    /// where an exception must not escape the waiting thread.
    /// </summary>
    public interface IWorkItemResult
    {
        /// <summary>
        /// Get the result of the WorkItemCallback.
        /// </summary>
        /// <remarks>
        /// If the WorkItemCallback throw en exception that exception rethrown again.
        /// Calling this method from an InUiThreadIfPossible can cause a deadlock.
        /// </remarks>
        object GetResult();

        /// <summary>
        /// Get the result of the WorkItemCallback
        /// </summary>
        /// <param name="millisecondsTimeout">Time out in milliseconds</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <returns>The operation's result</returns>
        /// <remarks>
        /// If the WorkItemCallback throws an exception that exception rethrown again.
        /// Calling this method from an InUiThreadIfPossible can cause a deadlock.
        /// </remarks>
        object GetResult(int millisecondsTimeout, bool exitContext);

        /// <summary>
        /// Get the result of the WorkItemCallback
        /// </summary>
        /// <param name="timeout">How long to wait for the result</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <returns>The operation's result</returns>
        /// <remarks>
        /// If the WorkItemCallback throws an exception that exception rethrown again.
        /// Calling this method from an InUiThreadIfPossible can cause a deadlock.
        /// </remarks>
        object GetResult(TimeSpan timeout, bool exitContext);

        /// <summary>
        /// Get the value of the completed work item.
        /// </summary>
        /// <param name="millisecondsTimeout">Time out in milliseconds</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="cancelWaitHandle">A cancel wait handle to interrupt the blocking if it is signaled</param>
        /// <returns>
        /// The result of the work item
        /// </returns>
        object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle);

        /// <summary>
        /// Get the value of the completed work item.
        /// </summary>
        /// <param name="timeout">How long to wait for the result</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="cancelWaitHandle">A cancel wait handle to interrupt the blocking if it is signaled</param>
        /// <returns>
        /// The result of the work item
        /// </returns>
        object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle);

        /// <summary>
        /// Get the result of the WorkItemCallback and the exception that was thrown, if any.
        /// </summary>
        /// <param name="e">The exception thrown by the WorkItemCallback or null if no exception was thrown</param>
        /// <returns>
        /// The WorkItemCallback return value or null if the WorkItemCallback throw an exception
        /// </returns>
        object GetResult(out Exception e);

        /// <summary>
        /// Get the result of the WorkItemCallback and the exception that was thrown, if any.
        /// </summary>
        /// <param name="millisecondsTimeout">Time out in milliseconds</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="e">The exception thrown by the WorkItemCallback or null if no exception was thrown</param>
        /// <returns>The WorkItemCallback return value or null if the WorkItemCallback throw an exception</returns>
        /// <remarks>The e parameter gets null if no exception was thrown or the operation has been canceled.</remarks>
        object GetResult(int millisecondsTimeout, bool exitContext, out Exception e);

        /// <summary>
        /// Get the result of the WorkItemCallback and the exception that was thrown, if any.
        /// </summary>
        /// <param name="timeout">How long to wait for the result</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="e">The exception thrown by the WorkItemCallback or null if no exception was thrown</param>
        /// <returns>The WorkItemCallback return value or null if the WorkItemCallback throw an exception</returns>
        /// <remarks>The e parameter gets null if no exception was thrown or the operation has been canceled.</remarks>
        object GetResult(TimeSpan timeout, bool exitContext, out Exception e);

        /// <summary>
        /// Get the result of the WorkItemCallback and the exception that was thrown, if any.
        /// </summary>
        /// <param name="cancelWaitHandle">A cancel wait handle to interrupt the blocking if it is signaled</param>
        /// <param name="millisecondsTimeout">Time out in milliseconds</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="e">The exception thrown by the WorkItemCallback or null if no exception was thrown</param>
        /// <returns>The WorkItemCallback return value or null if the WorkItemCallback throw an exception</returns>
        /// <remarks>The e parameter gets null if no exception was thrown or the operation has been canceled.</remarks>
        object GetResult(
            int millisecondsTimeout,
            bool exitContext,
            WaitHandle cancelWaitHandle,
            out Exception e);

        /// <summary>
        /// Get the result of the WorkItemCallback and the exception that was thrown, if any.
        /// </summary>
        /// <param name="cancelWaitHandle">A cancel wait handle to interrupt the blocking if it is signaled</param>
        /// <param name="timeout">How long to wait for the result</param>
        /// <param name="exitContext">Whether to exit synchornization domain for the context bound object</param>
        /// <param name="e">The exception thrown by the WorkItemCallback or null if no exception was thrown</param>
        /// <returns>The WorkItemCallback return value or null if the WorkItemCallback throw an exception</returns>
        /// <remarks>The e parameter gets null if no exception was thrown or the operation has been canceled.</remarks>
        object GetResult(
            TimeSpan timeout,
            bool exitContext,
            WaitHandle cancelWaitHandle,
            out Exception e);

        /// <summary>
        /// Lets a caller check for completion without blocking in one of the GetResult overloads.
        /// </summary>
        bool IsCompleted { get; }
        /// <summary>
        /// Set when Cancel took effect; Cancel returns false once execution has started, so a
        /// running item stays uncanceled.
        /// </summary>
        bool IsCanceled { get; }
        /// <summary>
        /// The state object given when the work item was queued; WorkItemCallback receives an
        /// object state of the same type.
        /// </summary>
        object State { get; }

        /// <summary>
        /// Cancel the work item execution if not started yet.
        /// </summary>
        /// <returns>Returns true on success or false if the work item execution already started.</returns>
        bool Cancel();

        /// <summary>
        /// Priority of this work item; its values equal the ThreadPriority levels, so they order
        /// from Lowest to Highest.
        /// </summary>
        WorkItemPriority WorkItemPriority { get; }
        /// <summary>
        /// Property counterpart to GetResult; it is typed object, so callers cast the callback's
        /// return value.
        /// </summary>
        object Result { get; }
        /// <summary>
        /// Typed as object rather than Exception, so callers must cast it before reading exception
        /// details.
        /// </summary>
        object Exception { get; }
    }
}
