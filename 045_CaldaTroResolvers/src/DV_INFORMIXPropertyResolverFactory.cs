/*
 * Builds the DV_INFORMIX resolver set: the constructor maps each of the five property names to its
 * own new resolver and installs a plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DV_INFORMIXPropertyResolverFactory : ResolverFactoryBase
	{
		public DV_INFORMIXPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DV_INFORMIXHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DV_INFORMIXNAMEResolver());
			m_BasicResolvers.Add("LOC", new DV_INFORMIXLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DV_INFORMIXSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DV_INFORMIXEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
