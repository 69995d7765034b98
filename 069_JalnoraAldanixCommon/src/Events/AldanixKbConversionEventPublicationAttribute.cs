/*
 * Publishes events on a given topic with WorkItem scope. Without an access modifier, the class is
 * internal to this assembly.
 */
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Aldanix.Common.Events
{
    class AldanixKbConversionEventPublicationAttribute : EventPublicationAttribute
    {
        public AldanixKbConversionEventPublicationAttribute(string topic) :
            base(topic, PublicationScope.WorkItem)
        {
        }
    }
}
