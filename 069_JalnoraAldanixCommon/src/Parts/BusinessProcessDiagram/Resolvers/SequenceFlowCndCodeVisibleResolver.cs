using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// The condition code of a sequence flow is shown when the flow is conditional and leaves a
	/// gateway that decides through a procedure.
	/// </summary>
	public class SequenceFlowCndCodeVisibleResolver : IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFConnType", "PWFSeqConnType" };

		public bool IsVisible(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Connector connector = owner as Connector;
			return connector != null && connector.ConnectorType == ConnectorType.SequenceFlow && connector.SequenceFlowConnectorType == SequenceFlowConnectorType.Conditional && connector.From is Gateway && ((Gateway)connector.From).ConditionProcedure != null;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
