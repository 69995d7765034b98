/*
 * Base class of every resolver shown here. It creates one ResourceManager over
 * CaldaTro.Resolvers.Resources on first request and keeps it in a static field shared by every
 * subclass.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	class ATTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{ 
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
 
			return m_ResourceManager;
		}

	
	}
}
