/*
 * Base class for the TransactionAttribute resolvers, which lazily creates and caches a
 * ResourceManager for "CaldaTro.Resolvers.Resources".
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class TransactionAttributeResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This static field is separate from the one in TRNResourceResolverBase, so each hierarchy
		/// builds its own manager for the same base name.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}
}
