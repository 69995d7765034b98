/*
 * Base for the theme-style resolvers below, supplying one ResourceManager for the
 * CaldaTro.Resolvers.Resources resource set, built on first request and then kept in a static
 * field.
 */
using System.Resources;
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class ActionGroupClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One static field serves the base and every subclass, so whichever resolver asks first
		/// decides which assembly the manager reads from.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		#endregion
	}
}
