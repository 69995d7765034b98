/*
 * Registers one DVI_SQLITE resolver per property in the inherited m_BasicResolvers, under the
 * loader's names. There are four, with no SCHEMA entry, and a ContextResolverBase serves as the
 * context resolver.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_SQLITEPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_SQLITEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_SQLITEHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_SQLITENAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_SQLITELOCResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_SQLITEEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
