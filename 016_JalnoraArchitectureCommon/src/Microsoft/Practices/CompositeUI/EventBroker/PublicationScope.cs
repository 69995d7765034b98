namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// This enumeration controls what event handlers may receive the published event.
    /// </summary>
    public enum PublicationScope
    {
        /// <summary>
        /// The event is sent to all event handlers regardless work item.
        /// </summary>
        Global,
        /// <summary>
        /// The event is sent to the current work item.
        /// </summary>
        WorkItem,
        /// <summary>
        /// The event is sent to the current work item and all its children.
        /// </summary>
        Descendants
    }    
}
