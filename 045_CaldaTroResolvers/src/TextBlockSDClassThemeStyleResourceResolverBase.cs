/*
 * Common base for the theme style resolvers. It lazily creates one static ResourceManager for
 * "CaldaTro.Resolvers.Resources" from the first caller's assembly and returns that same instance
 * to every subclass.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class TextBlockSDClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (TextBlockSDClassThemeStyleResourceResolverBase.m_ResourceManager == null)
			{
				TextBlockSDClassThemeStyleResourceResolverBase.m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return TextBlockSDClassThemeStyleResourceResolverBase.m_ResourceManager;
		}
	}
}
