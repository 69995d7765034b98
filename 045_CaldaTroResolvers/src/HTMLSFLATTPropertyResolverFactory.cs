/*
 * Builds a resolver factory whose constructor stores a nested context resolver in the inherited
 * m_ContextResolver field. That context resolver's GetDependencies returns one fixed array of
 * eighteen context property names. Several of them, such as UserMode, VarDimsProtected,
 * AttEditReadonly and OBJ_TYPE, are read by the column resolvers in this document through
 * TypedCompareFromContext or CompareFromContext.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CoreSpecific;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    #region HTMLSFLATTPropertyResolverFactory

    public sealed class HTMLSFLATTPropertyResolverFactory : ResolverFactoryBase
    {
        public HTMLSFLATTPropertyResolverFactory()
        {
            this.m_ContextResolver = new HTMLSFLATTPropertyResolverFactory.TXT_CONTROLContextResolver();
        }

        #region TXT_CONTROLContextResolver

        private class TXT_CONTROLContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            #region Private Fields

            /// <summary>
            /// This is an instance field, and GetDependencies returns the same array object on
            /// every call. A caller that writes into the array changes what later calls on this
            /// resolver return.
            /// </summary>
            private string[] m_Dependencies =  { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };

            #endregion
        }

        #endregion
    }

    #endregion
}
