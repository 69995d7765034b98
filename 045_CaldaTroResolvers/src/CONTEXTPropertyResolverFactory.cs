/*
 * Builds the context resolver factory. It registers one resolver instance for each context
 * property, keyed by the same names the definition loader declares, and sets a plain
 * ContextResolverBase as the context resolver.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class CONTEXTPropertyResolverFactory : ResolverFactoryBase
	{
		public CONTEXTPropertyResolverFactory()
		{
			// These instances are created once per factory; the loader's static factory keeps them
			// for as long as that type is loaded.
			m_BasicResolvers.Add("UserMode", new CaldaTro.Resolvers.CONTEXTUserModeResolver());
			m_BasicResolvers.Add("Generator", new CaldaTro.Resolvers.CONTEXTGeneratorResolver());
			m_BasicResolvers.Add("DataSource", new CaldaTro.Resolvers.CONTEXTDataSourceResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new CaldaTro.Resolvers.CONTEXTIS_WEB_GENResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
