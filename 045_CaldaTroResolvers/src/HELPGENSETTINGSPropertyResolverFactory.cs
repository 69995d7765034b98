/*
 * Builds the resolver tables for the HELPGENSETTINGS group. Each property name is mapped to its
 * resolver instance, two names also get a custom default resolver loaded by type name from another
 * assembly, and a ContextResolverBase is set as the context resolver. Keys must match the names
 * HELPGENSETTINGSDefinitionLoader passes to SetResolvers.
 */
using CaldaTro.Common.Resolvers;
using System;

namespace CaldaTro.Resolvers
{
    public sealed class HELPGENSETTINGSPropertyResolverFactory : ResolverFactoryBase
    {
        public HELPGENSETTINGSPropertyResolverFactory()
        {
		    // The type is resolved from an assembly-qualified name and created with its
		    // parameterless constructor; Activator.CreateInstance throws if the resolved type is
		    // null, and the cast throws if the instance is not an IDefaultResolver, so either
		    // failure stops construction of the factory.
		    m_CustomDefaultResolver.Add("HelpGeneratorLanguage", (Jalnora.Common.Properties.IDefaultResolver) Activator.CreateInstance( Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Packages.HelpGenerator.Options.Resolvers.HelpGeneratorLanguageTypeDefaultResolver, Jalnora.Packages.HelpGenerator, PublicKeyToken=6f5bf81c27b6b8aa")));
		    m_BasicResolvers.Add("HelpGeneratorLanguage", new HELPGENSETTINGSHelpGeneratorLanguageResolver());		    
		    m_BasicResolvers.Add("HelpGeneratorObjectsOptions", new HELPGENSETTINGSHelpGeneratorObjectsOptionsResolver());		    
		    // HelpGeneratorType gets the same runtime-loaded default; the other fourteen names get
		    // only a basic resolver.
		    m_CustomDefaultResolver.Add("HelpGeneratorType", (Jalnora.Common.Properties.IDefaultResolver) Activator.CreateInstance( Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Packages.HelpGenerator.Resolvers.HelpGeneratorTypeDefaultResolver, Jalnora.Packages.HelpGenerator, PublicKeyToken=6f5bf81c27b6b8aa")));
		    m_BasicResolvers.Add("HelpGeneratorType", new HELPGENSETTINGSHelpGeneratorTypeResolver());		    
		    m_BasicResolvers.Add("HelpGeneratorCHMCompiler", new HELPGENSETTINGSHelpGeneratorCHMCompilerResolver());		    
		    m_BasicResolvers.Add("ChmIncludeFullTextSearch", new HELPGENSETTINGSChmIncludeFullTextSearchResolver());		    
		    m_BasicResolvers.Add("ChmCustomMainPage", new HELPGENSETTINGSChmCustomMainPageResolver());		    
		    m_BasicResolvers.Add("ChmCustomContent", new HELPGENSETTINGSChmCustomContentResolver());		    
		    m_BasicResolvers.Add("ChmCustomIndex", new HELPGENSETTINGSChmCustomIndexResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageIncludeTitle", new HELPGENSETTINGSHelpHtmlPageIncludeTitleResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageCss", new HELPGENSETTINGSHelpHtmlPageCssResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageIncludeVarRef", new HELPGENSETTINGSHelpHtmlPageIncludeVarRefResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageIncludeAttRef", new HELPGENSETTINGSHelpHtmlPageIncludeAttRefResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageIncludeObjRef", new HELPGENSETTINGSHelpHtmlPageIncludeObjRefResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageSeeAlsoText", new HELPGENSETTINGSHelpHtmlPageSeeAlsoTextResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageSeeAlsoFormat", new HELPGENSETTINGSHelpHtmlPageSeeAlsoFormatResolver());		    
		    m_BasicResolvers.Add("HelpHtmlPageSeeAlsoTableColumns", new HELPGENSETTINGSHelpHtmlPageSeeAlsoTableColumnsResolver());
		    // A plain ContextResolverBase instance serves as this group's context resolver.
		    m_ContextResolver = new ContextResolverBase();
        }
    }
}
