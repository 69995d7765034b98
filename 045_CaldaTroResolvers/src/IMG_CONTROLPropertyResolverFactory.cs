/*
 * A resolver factory for IMG_CONTROL that registers no property resolvers and sets only a context
 * resolver. The matching loader's Accept adds nothing, so the factory's only configured part is
 * the list of context keys.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
    public sealed class IMG_CONTROLPropertyResolverFactory : ResolverFactoryBase
    {
        public IMG_CONTROLPropertyResolverFactory()
        {
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }

        class TXT_CONTROLContextResolver : ContextResolverBase
        {
            /// <summary>
            /// The same twenty context keys as the other context resolvers of this name in this
            /// document.
            /// </summary>
            private string[] m_Dependencies = new string[] {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly",};
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }
    }
}
