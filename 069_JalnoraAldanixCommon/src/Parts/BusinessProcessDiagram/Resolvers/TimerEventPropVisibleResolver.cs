/*
 * Shows a property only for an event whose trigger is Timer, using the event found by the
 * inherited GetEvent. The event-trigger properties are its dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Editors;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	public class TimerEventPropVisibleResolver : FlowEventTriggerResolver, IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFEventTrigger", "ResolversTrigger" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			FlowEvent evt = GetEvent(properties);
			// When no event is resolved, the property is hidden rather than failing.
			return evt != null && evt.Trigger == FlowEventTrigger.Timer;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}
}
