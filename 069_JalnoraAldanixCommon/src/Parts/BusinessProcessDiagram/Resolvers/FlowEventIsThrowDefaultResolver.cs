/*
 * Sets the throw flag's default to true exactly when GetEvent returns an EndEvent. Any other
 * event, or no event at all, gives false, and a default is always reported. Only ResolversTrigger
 * is listed as a dependency.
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
	/// An end event throws its trigger; any other event catches it.
	/// </summary>
	public class FlowEventIsThrowDefaultResolver : FlowEventTriggerResolver, IDefaultResolver
	{
		private readonly string[] m_Dependencies = { "ResolversTrigger" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = GetEvent(properties) is EndEvent;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
