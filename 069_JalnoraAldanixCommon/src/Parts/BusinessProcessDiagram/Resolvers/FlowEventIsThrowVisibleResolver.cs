using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// Shows whether the event throws or catches only for an intermediate event in the flow (an
	/// attached event always catches).
	/// </summary>
	public class FlowEventIsThrowVisibleResolver : FlowEventTriggerResolver, IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "ResolversTrigger" };

		public bool IsVisible(IPropertyBag properties)
		{
			FlowEvent evt = GetEvent(properties);
			return evt is IntermediateEvent && !((IntermediateEvent)evt).IsAttached;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
