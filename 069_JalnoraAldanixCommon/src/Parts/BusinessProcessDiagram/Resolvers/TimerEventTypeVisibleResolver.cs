/*
 * Shows a property only for an intermediate event that is attached and has a Timer trigger, using
 * the event found by the inherited GetEvent.
 */
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Editors;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	public class TimerEventTypeVisibleResolver : FlowEventTriggerResolver, IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFEventTrigger", "ResolversTrigger" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			// The as-cast yields null for any event that is not an IntermediateEvent, which hides
			// the property.
			IntermediateEvent evt = GetEvent(properties) as IntermediateEvent;
			return evt != null && evt.IsAttached && evt.Trigger == FlowEventTrigger.Timer;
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
