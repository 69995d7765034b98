using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// Base of the resolvers that depend on an event's trigger: gives the event whose properties
	/// are being resolved.
	/// </summary>
	public abstract class FlowEventTriggerResolver
	{
		protected FlowEvent GetEvent(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			return (manager != null ? manager.Owner : properties) as FlowEvent;
		}
	}
}
