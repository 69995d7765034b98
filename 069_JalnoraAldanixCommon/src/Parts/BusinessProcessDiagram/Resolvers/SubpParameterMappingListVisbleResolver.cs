/*
 * Shows a connector's parameter mapping list only when the connector's To end is a SubProcess. An
 * owner that is not a Connector hides it. The owner is found through PropertyManager as in the
 * other visibility resolvers, and the one dependency named is ResolversTrigger.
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
	/// The parameter mappings of a connector are shown when it enters a subprocess.
	/// </summary>
	public class SubpParameterMappingListVisbleResolver : IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "ResolversTrigger" };

		public bool IsVisible(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Connector connector = owner as Connector;
			// A null To fails the is test, so a connector with no target gives false.
			return connector != null && connector.To is SubProcess;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
