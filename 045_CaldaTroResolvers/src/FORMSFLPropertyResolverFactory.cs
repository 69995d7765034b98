/*
 * Fills the resolver maps inherited from ResolverFactoryBase, all in the constructor. Each
 * property name gets a basic resolver, and a few names also get a custom default or validity
 * resolver in a separate map. Last, a private nested context resolver is installed. Its dependency
 * list names context values such as UserMode and ControlType, which the registered resolvers read
 * through TypedCompareFromContext. This class only populates the maps; lookup and use happen
 * elsewhere.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Packages.Elderen.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class FORMSFLPropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Within each map every key appears once. The same key may appear in more than one map, as
		/// GxObjClass, Name, ControlWhere and Width do.
		/// </summary>
		public FORMSFLPropertyResolverFactory()
        {
            // GxObjClass is registered twice, once as a custom default in one map and once as a
            // basic resolver in another.
            m_CustomDefaultResolver.Add("GxObjClass", new ObjClsDefaultResolver());
            m_BasicResolvers.Add("GxObjClass", new FORMSFLGxObjClassResolver());
            m_BasicResolvers.Add("HelpKeyword", new FORMSFLHelpKeywordResolver());
            m_BasicResolvers.Add("FormType", new FORMSFLFormTypeResolver());
            m_BasicResolvers.Add("Name", new FORMSFLNameResolver());
            // Name has both a basic resolver and a separate validity resolver in the custom-valid
            // map.
            m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
            m_BasicResolvers.Add("Tag", new FORMSFLTagResolver());
            m_BasicResolvers.Add("Columns", new FORMSFLColumnsResolver());
            m_BasicResolvers.Add("LineSelector", new FORMSFLLineSelectorResolver());
            m_BasicResolvers.Add("Redraw", new FORMSFLRedrawResolver());
            m_BasicResolvers.Add("ControlBaseTable", new FORMSFLControlBaseTableResolver());
            m_BasicResolvers.Add("PROP_SFL_GRID_ORDER", new FORMSFLPROP_SFL_GRID_ORDERResolver());
            m_BasicResolvers.Add("ControlWhere", new FORMSFLControlWhereResolver());
            // ControlWhere also receives a custom default resolver next to its basic one.
            m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver());
            m_BasicResolvers.Add("SdtColMember", new FORMSFLSdtColMemberResolver());
            m_BasicResolvers.Add("FromDefault", new FORMSFLFromDefaultResolver());
            m_BasicResolvers.Add("FromStyle", new FORMSFLFromStyleResolver());
            m_BasicResolvers.Add("LOADALL", new FORMSFLLOADALLResolver());
            m_BasicResolvers.Add("LOAD", new FORMSFLLOADResolver());
            m_BasicResolvers.Add("REFRESH", new FORMSFLREFRESHResolver());
            m_BasicResolvers.Add("WHENREFRESH", new FORMSFLWHENREFRESHResolver());
            m_BasicResolvers.Add("SUBFILE_ORDER", new FORMSFLSUBFILE_ORDERResolver());
            m_BasicResolvers.Add("REFRESH_TOUT", new FORMSFLREFRESH_TOUTResolver());
            m_BasicResolvers.Add("REFRESH_TOUT_TRIG", new FORMSFLREFRESH_TOUT_TRIGResolver());
            m_BasicResolvers.Add("Enabled", new FORMSFLEnabledResolver());
            m_BasicResolvers.Add("visible", new FORMSFLvisibleResolver());
            m_BasicResolvers.Add("AutoResize", new FORMSFLAutoResizeResolver());
            m_BasicResolvers.Add("HorizontalScroll", new FORMSFLHorizontalScrollResolver());
            m_BasicResolvers.Add("BackColor", new FORMSFLBackColorResolver());
            m_BasicResolvers.Add("ForeColor", new FORMSFLForeColorResolver());
            m_BasicResolvers.Add("Fill", new FORMSFLFillResolver());
            m_BasicResolvers.Add("BorderStyle", new FORMSFLBorderStyleResolver());
            m_BasicResolvers.Add("BorderWidth", new FORMSFLBorderWidthResolver());
            // Font attributes each have their own resolver. FontItalic, FontUnderline and
            // FontStrikethru share identical visibility and applicability rules.
            m_BasicResolvers.Add("FontSize", new FORMSFLFontSizeResolver());
            m_BasicResolvers.Add("FontName", new FORMSFLFontNameResolver());
            m_BasicResolvers.Add("FontBold", new FORMSFLFontBoldResolver());
            m_BasicResolvers.Add("FontItalic", new FORMSFLFontItalicResolver());
            m_BasicResolvers.Add("FontUnderline", new FORMSFLFontUnderlineResolver());
            m_BasicResolvers.Add("FontStrikethru", new FORMSFLFontStrikethruResolver());
            // The Title and Lines groups pair resolvers for non-Text forms with ...Text resolvers
            // that apply only when FormType compares as zero against Text. The ...Text resolvers
            // return plain color-name strings.
            m_BasicResolvers.Add("TitleFont", new FORMSFLTitleFontResolver());
            m_BasicResolvers.Add("TitleBackColor", new FORMSFLTitleBackColorResolver());
            m_BasicResolvers.Add("TitleColor", new FORMSFLTitleColorResolver());
            m_BasicResolvers.Add("TitleBackColorText", new FORMSFLTitleBackColorTextResolver());
            m_BasicResolvers.Add("TitleForeColorText", new FORMSFLTitleForeColorTextResolver());
            m_BasicResolvers.Add("LinesFont", new FORMSFLLinesFontResolver());
            m_BasicResolvers.Add("LinesBackColor", new FORMSFLLinesBackColorResolver());
            m_BasicResolvers.Add("LinesColor", new FORMSFLLinesColorResolver());
            m_BasicResolvers.Add("LinesBackColorText", new FORMSFLLinesBackColorTextResolver());
            m_BasicResolvers.Add("LinesForeColorText", new FORMSFLLinesForeColorTextResolver());
            // Left and Top default to 10 and Width to 30. Height defaults to 4 or 80 depending on
            // FormType.
            m_BasicResolvers.Add("Left", new FORMSFLLeftResolver());
            m_BasicResolvers.Add("Top", new FORMSFLTopResolver());
            m_BasicResolvers.Add("Width", new FORMSFLWidthResolver());
            // Width also has a custom default resolver in the separate custom-default map, beside
            // the default that FORMSFLWidthResolver supplies itself.
            m_CustomDefaultResolver.Add("Width", new FormGridWidthDefaultResolver()); 
            m_BasicResolvers.Add("Height", new FORMSFLHeightResolver());

            // Set after all property resolvers. Its dependency list includes UserMode and
            // ControlType, the names the resolvers above read from context.
            m_ContextResolver = new FORMWNDContextResolver();
        }

        /// <summary>
        /// Private nested context resolver. Its only shown behaviour is reporting its dependency
        /// list.
        /// </summary>
        private class FORMWNDContextResolver : ContextResolverBase
        {
            #region ContextResolverBase Members
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
            #endregion

            /// <summary>
            /// Twenty names, initialized per instance. GetDependencies returns this array itself,
            /// not a copy.
            /// </summary>
            private string[] m_Dependencies = 
            {
                "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl"
            };
        }
    }
}
