/*
 * Supplies all derived resolvers with one ResourceManager for the "CaldaTro.Resolvers.Resources"
 * resources.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class JAVAResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static and created lazily by the first GetResourceManager call, using that caller's
		/// assembly; later calls reuse the same instance whichever subclass calls.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}


	}
}
