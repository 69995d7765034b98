/*
 * Maps HelpImportLanguage to a KBLanguageDefaultResolver for its default and a
 * HELPIMPSETTINGSHelpImportLanguageResolver as its basic resolver, then sets a
 * ContextResolverBase.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class HELPIMPSETTINGSPropertyResolverFactory : ResolverFactoryBase
    {
        public HELPIMPSETTINGSPropertyResolverFactory()
        {
		    m_CustomDefaultResolver.Add("HelpImportLanguage", new KBLanguageDefaultResolver());
		    m_BasicResolvers.Add("HelpImportLanguage", new HELPIMPSETTINGSHelpImportLanguageResolver());
		    m_ContextResolver = new ContextResolverBase();
        }
    }
}
