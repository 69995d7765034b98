/*
 * KB resolver whose only behaviour is declaring a dependency on Name.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBDescriptionResolver : KBResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { 
			"Name"
		};
	}
}
