/*
 * Hands every derived resolver one shared ResourceManager, built on first request from the
 * "CaldaTro.Resolvers.Resources" base name.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal class GridClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all derived types share it; the assembly comes from GetType() of whichever
		/// instance asks first.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager ()
		{
			if (m_ResourceManager == (null))
				m_ResourceManager = new System.Resources.ResourceManager ("CaldaTro.Resolvers.Resources", GetType ().Assembly);
			return m_ResourceManager;
		}
	}
}
