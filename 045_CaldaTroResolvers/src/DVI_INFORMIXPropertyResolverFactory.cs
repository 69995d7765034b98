/*
 * Maps each of the five DVI_INFORMIX property names to its resolver, using the same names the
 * definition loader passes. It then sets a plain ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_INFORMIXPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_INFORMIXPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_INFORMIXHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_INFORMIXNAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_INFORMIXLOCResolver());
			m_BasicResolvers.Add("SCHEMA", new DVI_INFORMIXSCHEMAResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_INFORMIXEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
