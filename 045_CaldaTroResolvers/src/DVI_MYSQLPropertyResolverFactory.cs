/*
 * Registers resolvers for the five DVI_MYSQL properties under the names the definition loader
 * uses. It then sets ContextResolverBase as the context resolver.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_MYSQLPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_MYSQLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_MYSQLHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_MYSQLNAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_MYSQLLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_MYSQLSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_MYSQLEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
