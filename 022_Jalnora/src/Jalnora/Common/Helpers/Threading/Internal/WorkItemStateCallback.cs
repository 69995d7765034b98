/*
 * Handler for internal work item state events; it receives the WorkItem itself.
 */
namespace Jalnora.Common.Helpers.Threading.Internal
{
    internal delegate void WorkItemStateCallback(WorkItem workItem);
}
