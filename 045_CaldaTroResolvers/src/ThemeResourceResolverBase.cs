/*
 * Gives theme resolvers a ResourceManager for the CaldaTro.Resolvers.Resources base name. The
 * manager is created on the first request and kept in a static field shared by every subclass.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Greenstone;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using System.Resources;
using Jalnora.Common.Framework.DataTypes;

namespace CaldaTro.Resolvers
{
	internal class ThemeResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;
		
		public ResourceManager GetResourceManager()
		{
			if ( m_ResourceManager == null )
			{
				 // The runtime type of the first caller picks the assembly, and every later call
				 // reuses that manager.
				 m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
