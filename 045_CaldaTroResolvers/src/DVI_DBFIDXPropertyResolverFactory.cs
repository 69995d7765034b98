/*
 * Registers one resolver for each DVI_DBFIDX property under the same names the definition loader
 * uses. It also sets a plain ContextResolverBase as the context resolver.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_DBFIDXPropertyResolverFactory : ResolverFactoryBase
	{
		public DVI_DBFIDXPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DVI_DBFIDXHelpKeywordResolver());
			m_BasicResolvers.Add("NAME", new DVI_DBFIDXNAMEResolver());
			m_BasicResolvers.Add("LOC", new DVI_DBFIDXLOCResolver());
			m_BasicResolvers.Add("EXTNAM", new DVI_DBFIDXEXTNAMResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
