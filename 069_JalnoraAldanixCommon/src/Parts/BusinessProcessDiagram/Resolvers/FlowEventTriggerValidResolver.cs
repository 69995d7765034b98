using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// The triggers each kind of event can have: a start event starts on nothing, a message, a
	/// timer, a condition or a signal; an end event takes no timer, condition or link; an
	/// intermediate event takes any trigger but termination.
	/// </summary>
	public class FlowEventTriggerValidResolver : FlowEventTriggerResolver, IValidResolver
	{
		private readonly string[] m_Dependencies = { "ResolversTrigger" };

		public bool IsValid(IPropertyBag properties, object value)
		{
			if (!(value is FlowEventTrigger))
				return false;

			FlowEventTrigger trigger = (FlowEventTrigger)value;
			FlowEvent evt = GetEvent(properties);
			if (evt is StartEvent)
				return trigger == FlowEventTrigger.None || trigger == FlowEventTrigger.Message || trigger == FlowEventTrigger.Timer
					|| trigger == FlowEventTrigger.Conditional || trigger == FlowEventTrigger.Signal;
			if (evt is EndEvent)
				return trigger != FlowEventTrigger.Timer && trigger != FlowEventTrigger.Conditional && trigger != FlowEventTrigger.Link;
			return trigger != FlowEventTrigger.Terminate;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
