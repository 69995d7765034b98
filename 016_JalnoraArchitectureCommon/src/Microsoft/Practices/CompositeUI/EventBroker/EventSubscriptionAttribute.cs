/*
 * Marks a method as a subscriber to a named topic, several times over if it handles several
 * topics. The one-argument constructor picks the Publisher thread option, and DefaultValue on
 * Thread declares that same default to tools that read it; Thread and Exceptions, which starts at
 * Default, remain settable as named arguments.
 */
namespace Microsoft.Practices.CompositeUI.EventBroker
{
    using System;
    using System.ComponentModel;

    [AttributeUsage(AttributeTargets.Method, AllowMultiple=true)]   
    public class EventSubscriptionAttribute : Attribute
    {
        private string topic;
        private ThreadOption threadOption;
        private ExceptionHandling exceptionHandling;

        public EventSubscriptionAttribute(string topic) : this(topic, ThreadOption.Publisher)
        {
        }

        public EventSubscriptionAttribute(string topic, ThreadOption threadOption)
        {
            this.topic = topic;
            this.threadOption = threadOption;
            this.exceptionHandling = ExceptionHandling.Default;
        }

        public string Topic
        {
            get { return topic; }
        }

        [DefaultValue(ThreadOption.Publisher)]
        public ThreadOption Thread
        {
            get { return threadOption; }
            set { threadOption = value; }
        }

        public ExceptionHandling Exceptions
        {
            get { return exceptionHandling; }
            set { exceptionHandling = value; }
        }
    }
}
