/*
 * Builds the resolver set for DVI_POSTGRESQL. The constructor creates one resolver per property,
 * registers each in the inherited m_BasicResolvers under the names the definition loader binds,
 * and installs a plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_POSTGRESQLPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_POSTGRESQLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_POSTGRESQLHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_POSTGRESQLNAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_POSTGRESQLLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_POSTGRESQLSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_POSTGRESQLEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
