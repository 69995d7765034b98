/*
 * Registers one resolver for each of the four DV_SQLITE property names, with no SCHEMA entry, and
 * keeps a plain ContextResolverBase as the context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_SQLITEPropertyResolverFactory : ResolverFactoryBase
	{

		public DV_SQLITEPropertyResolverFactory()
		{
			base.m_BasicResolvers.Add("HelpKeyword", new DV_SQLITEHelpKeywordResolver());
			base.m_BasicResolvers.Add("NAME", new DV_SQLITENAMEResolver());
			base.m_BasicResolvers.Add("LOC", new DV_SQLITELOCResolver());
			base.m_BasicResolvers.Add("EXTNAM", new DV_SQLITEEXTNAMResolver());
			base.m_ContextResolver = new ContextResolverBase();
		}
	}
}
