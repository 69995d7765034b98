/*
 * Builds the resolver table for HTMLTBLRCELL. The constructor maps each of the three property
 * names the RCELL loader binds to its resolver. It then installs a context resolver whose
 * dependency list includes UserMode, which the visible resolver reads from the context.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLTBLRCELLPropertyResolverFactory : ResolverFactoryBase
    {

        public HTMLTBLRCELLPropertyResolverFactory() : base()
        {
			m_BasicResolvers.Add("idIsSDControl", new HTMLTBLRCELLidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLTBLRCELLIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("visible", new HTMLTBLRCELLvisibleResolver());
			
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }

        private class TXT_CONTROLContextResolver : ContextResolverBase
        {
			/// <summary>
			/// GetDependencies returns this same array on every call rather than a copy.
			/// </summary>
			private string[] m_Dependencies = {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly"};
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }


    }
}
