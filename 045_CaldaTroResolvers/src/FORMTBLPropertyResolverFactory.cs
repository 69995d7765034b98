/*
 * Builds the resolver table for FORMTBL properties. The constructor registers one resolver per
 * property name in the inherited m_BasicResolvers map, adds a validation resolver for Name, and
 * then installs a nested context resolver. The keys are exact strings, including lower-case
 * visible, and the resolvers are created once per factory instance.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using ResolverBase = CaldaTro.Common.Resolvers.ResolverBase;
    using ResolverFactoryBase = CaldaTro.Common.Resolvers.ResolverFactoryBase;
    using ContextResolverBase = CaldaTro.Common.Resolvers.ContextResolverBase;
    using CaldaTro.Common.Resolvers;

	public sealed class FORMTBLPropertyResolverFactory : ResolverFactoryBase
	{
        public FORMTBLPropertyResolverFactory()
        {
            // basic       
            m_BasicResolvers.Add("HelpKeyword", new FORMTBLHelpKeywordResolver());
            m_BasicResolvers.Add("FormType", new FORMTBLFormTypeResolver());
            m_BasicResolvers.Add("Name", new FORMTBLNameResolver());
            // Name is the only key also registered in m_CustomValidResolver, so it has both a
            // FORMTBLNameResolver and a ControlNameValidResolver.
            m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
            m_BasicResolvers.Add("Tag", new FORMTBLTagResolver());
            m_BasicResolvers.Add("Enabled", new FORMTBLEnabledResolver());
            m_BasicResolvers.Add("visible", new FORMTBLvisibleResolver());
            m_BasicResolvers.Add("FontSize", new FORMTBLFontSizeResolver());
            m_BasicResolvers.Add("FontName", new FORMTBLFontNameResolver());
            m_BasicResolvers.Add("FontBold", new FORMTBLFontBoldResolver());
            m_BasicResolvers.Add("FontItalic", new FORMTBLFontItalicResolver());
            m_BasicResolvers.Add("FontUnderline", new FORMTBLFontUnderlineResolver());
            m_BasicResolvers.Add("FontStrikethru", new FORMTBLFontStrikethruResolver());
            m_BasicResolvers.Add("Left", new FORMTBLLeftResolver());
            m_BasicResolvers.Add("Top", new FORMTBLTopResolver());
            m_BasicResolvers.Add("Width", new FORMTBLWidthResolver());
            m_BasicResolvers.Add("Height", new FORMTBLHeightResolver());

            // Set last, after all property resolvers are registered.
            m_ContextResolver = new FORMWNDContextResolver();

        }
    
        /// <summary>
        /// Context resolver whose only override returns a fixed list of context key names.
        /// </summary>
        private class FORMWNDContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            /// <summary>
            /// This per-instance array contains every context key that the FORMTBL resolvers pass
            /// to TypedCompareFromContext: UserMode, ControlType, AutoResize and idIsSDControl.
            /// </summary>
            private string[] m_Dependencies = new string[] {  "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl"};
        }
    }
}
