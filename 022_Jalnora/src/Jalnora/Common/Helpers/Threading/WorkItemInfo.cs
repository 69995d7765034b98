namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// How one work item is run: its priority and whether and when its post-execute callback runs.
    /// </summary>
    public class WorkItemInfo
    {
        public WorkItemInfo()
        {
            CallToPostExecute = CallToPostExecute.Always;
            WorkItemPriority = WorkItemPriority.Normal;
        }

        public CallToPostExecute CallToPostExecute { get; set; }
        public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get; set; }
        public WorkItemPriority WorkItemPriority { get; set; }
    }
}
