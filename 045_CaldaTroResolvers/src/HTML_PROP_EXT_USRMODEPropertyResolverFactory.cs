/*
 * A resolver factory for HTML_PROP_EXT_USRMODE that registers no property resolvers and sets only
 * its context resolver. The matching loader adds no definitions, so this context resolver is the
 * factory's only configured part.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
    public sealed class HTML_PROP_EXT_USRMODEPropertyResolverFactory : ResolverFactoryBase
    {
        public HTML_PROP_EXT_USRMODEPropertyResolverFactory()
        {
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }

        class TXT_CONTROLContextResolver : ContextResolverBase
        {
            /// <summary>
            /// The same twenty context key names, in the same order, as the HTMLWEBCOMP factory's
            /// context resolver.
            /// </summary>
            private string[] m_Dependencies = new string[] {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly",};
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }
    }
}
