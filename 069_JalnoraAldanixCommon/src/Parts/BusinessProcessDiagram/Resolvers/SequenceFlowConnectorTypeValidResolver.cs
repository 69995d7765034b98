/*
 * Accepts a new sequence flow type unless it would make a connector Conditional while the
 * connector starts at something other than a Gateway or an Activity. A value of another type, or
 * any other enum value, passes at once. A bag whose owner is not a Connector also passes.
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
	/// Only a sequence flow that leaves a gateway or an activity can be conditional.
	/// </summary>
	public class SequenceFlowConnectorTypeValidResolver : IValidResolver
	{
		private readonly string[] m_Dependencies = {  };

		public bool IsValid(IPropertyBag properties, object value)
		{
			if (!(value is SequenceFlowConnectorType) || (SequenceFlowConnectorType)value != SequenceFlowConnectorType.Conditional)
				return true;

			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Connector connector = owner as Connector;
			// A connector with no From yet is let through, so the type can be set to Conditional
			// before the source end is attached.
			return connector == null || connector.From == null || connector.From is Gateway || connector.From is Activity;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
