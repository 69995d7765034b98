/*
 * Common base for IMAGE resolvers that hands out one ResourceManager for the
 * CaldaTro.Resolvers.Resources resource set.
 */
using Jalnora.Common.Properties;
using System.Security.Permissions;
using System.Resources;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	internal class IMAGEResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{

		/// <summary>
		/// Static and not generic, so every subclass instance shares it; it is created lazily on
		/// the first GetResourceManager call, from the assembly of that caller's runtime type.
		/// </summary>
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
