/*
 * Registers the FORMLINE resolvers. The constructor adds one entry per property name used by
 * FORMLINEDefinitionLoader to the base class's m_BasicResolvers. It also adds a validity resolver
 * for Name and after-set handlers for Orientation and LineWidth, then installs a nested context
 * resolver. That context resolver only reports a fixed list of context keys.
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
    public sealed class FORMLINEPropertyResolverFactory : ResolverFactoryBase
    {
        public FORMLINEPropertyResolverFactory()
        {
            // Register all implementations ...
            base.m_BasicResolvers.Add("HelpKeyword", new FORMLINEHelpKeywordResolver());
            base.m_BasicResolvers.Add("FormType", new FORMLINEFormTypeResolver());
            base.m_BasicResolvers.Add("Name", new FORMLINENameResolver());
            // Name is the only property with an entry in m_CustomValidResolver, and that entry is
            // the shared ControlNameValidResolver.
            base.m_CustomValidResolver.Add("Name", new CaldaTro.Common.Resolvers.ControlNameValidResolver());
            base.m_BasicResolvers.Add("Tag", new FORMLINETagResolver());
            base.m_BasicResolvers.Add("FromDefault", new FORMLINEFromDefaultResolver());
            base.m_BasicResolvers.Add("FromStyle", new FORMLINEFromStyleResolver());
            base.m_BasicResolvers.Add("Enabled", new FORMLINEEnabledResolver());
            base.m_BasicResolvers.Add("visible", new FORMLINEvisibleResolver());
            // Orientation and LineWidth are the only properties with after-set handlers. These are
            // kept in a collection separate from the basic resolvers.
            base.m_AfterSetHandlersResolver.Add("Orientation",new OrientationAfterSetValueHandler());
            base.m_BasicResolvers.Add("Orientation", new FORMLINEOrientationResolver());
            base.m_BasicResolvers.Add("LineWidth", new FORMLINELineWidthResolver());
            base.m_AfterSetHandlersResolver.Add("LineWidth", new LineWidthAfterSetValueHandler());
            base.m_BasicResolvers.Add("ForeColor", new FORMLINEForeColorResolver());
            base.m_BasicResolvers.Add("ForeColorText", new FORMLINEForeColorTextResolver());
            base.m_BasicResolvers.Add("Left", new FORMLINELeftResolver());
            base.m_BasicResolvers.Add("Top", new FORMLINETopResolver());
            base.m_BasicResolvers.Add("Width", new FORMLINEWidthResolver());
            base.m_BasicResolvers.Add("Height", new FORMLINEHeightResolver());

            // The nested class is private to this factory; FORMOBJPropertyResolverFactory declares
            // its own class with the same name and key list.
            base.m_ContextResolver = new FORMWNDContextResolver();
        }

        private class FORMWNDContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            /// <summary>
            /// Lists fifteen context keys. GetDependencies returns this array itself rather than a
            /// copy, so a caller that changes it also changes what later calls return.
            /// </summary>
            private string[] m_Dependencies = { "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection",
                "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl",  "idIsSDControl", "AttType",
                "BorderStyle", "ControlType", "AutoResize"};
        }
    }
}
