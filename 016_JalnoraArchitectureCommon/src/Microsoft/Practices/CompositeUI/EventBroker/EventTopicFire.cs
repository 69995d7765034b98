/*
 * Immutable pairing of a topic fire delegate with the exception-handling mode to use when it runs.
 */
namespace Microsoft.Practices.CompositeUI.EventBroker
{
    internal class EventTopicFire
    {
        public readonly EventTopicFireDelegate Fire;
        public readonly ExceptionHandling Exceptions;

        public EventTopicFire(EventTopicFireDelegate fire, ExceptionHandling exceptionHandling)
        {
            this.Fire = fire;
            this.Exceptions = exceptionHandling;
        }
    }
}
