/*
 * Builds the DV_ORACLE resolver set: the constructor registers a new resolver under each of the
 * five property names and installs a plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_ORACLEPropertyResolverFactory : ResolverFactoryBase
	{
		public DV_ORACLEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DV_ORACLEHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_ORACLENAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_ORACLELOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DV_ORACLESCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_ORACLEEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
