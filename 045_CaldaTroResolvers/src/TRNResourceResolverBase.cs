/*
 * Base class for the TRN resolvers that creates one ResourceManager for the
 * "CaldaTro.Resolvers.Resources" base name on first use and caches it.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class TRNResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// The field is static, so all subclass instances share one manager, built from the
		/// assembly of the first caller's runtime type.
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
