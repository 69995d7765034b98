/*
 * Returns true only when the event found by GetEvent has the Compensate trigger. A missing event
 * hides the property. PWFEventTrigger and ResolversTrigger are listed as the properties this
 * result depends on.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// Shows the activity to compensate only when the event trigger is Compensate.
	/// </summary>
	public class FlowEventActivityToCompensateVisibleResolver : FlowEventTriggerResolver, IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFEventTrigger", "ResolversTrigger" };

		public bool IsVisible(IPropertyBag properties)
		{
			FlowEvent evt = GetEvent(properties);
			return evt != null && evt.Trigger == FlowEventTrigger.Compensate;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
