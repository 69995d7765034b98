/*
 * Maps each property name of this control kind to the objects that answer questions about that
 * property, and supplies the context names those answers may read. The constructor fills tables
 * inherited from ResolverFactoryBase, keyed by property name. Each property gets a basic resolver,
 * and some also get separate default, valid-value, applicability or after-set objects taken from
 * the shared CaldaTro.Common.Resolvers namespace. This type only registers entries; it holds no
 * lookup code of its own.
 */
namespace CaldaTro.Resolvers
{
	#region Using

	using Jalnora.Architecture.Common.Entities;

	#endregion

	#region PropertyResolverFactory

	/// <summary>
	/// The whole state of this sealed factory is the tables filled in the constructor plus one
	/// context resolver; it adds no methods of its own.
	/// </summary>
	public sealed class HTMLSFLFSPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{

		#region Constructors
		/// <summary>
		/// Every registration happens here, once per instance, so each new factory object carries
		/// its own resolver instances. The region blocks alternate between tables so that each
		/// property's entries sit together. Within this constructor no key is added twice to the
		/// same table.
		/// </summary>
		public HTMLSFLFSPropertyResolverFactory()
		{

			#region Basic Resolvers

			// The basic table holds the HTMLSFLFS resolvers defined alongside this factory. For a
			// property such as BackColorStyle, one object answers the default, valid-value,
			// applicability and value-list questions together.
			m_BasicResolvers.Add("HelpKeyword", new HTMLSFLFSHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLSFLFSidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLSFLFSIsAbstractLayoutControlResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			// Custom defaults live in a table separate from the basic one, so GxObjClass ends up
			// with both a shared ObjClsDefaultResolver and its own HTMLSFLFSGxObjClassResolver,
			// which is registered just below.
			m_CustomDefaultResolver.Add("GxObjClass", new CaldaTro.Common.Resolvers.ObjClsDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("GxObjClass", new HTMLSFLFSGxObjClassResolver());
			m_BasicResolvers.Add("ControlName", new HTMLSFLFSControlNameResolver());
			#endregion Basic Resolvers

			#region Custom Valid-Value Resolvers

			// ControlName is the only property here with a custom valid-value resolver. It also
			// gets a custom default just after, which gives it three registrations across three
			// tables.
			m_CustomValidResolver.Add("ControlName", new CaldaTro.Common.Resolvers.ControlNameValidResolver());
			#endregion Custom Valid-Value Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("ControlName", new CaldaTro.Common.Resolvers.OBJ_CTRL_NAME_DefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("SdtColMember", new HTMLSFLFSSdtColMemberResolver());
			m_BasicResolvers.Add("RenderingMode", new HTMLSFLFSRenderingModeResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("BaseClass", new CaldaTro.Common.Resolvers.ControlBaseClassDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("BaseClass", new HTMLSFLFSBaseClassResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("Class", new CaldaTro.Common.Resolvers.ControlClassDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("Class", new HTMLSFLFSClassResolver());
			m_BasicResolvers.Add("idDataSelector", new HTMLSFLFSidDataSelectorResolver());
			m_BasicResolvers.Add("idDataSelectorParms", new HTMLSFLFSidDataSelectorParmsResolver());
			#endregion Basic Resolvers

			#region Custom Apply Resolvers

			// idDataSelectorParms is the only property with a custom applicability resolver, and
			// it pairs with the basic resolver registered just above.
			m_CustomApplicableResolver.Add("idDataSelectorParms", new CaldaTro.Common.Resolvers.DataSelectorParamsApplyResolver());
			#endregion Custom Apply Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("ControlBaseTable", new HTMLSFLFSControlBaseTableResolver());
			m_BasicResolvers.Add("ControlOrder", new HTMLSFLFSControlOrderResolver());
			m_BasicResolvers.Add("ControlWhere", new HTMLSFLFSControlWhereResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("ControlWhere", new CaldaTro.Common.Resolvers.ControlWhereDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("AllowDrop", new HTMLSFLFSAllowDropResolver());
			m_BasicResolvers.Add("AllowDrag", new HTMLSFLFSAllowDragResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("NotifyContextChange", new CaldaTro.Common.Resolvers.AttControlInheritDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("NotifyContextChange", new HTMLSFLFSNotifyContextChangeResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("title", new CaldaTro.Common.Resolvers.TooltipDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("title", new HTMLSFLFStitleResolver());
			m_BasicResolvers.Add("align", new HTMLSFLFSalignResolver());
			m_BasicResolvers.Add("backgroundGX", new HTMLSFLFSbackgroundGXResolver());
			m_BasicResolvers.Add("borderColor", new HTMLSFLFSborderColorResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("borderColor", new CaldaTro.Common.Resolvers.BorderColorDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("GxWidth", new HTMLSFLFSGxWidthResolver());
			m_BasicResolvers.Add("GxHeight", new HTMLSFLFSGxHeightResolver());
			m_BasicResolvers.Add("rules", new HTMLSFLFSrulesResolver());
			m_BasicResolvers.Add("cellPadding", new HTMLSFLFScellPaddingResolver());
			m_BasicResolvers.Add("cellSpacing", new HTMLSFLFScellSpacingResolver());
			m_BasicResolvers.Add("Border", new HTMLSFLFSBorderResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("Border", new CaldaTro.Common.Resolvers.ControlBorderWidthDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("Internalname", new HTMLSFLFSInternalnameResolver());
			m_BasicResolvers.Add("SflRender", new HTMLSFLFSSflRenderResolver());
			m_BasicResolvers.Add("MaxCols", new HTMLSFLFSMaxColsResolver());
			m_BasicResolvers.Add("multi_columns", new HTMLSFLFSmulti_columnsResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("multi_columns", new CaldaTro.Common.Resolvers.MultipleColumnsDefaultResolver());
			#endregion Custom Default Resolvers

			#region Custom After Set Handlers

			// multi_columns is the only property with an after-set handler, a
			// CompositeTypeAfterSetValueHandler, in addition to its basic and custom default
			// entries. The four suffixed multi_columns properties that follow get basic resolvers
			// only.
			m_AfterSetHandlersResolver.Add("multi_columns", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			#endregion Custom After Set Handlers

			#region Basic Resolvers

			m_BasicResolvers.Add("multi_columns_xs", new HTMLSFLFSmulti_columns_xsResolver());
			m_BasicResolvers.Add("multi_columns_sm", new HTMLSFLFSmulti_columns_smResolver());
			m_BasicResolvers.Add("multi_columns_md", new HTMLSFLFSmulti_columns_mdResolver());
			m_BasicResolvers.Add("multi_columns_lg", new HTMLSFLFSmulti_columns_lgResolver());
			m_BasicResolvers.Add("MaxRows", new HTMLSFLFSMaxRowsResolver());
			m_BasicResolvers.Add("BackColorStyle", new HTMLSFLFSBackColorStyleResolver());
			m_BasicResolvers.Add("BackColorOdd", new HTMLSFLFSBackColorOddResolver());
			m_BasicResolvers.Add("BackColorEven", new HTMLSFLFSBackColorEvenResolver());
			m_BasicResolvers.Add("AllBackColor", new HTMLSFLFSAllBackColorResolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("AllBackColor", new CaldaTro.Common.Resolvers.AllBackColorDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("LinesBackColor", new HTMLSFLFSLinesBackColorResolver());
			m_BasicResolvers.Add("LinesBackColor2", new HTMLSFLFSLinesBackColor2Resolver());
			#endregion Basic Resolvers

			#region Custom Default Resolvers

			m_CustomDefaultResolver.Add("LinesBackColor2", new CaldaTro.Common.Resolvers.LinesBackColorEvenDefaultResolver());
			#endregion Custom Default Resolvers

			#region Basic Resolvers

			m_BasicResolvers.Add("visible", new HTMLSFLFSvisibleResolver());
			m_BasicResolvers.Add("AllowCollapsing", new HTMLSFLFSAllowCollapsingResolver());
			m_BasicResolvers.Add("Collapsed", new HTMLSFLFSCollapsedResolver());
			m_BasicResolvers.Add("IdRecordCount", new HTMLSFLFSIdRecordCountResolver());
			m_BasicResolvers.Add("IdPageCount", new HTMLSFLFSIdPageCountResolver());
			m_BasicResolvers.Add("IdCurrentPage", new HTMLSFLFSIdCurrentPageResolver());
			#endregion Basic Resolvers

			// The context resolver is created last, and the assignment replaces whatever
			// m_ContextResolver held before. Its name list includes UserMode and FormType, the
			// context values that the resolvers in HTMLSFLFSResolvers read through
			// TypedCompareFromContext and CompareFromContext.
			m_ContextResolver = new TXT_CONTROLContextResolver(); 
		}
		#endregion Constructors

		#region Context Resolver
		/// <summary>
		/// Because this class is nested and private, only this factory can create it. Its override
		/// of GetDependencies publishes a fixed list of property names.
		/// </summary>
		private class TXT_CONTROLContextResolver : CaldaTro.Common.Resolvers.ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				// Every call returns the same array instance, so a caller that writes into the
				// array changes the list for all later callers.
				return m_Dependencies;
			}

			/// <summary>
			/// Twenty names in a fixed order. idIsSDControl and BackColorStyle also have basic
			/// resolvers registered in this factory, and UserMode and FormType are the names the
			/// resolvers of this namespace read from context.
			/// </summary>
			private string[] m_Dependencies = new string[] 
			{ 
				"UserMode"
				,"OBJ_TYPE"
				,"HAS_DOMAIN"
				,"OBJ_DATATYPE"
				,"VarDimsProtected"
				,"AttEditReadonly"
				,"ColReadOnly"
				,"FormType"
				,"idATTISFORMULA"
				,"AttType"
				,"idIsSDControl"
				,"ControlType"
				,"AutoResize"
				,"IsUserControlWithDynamicValues"
				,"DataSourceFrom"
				,"EditAutocomplete"
				,"InputType"
				,"IsUserControl"
				,"BackColorStyle"
				,"ReadOnly"
			};
		}
		#endregion Context Resolver
	}
	#endregion PropertyResolverFactory
}
