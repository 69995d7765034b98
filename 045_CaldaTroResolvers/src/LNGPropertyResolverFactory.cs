/*
 * Fills the base class's resolver tables for the language object's properties, keyed by property
 * name, when the factory is constructed.
 */
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class LNGPropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// Every resolver is created once per factory instance here, so separate factories do not
        /// share resolver objects.
        /// </summary>
        public LNGPropertyResolverFactory()
        {
            m_BasicResolvers.Add("Name", new LNGNameResolver());
            // The Name property gets an after-set handler in addition to its basic resolver.
            m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());

            // Description is registered in two tables, a custom default resolver and a basic
            // resolver.
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
            m_BasicResolvers.Add("Description", new LNGDescriptionResolver());
            m_BasicResolvers.Add("Key", new LNGKeyResolver());
            m_BasicResolvers.Add("ParentLanguage", new LNGParentLanguageResolver());
            m_BasicResolvers.Add("ISOLangCode", new LNGISOLangCodeResolver());
            m_BasicResolvers.Add("ISOCountryCode", new LNGISOCountryCodeResolver());
            m_BasicResolvers.Add("Codepage", new LNGCodepageResolver());
            m_BasicResolvers.Add("LanguageLocalization", new LNGLanguageLocalizationResolver());
            m_BasicResolvers.Add("LangDateFormat", new LNGLangDateFormatResolver());
            m_BasicResolvers.Add("LangTimeFormat", new LNGLangTimeFormatResolver());
            m_BasicResolvers.Add("LangDecimalPoint", new LNGLangDecimalPointResolver());

            // The context resolver is a plain ContextResolverBase instance, created fresh for each
            // factory.
            m_ContextResolver = new ContextResolverBase();
        }
    }
}
