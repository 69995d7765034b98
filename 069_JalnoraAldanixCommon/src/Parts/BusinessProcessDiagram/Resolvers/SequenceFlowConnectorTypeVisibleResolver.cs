/*
 * Shows a connector's sequence flow type only when the owner is a Connector whose ConnectorType is
 * SequenceFlow; any other owner hides it. The owner is the PropertyManager's Owner when the bag is
 * one, or else the bag itself. GetDependencies names the single property this answer reads.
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
	/// The sequence flow type of a connector is shown for sequence flows only.
	/// </summary>
	public class SequenceFlowConnectorTypeVisibleResolver : IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFConnType" };

		public bool IsVisible(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Connector connector = owner as Connector;
			return connector != null && connector.ConnectorType == ConnectorType.SequenceFlow;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
