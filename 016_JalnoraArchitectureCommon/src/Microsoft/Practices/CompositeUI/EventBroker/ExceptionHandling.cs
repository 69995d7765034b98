namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// Represents the exceptions handling
    /// </summary>
    public enum ExceptionHandling
    {
        /// <summary>
        /// Default behavior
        /// </summary>
        Default,
        /// <summary>
        /// Ignore exceptions
        /// </summary>
        Ignore,
        /// <summary>
        /// Notify exceptions
        /// </summary>
        Notify,
        /// <summary>
        /// Abort if there is an exception
        /// </summary>
        Abort
    }
}
