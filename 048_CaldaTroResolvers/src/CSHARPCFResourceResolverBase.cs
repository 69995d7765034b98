/*
 * Base class for every resolver shown here. It hands out one ResourceManager over
 * CaldaTro.Resolvers.Resources, built lazily on the first request and then shared through a static
 * field.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;

using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class CSHARPCFResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType() gives the derived type, so the assembly of whichever resolver calls
				// first is the one used for every later call.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
