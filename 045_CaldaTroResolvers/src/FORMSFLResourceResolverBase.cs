/*
 * Lazily builds one ResourceManager and shares it, through a static field, with every resolver
 * that derives from this base.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class FORMSFLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members
        public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// base.GetType() gives the runtime derived type, and that type's assembly supplies
				// the CaldaTro.Resolvers.Resources resources.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		#endregion
	}
}
