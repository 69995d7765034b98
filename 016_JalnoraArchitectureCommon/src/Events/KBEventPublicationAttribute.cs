/*
 * Event publication attribute that takes only a topic and always uses work-item publication scope.
 */
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Architecture.Common.Events
{
	public class KBEventPublicationAttribute : EventPublicationAttribute
	{
		public KBEventPublicationAttribute (string topic) : base (topic, PublicationScope.WorkItem)
		{
		}
	}
}
