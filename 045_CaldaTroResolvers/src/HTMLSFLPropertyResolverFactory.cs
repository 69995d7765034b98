/*
 * Builds the property resolution table for the HTMLSFL orientation. The constructor fills the
 * resolver collections inherited from ResolverFactoryBase, keyed by property name, and then
 * installs a nested context resolver. Each property registered here gets one basic resolver, and
 * some also get a custom default, validity or applicability resolver under the same key in a
 * separate collection. The nested context resolver only reports a fixed list of property names
 * through GetDependencies. All registration happens in the constructor, so every instance built
 * here starts from the same table.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	/// <summary>Implements the default properties behaviour for the HTMLSFL orientation.</summary>
	public sealed class HTMLSFLPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The base constructor runs before this body. The inherited collections are filled here
		/// but not created here, and each key must match its property name exactly as written,
		/// including mixed casing such as "title" beside "TitleColor".
		/// </summary>
		public HTMLSFLPropertyResolverFactory()
			: base()
		{
			#region Basic Resolvers Registration

			// Basic resolvers are the main per-property entries, and every property below has one.
			m_BasicResolvers.Add("HelpKeyword", new HTMLSFLHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLSFLidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLSFLIsAbstractLayoutControlResolver());
			
			// GxObjClass is the first property with two resolvers. The default resolver goes into
			// a different collection under the same key, so registering it before the basic one
			// does not clash.
			m_CustomDefaultResolver.Add("GxObjClass", new ObjClsDefaultResolver());
			m_BasicResolvers.Add("GxObjClass", new HTMLSFLGxObjClassResolver());
			m_BasicResolvers.Add("ControlName", new HTMLSFLControlNameResolver());
			// ControlName has the fullest registration here, with basic, validity and default
			// resolvers all keyed by the same name.
			m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
			m_BasicResolvers.Add("ControlBaseTable", new HTMLSFLControlBaseTableResolver());
			m_BasicResolvers.Add("ControlOrder", new HTMLSFLControlOrderResolver());
			m_BasicResolvers.Add("ControlWhere", new HTMLSFLControlWhereResolver());
			// ControlWhere pairs its basic resolver with a shared default resolver that is not
			// specific to HTMLSFL.
			m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver());
			m_BasicResolvers.Add("idDataSelector", new HTMLSFLidDataSelectorResolver());
			m_BasicResolvers.Add("idDataSelectorParms", new HTMLSFLidDataSelectorParmsResolver());
			// idDataSelectorParms is the only property here with an applicability resolver.
			m_CustomApplicableResolver.Add("idDataSelectorParms", new DataSelectorParamsApplyResolver());
			m_BasicResolvers.Add("SdtColMember", new HTMLSFLSdtColMemberResolver());

			m_BasicResolvers.Add("rules", new HTMLSFLrulesResolver());
			m_BasicResolvers.Add("Internalname", new HTMLSFLInternalnameResolver());

			m_BasicResolvers.Add("SflRender", new HTMLSFLSflRenderResolver());
			// BaseClass and Class register their default resolver before the basic one, as
			// GxObjClass does. Because the entries land in separate collections, the order only
			// affects the sequence of calls.
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLSFLBaseClassResolver());
			m_CustomDefaultResolver.Add("Class", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("Class", new HTMLSFLClassResolver());
			m_BasicResolvers.Add("AutoResize", new HTMLSFLAutoResizeResolver());
			m_BasicResolvers.Add("GxWidth", new HTMLSFLGxWidthResolver());
			m_BasicResolvers.Add("GxHeight", new HTMLSFLGxHeightResolver());
			m_BasicResolvers.Add("backgroundGX", new HTMLSFLbackgroundGXResolver());
			m_BasicResolvers.Add("Border", new HTMLSFLBorderResolver());
			m_CustomDefaultResolver.Add("Border", new ControlBorderWidthDefaultResolver());
			m_BasicResolvers.Add("BackColorStyle", new HTMLSFLBackColorStyleResolver());
			m_BasicResolvers.Add("BackStyle", new HTMLSFLBackStyleResolver());
			m_BasicResolvers.Add("AllBackColor", new HTMLSFLAllBackColorResolver());
			m_CustomDefaultResolver.Add("AllBackColor", new AllBackColorDefaultResolver());
			m_BasicResolvers.Add("BackColorOdd", new HTMLSFLBackColorOddResolver());
			m_BasicResolvers.Add("BackColorEven", new HTMLSFLBackColorEvenResolver());
			m_BasicResolvers.Add("borderColor", new HTMLSFLborderColorResolver());
			m_CustomDefaultResolver.Add("borderColor", new BorderColorDefaultResolver());
			m_BasicResolvers.Add("MaxCols", new HTMLSFLMaxColsResolver());
			m_BasicResolvers.Add("MaxRows", new HTMLSFLMaxRowsResolver());
			// The title property takes its default from a tooltip default resolver.
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLSFLtitleResolver());
			m_BasicResolvers.Add("visible", new HTMLSFLvisibleResolver());
			m_BasicResolvers.Add("LinesColor", new HTMLSFLLinesColorResolver());
			m_CustomDefaultResolver.Add("LinesColor", new LinesForeColorDefaultResolver());
			m_BasicResolvers.Add("LinesBackColor", new HTMLSFLLinesBackColorResolver());
			m_CustomDefaultResolver.Add("LinesBackColor", new LinesBackColorDefaultResolver());
			m_BasicResolvers.Add("LinesBackColor2", new HTMLSFLLinesBackColor2Resolver());
			m_CustomDefaultResolver.Add("LinesBackColor2", new LinesBackColorEvenDefaultResolver());
			m_BasicResolvers.Add("LinesFont", new HTMLSFLLinesFontResolver());
			m_CustomDefaultResolver.Add("LinesFont", new LinesFontDefaultResolver());
			m_BasicResolvers.Add("TitleColor", new HTMLSFLTitleColorResolver());
			m_CustomDefaultResolver.Add("TitleColor", new TitleForeColorDefaultResolver());
			m_BasicResolvers.Add("TitleBackColor", new HTMLSFLTitleBackColorResolver());
			m_CustomDefaultResolver.Add("TitleBackColor", new TitleBackColorDefaultResolver());
			m_BasicResolvers.Add("TitleFont", new HTMLSFLTitleFontResolver());
			m_CustomDefaultResolver.Add("TitleFont", new TitleFontDefaultResolver());
			m_BasicResolvers.Add("IdRecordCount", new HTMLSFLIdRecordCountResolver());
			m_BasicResolvers.Add("IdPageCount", new HTMLSFLIdPageCountResolver());
			m_BasicResolvers.Add("IdCurrentPage", new HTMLSFLIdCurrentPageResolver());
			m_BasicResolvers.Add("align", new HTMLSFLalignResolver());
			m_BasicResolvers.Add("cellPadding", new HTMLSFLcellPaddingResolver());
			m_BasicResolvers.Add("cellSpacing", new HTMLSFLcellSpacingResolver());
			m_BasicResolvers.Add("Sortable", new HTMLSFLSortableResolver());
			m_BasicResolvers.Add("AllowDrop", new HTMLSFLAllowDropResolver());
			m_BasicResolvers.Add("AllowDrag", new HTMLSFLAllowDragResolver());
			// NotifyContextChange takes its default from an attribute-control inherit resolver.
			m_CustomDefaultResolver.Add("NotifyContextChange", new AttControlInheritDefaultResolver());
			m_BasicResolvers.Add("NotifyContextChange", new HTMLSFLNotifyContextChangeResolver());
			m_BasicResolvers.Add("AllowCollapsing", new HTMLSFLAllowCollapsingResolver());
			m_BasicResolvers.Add("Collapsed", new HTMLSFLCollapsedResolver());
			m_BasicResolvers.Add("AllowSelection", new HTMLSFLAllowSelectionResolver());
			m_BasicResolvers.Add("SelectionColor", new HTMLSFLSelectionColorResolver());
			m_BasicResolvers.Add("AllowHover", new HTMLSFLAllowHoverResolver());
			m_BasicResolvers.Add("HoverColor", new HTMLSFLHoverColorResolver());
			
			#endregion

			// The context resolver is assigned only after all property registrations above are
			// done.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		/// <summary>
		/// Nested context resolver whose only override supplies the dependency list below.
		/// </summary>
		class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Returns the field itself rather than a copy, so a caller that writes into the array
			/// changes what every later call returns.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

			/// <summary>
			/// Holds eighteen property names. Two of them, idIsSDControl and AutoResize, also have
			/// basic resolvers registered in the constructor above.
			/// </summary>
			private string[] m_Dependencies = new string[] { 
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA",
				"AttType",
				"idIsSDControl",
				"ControlType", 
				"AutoResize",
				"IsUserControlWithDynamicValues",
				"DataSourceFrom",
				"EditAutocomplete",
				"InputType",
				"IsUserControl",
			};
		}
	}
}
