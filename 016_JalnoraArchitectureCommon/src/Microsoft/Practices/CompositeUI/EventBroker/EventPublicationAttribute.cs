/*
 * Marks an event as a publisher of a named topic and may be applied several times to one event for
 * several topics. Topic and scope are fixed at construction, and the one-argument form defaults to
 * Global scope; Exceptions starts at Default and can be changed through a named argument.
 */
namespace Microsoft.Practices.CompositeUI.EventBroker
{
    using System;

    [AttributeUsage(AttributeTargets.Event, AllowMultiple=true)]   
    public class EventPublicationAttribute : Attribute
    {
        private string topic;
        private PublicationScope scope;
        private ExceptionHandling exceptionHandling;

        public EventPublicationAttribute(string topic) : this(topic, PublicationScope.Global)
        {
        }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            this.topic = topic;
            this.scope = scope;
            this.exceptionHandling = ExceptionHandling.Default;
        }

        public string Topic
        {
            get { return this.topic; }
        }

        public PublicationScope Scope
        {
            get { return this.scope; }
        }

        public ExceptionHandling Exceptions
        {
            get { return this.exceptionHandling; }
            set { this.exceptionHandling = value; }
        }
    }
}
