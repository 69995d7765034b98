/*
 * Builds the resolver table for HTMLTBLROW. Besides one basic resolver per property, some names
 * also get a custom default or custom validity resolver, held in separate tables. title,
 * BaseClass, classref and borderColor get default resolvers, and id gets a validity resolver. The
 * context resolver installed last declares the same dependency list as the RCELL factory's.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLTBLROWPropertyResolverFactory : ResolverFactoryBase
    {

        public HTMLTBLROWPropertyResolverFactory() : base()
        {
			m_BasicResolvers.Add("HelpKeyword", new HTMLTBLROWHelpKeywordResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLTBLROWIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("id", new HTMLTBLROWidResolver());
			// id ends up with both a basic resolver, which limits where it applies by UserMode,
			// and ControlNameEmptyValidResolver for validation.
			m_CustomValidResolver.Add("id", new ControlNameEmptyValidResolver());
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLTBLROWtitleResolver());
			m_BasicResolvers.Add("align", new HTMLTBLROWalignResolver());
			m_BasicResolvers.Add("vAlign", new HTMLTBLROWvAlignResolver());
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLTBLROWBaseClassResolver());
			m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("classref", new HTMLTBLROWclassrefResolver());
			m_BasicResolvers.Add("bgColor", new HTMLTBLROWbgColorResolver());
			m_BasicResolvers.Add("borderColor", new HTMLTBLROWborderColorResolver());
			m_CustomDefaultResolver.Add("borderColor", new BorderColorDefaultResolver());
			
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }

        private class TXT_CONTROLContextResolver : ContextResolverBase
        {
			/// <summary>
			/// Twenty names; UserMode among them is the value the HTMLTBLROW resolvers read through
			/// TypedCompareFromContext.
			/// </summary>
			private string[] m_Dependencies = {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly"};
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }


    }
}
