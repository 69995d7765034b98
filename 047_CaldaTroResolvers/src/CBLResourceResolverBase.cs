/*
 * Base class for the resolvers here. It adds a single ResourceManager over the
 * CaldaTro.Resolvers.Resources resources, created on first request.
 */
using System.Resources;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	internal class CBLResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
	{
		#region IResourceManagerResolver Members

		/// <summary>
		/// Static, so every derived resolver shares one instance. The assembly of the type that
		/// calls first is the one used.
		/// </summary>
		static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		#endregion
	}
}
