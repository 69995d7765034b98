/*
 * Creates the DVI_SQLCE resolvers once, one per property, and registers them in the inherited
 * m_BasicResolvers under the names the definition loader binds; the context resolver is a plain
 * ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_SQLCEPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_SQLCEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_SQLCEHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_SQLCENAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_SQLCELOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_SQLCESCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_SQLCEEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
