/*
 * Gives every HTMLCONTHOLDER resolver one lazily created ResourceManager for
 * CaldaTro.Resolvers.Resources. Because the field is static, the first caller's runtime type
 * decides which assembly is read.
 */
using System.Reflection;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class HTMLCONTHOLDERResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
