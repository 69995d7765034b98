/*
 * Gives every RPT resolver a lazily created ResourceManager for the CaldaTro.Resolvers.Resources
 * base name.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	internal class RPTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one manager is shared by all subclasses; whichever resolver calls first
		/// supplies the assembly through GetType().
		/// </summary>
		private static ResourceManager m_ResourceManager = null;

		#region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

			return m_ResourceManager;
		}

		#endregion
	}
}
