/*
 * Gives every HTMLIMG resolver one shared ResourceManager for the CaldaTro.Resolvers.Resources
 * base name. It is created on first request from the assembly of whichever resolver asks first,
 * then reused.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	internal class HTMLIMGResourceResolverBase: ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
