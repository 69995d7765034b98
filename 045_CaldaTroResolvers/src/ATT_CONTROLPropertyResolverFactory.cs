/*
 * Builds a resolver factory that adds no per-property resolvers of its own and sets a plain
 * ContextResolverBase as its context resolver.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class ATT_CONTROLPropertyResolverFactory : ResolverFactoryBase
	{
		public ATT_CONTROLPropertyResolverFactory()
		{
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
