/*
 * Builds the DV_POSTGRESQL resolver set: the constructor stores a new resolver under each of the
 * five property names and installs a plain ContextResolverBase as the context resolver.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_POSTGRESQLPropertyResolverFactory : ResolverFactoryBase
	{
		public DV_POSTGRESQLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DV_POSTGRESQLHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_POSTGRESQLNAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_POSTGRESQLLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DV_POSTGRESQLSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_POSTGRESQLEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
