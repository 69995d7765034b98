/*
 * Gives every MODEL resolver a ResourceManager for the CaldaTro.Resolvers.Resources base name,
 * created on the first request.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class MODELResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
		/// <summary>
		/// Static in a non-generic class, so one instance serves every subclass, built from the
		/// assembly of the first caller's type.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	}
}
