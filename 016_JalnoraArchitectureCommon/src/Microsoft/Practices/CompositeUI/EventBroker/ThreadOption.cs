namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// Represents the thread used to fire the event
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>
        /// The same thread that fire the event is where the event handler will be executed
        /// </summary>
        Publisher,
        /// <summary>
        /// The event will be fire in another thread
        /// </summary>
        Background,
		// Names the callers also use (values of their own).
		UserInterface = 1000,
	}
}
