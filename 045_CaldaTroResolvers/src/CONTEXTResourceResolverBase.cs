/*
 * Gives every context resolver one lazily created ResourceManager over the Resources base name,
 * loaded from the assembly of the resolver's runtime type.
 */
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class CONTEXTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so whichever resolver asks first creates the manager and every later caller
		/// reuses it.
		/// </summary>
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
