/*
 * Builds the DV_MYSQL resolver set: the constructor binds each of the five property names to a
 * fresh resolver and installs a plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_MYSQLPropertyResolverFactory : ResolverFactoryBase
	{
		public DV_MYSQLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DV_MYSQLHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_MYSQLNAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_MYSQLLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DV_MYSQLSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_MYSQLEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
