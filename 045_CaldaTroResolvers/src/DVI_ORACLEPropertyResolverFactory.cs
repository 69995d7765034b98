/*
 * Maps the five DVI_ORACLE property names to their resolvers, using the loader's names, and sets a
 * plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_ORACLEPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_ORACLEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_ORACLEHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_ORACLENAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_ORACLELOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_ORACLESCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_ORACLEEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
