using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// Shows whether the event interrupts its activity only for an intermediate event attached to
	/// the border of an activity.
	/// </summary>
	public class FlowEventInterruptsVisibleResolver : FlowEventTriggerResolver, IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFEventTrigger", "ResolversTrigger" };

		public bool IsVisible(IPropertyBag properties)
		{
			FlowEvent evt = GetEvent(properties);
			return evt is IntermediateEvent && ((IntermediateEvent)evt).IsAttached;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
