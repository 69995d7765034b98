/*
 * Sets up the FORMOBJ factory, which registers no property resolvers and installs only a context
 * resolver.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Rules;
using Jalnora.Architecture.Common;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Exceptions;

namespace CaldaTro.Resolvers
{
    public sealed class FORMOBJPropertyResolverFactory : ResolverFactoryBase
    {
        public FORMOBJPropertyResolverFactory()
        {
            // No resolver collection receives entries, so the context resolver is the factory's
            // only configuration.
            base.m_ContextResolver = new FORMWNDContextResolver();
        }

        private class FORMWNDContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            /// <summary>
            /// These are the same fifteen keys, in the same order, as the FORMLINE factory's list.
            /// </summary>
            private string[] m_Dependencies = { "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection",
                "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl",  "idIsSDControl", "AttType",
                "BorderStyle", "ControlType", "AutoResize"};
        }
    }
}
