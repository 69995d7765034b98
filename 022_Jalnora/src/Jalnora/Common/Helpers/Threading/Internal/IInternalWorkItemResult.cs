/*
 * Internal hooks for observing when a work item starts and completes.
 */
namespace Jalnora.Common.Helpers.Threading.Internal
{
    internal interface IInternalWorkItemResult
    {
        event WorkItemStateCallback OnWorkItemStarted;
        event WorkItemStateCallback OnWorkItemCompleted;
    }
}
