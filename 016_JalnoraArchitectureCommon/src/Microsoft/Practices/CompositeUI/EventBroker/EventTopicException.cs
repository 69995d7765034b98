/*
 * Exception that carries an event topic together with the collection of exceptions gathered for
 * it; only the two-argument constructor sets Topic and Exceptions.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    [Serializable]
    internal class EventTopicException : Exception
    {
        private ReadOnlyCollection<Exception> exceptions;
        private EventTopic topic;

        public EventTopicException()
            : base()
        { }

        public EventTopicException(string message)
            : base(message)
        { }

        public EventTopicException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Restores only what Exception itself serialized, so Topic and Exceptions are null on a
        /// deserialized copy.
        /// </summary>
        protected EventTopicException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// The format string has no placeholder, so the message is always that fixed text and
        /// topic.Name is evaluated but not shown; a null topic throws NullReferenceException here.
        /// </summary>
        public EventTopicException(EventTopic topic, ReadOnlyCollection<Exception> exceptions)
            : base(string.Format(CultureInfo.CurrentCulture, "Event Fire Exception", topic.Name))
        {
            this.topic = topic;
            this.exceptions = exceptions;
        }

        public ReadOnlyCollection<Exception> Exceptions
        {
            get { return exceptions; }
        }

        public EventTopic Topic
        {
            get { return topic; }
        }
    }
}
