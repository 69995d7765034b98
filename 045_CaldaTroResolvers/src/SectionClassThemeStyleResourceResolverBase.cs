/*
 * Gives the theme-style resolvers that derive from it one ResourceManager for the
 * CaldaTro.Resolvers.Resources resources, created on first request and reused afterwards.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using System.Reflection;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal class SectionClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all subclasses share this single instance.
		/// </summary>
		static ResourceManager m_ResourceManager = null;

		#region IResourceManagerResolver Members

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
