/*
 * Builds the AppWFProperties resolver table with its single PWFCallable resolver and a plain
 * context resolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Resources;
	using CaldaTro.Common.Resolvers;

	public sealed class AppWFPropertiesPropertyResolverFactory : ResolverFactoryBase
	{
		public AppWFPropertiesPropertyResolverFactory()
		{
			m_BasicResolvers.Add("PWFCallable", new AppWFPropertiesPWFCallableResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
