using System.Runtime.CompilerServices;

namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// The return value is what GetResult and Result hand back for the work item.
    /// </summary>
    public delegate object WorkItemCallback(object state);
    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);

    public delegate void WorkItemsGroupIdleHandler(IWorkItemsGroup workItemsGroup);
}
