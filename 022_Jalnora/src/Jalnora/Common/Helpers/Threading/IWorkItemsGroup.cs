/*
 * Declares the callback delegates and the contract for a group of queued work items. A caller
 * queues a WorkItemCallback with optional state, priority and post-execute callback, and gets back
 * an IWorkItemResult through which the result can be read or the item canceled. The post-execute
 * callback receives that same result object, and CallToPostExecute picks whether it runs for
 * canceled items, uncanceled ones, both or neither. A group can be waited on until idle, observed
 * through OnIdle, and canceled or started as a whole.
 */
using System;
using System.Runtime.CompilerServices;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// The object returned here is what IWorkItemResult.GetResult hands back to the caller.
    /// </summary>
    public delegate object WorkItemCallback(object state);
    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);

    public delegate void WorkItemsGroupIdleHandler(IWorkItemsGroup workItemsGroup);

    /// <summary>
    /// A set of work items queued together, which can be waited for and canceled as one.
    /// </summary>
    public interface IWorkItemsGroup
    {
        string Name { get; set; }
        IWorkItemResult QueueWorkItem(WorkItemCallback callback);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, WorkItemPriority workItemPriority);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority workItemPriority);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, WorkItemPriority workItemPriority);
        /// <summary>
        /// The CallToPostExecute value is tested by bits, so Always covers the canceled and the
        /// uncanceled case alike.
        /// </summary>
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute);
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute, WorkItemPriority workItemPriority);
        IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback);
        IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback, object state);
        void WaitForIdle();
        /// <summary>
        /// The timed waits return a bool, which the unbounded WaitForIdle does not, so a caller can
        /// tell how the wait ended.
        /// </summary>
        bool WaitForIdle(TimeSpan timeout);
        bool WaitForIdle(int millisecondsTimeout);
        int InUseThreads { get; }
        int WaitingCallbacks { get; }
        /// <summary>
        /// Subscribers get the group itself, which lets one handler serve several groups.
        /// </summary>
        event WorkItemsGroupIdleHandler OnIdle;
        void Cancel();
        void Start();
        bool IsWorkItemCanceled { get; }
    }
}
