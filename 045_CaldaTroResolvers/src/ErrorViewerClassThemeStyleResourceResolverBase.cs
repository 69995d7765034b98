/*
 * Lazily builds one ResourceManager for the base name "CaldaTro.Resolvers.Resources" and hands
 * that same instance to every resolver class that derives from this base.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;

namespace CaldaTro.Resolvers
{	
	internal class ErrorViewerClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
   	{
		public System.Resources.ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
		/// <summary>
		/// Static on this non-generic base, so all derived resolvers share one manager, and
		/// whichever subclass calls first supplies the assembly it is loaded from.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
   	}
}
