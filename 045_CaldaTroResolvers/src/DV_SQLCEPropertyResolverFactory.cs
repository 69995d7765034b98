/*
 * Fills the base class's resolver table with one new resolver per DV_SQLCE property (HelpKeyword,
 * NAME, LOC, SCHEMA, EXTNAM), keyed by the same names DV_SQLCEDefinitionLoader passes to
 * SetResolvers, and stores a plain ContextResolverBase as the context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_SQLCEPropertyResolverFactory : ResolverFactoryBase
	{

		public DV_SQLCEPropertyResolverFactory()
		{
			base.m_BasicResolvers.Add("HelpKeyword", new DV_SQLCEHelpKeywordResolver());
			base.m_BasicResolvers.Add("NAME", new DV_SQLCENAMEResolver());
			base.m_BasicResolvers.Add("LOC", new DV_SQLCELOCResolver());
			base.m_BasicResolvers.Add("SCHEMA", new DV_SQLCESCHEMAResolver());
			base.m_BasicResolvers.Add("EXTNAM", new DV_SQLCEEXTNAMResolver());
			base.m_ContextResolver = new ContextResolverBase();
		}
	}
}
