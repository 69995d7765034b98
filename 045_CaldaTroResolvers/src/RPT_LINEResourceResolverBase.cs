/*
 * Gives every line resolver one lazily created resource manager for CaldaTro.Resolvers.Resources.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal class RPT_LINEResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		public ResourceManager GetResourceManager()
		{
			// The field is static, so the first call creates it and later calls from any subclass
			// reuse it.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		private static ResourceManager m_ResourceManager;
	}
}
