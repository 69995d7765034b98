/*
 * Builds, once per factory instance, the lookup tables that map each property name of this control
 * to the resolver objects that answer for it, all inside the constructor. The tables are inherited
 * from ResolverFactoryBase and are keyed by plain property-name strings. The basic table holds the
 * widest set of keys; many properties also get a default resolver, and a few add valid, visible,
 * read-only, applicable or after-set entries under the same key. Several keys share one resolver
 * instance, found by reading back an entry added earlier, so those lines depend on their order.
 * The constructor ends by attaching a private context resolver that lists nine further property
 * names as its dependencies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;
namespace CaldaTro.Resolvers {
	/// <summary>
	/// Being sealed, no subclass can add to or change these registrations; everything the factory
	/// holds is set in its constructor and stored in inherited fields.
	/// </summary>
	public sealed class HTMLATTPropertyResolverFactory : ResolverFactoryBase {
		/// <summary>
		/// The same key string ties one property's entries together across the tables, so renaming
		/// a property means editing every line that carries that key, or its entries would fall
		/// under different names.
		/// </summary>
		public HTMLATTPropertyResolverFactory( ) {
			m_BasicResolvers.Add( "HelpKeyword",								new HTMLATTHelpKeywordResolver( ) );
			m_BasicResolvers.Add( "idIsSDControl",								new HTMLATTidIsSDControlResolver( ) );
			m_BasicResolvers.Add( "IsAbstractLayoutControl",					new HTMLATTIsAbstractLayoutControlResolver( ) );
			// For AttType the default entry is written before the basic one, and elsewhere the
			// reverse; no line here reads either entry back, so nothing in this constructor relies
			// on that order.
			m_CustomDefaultResolver.Add( "AttType",								new EXT_ATT_TYPE_DefaultResolver( ) );
			m_BasicResolvers.Add( "AttType",									new HTMLATTAttTypeResolver( ) );
			m_CustomDefaultResolver.Add( "BaseAttType",							new BaseAttTypeDefaultResolver( ) );
			m_BasicResolvers.Add( "BaseAttType",								new HTMLATTBaseAttTypeResolver( ) );
			m_CustomDefaultResolver.Add( "PROP_EXT_BASE_ATT_COLLECTION",		new BaseAttCollectionDefaultResolver( ) );
			m_BasicResolvers.Add( "PROP_EXT_BASE_ATT_COLLECTION",				new HTMLATTPROP_EXT_BASE_ATT_COLLECTIONResolver( ) );
			m_BasicResolvers.Add( "AttName",									new HTMLATTAttNameResolver( ) );
			m_BasicResolvers.Add( "FieldSpecName",								new HTMLATTFieldSpecNameResolver( ) );
			m_BasicResolvers.Add( "AttDateFormat",								new HTMLATTAttDateFormatResolver( ) );
			m_CustomDefaultResolver.Add( "GxObjClass",							new ObjClsDefaultResolver( ) );
			m_BasicResolvers.Add( "GxObjClass",									new HTMLATTGxObjClassResolver( ) );
			m_CustomDefaultResolver.Add( "isVariable",							new IsVariableDefaultResolver( ) );
			m_BasicResolvers.Add( "isVariable",									new HTMLATTisVariableResolver( ) );
			m_CustomDefaultResolver.Add( "isAttribute",							new IsAttributeDefaultResolver( ) );
			m_BasicResolvers.Add( "isAttribute",								new HTMLATTisAttributeResolver( ) );
			m_CustomDefaultResolver.Add( "ColCount",							new AttCOL_COUNTDefaultResolver( ) );
			m_BasicResolvers.Add( "ColCount",									new HTMLATTColCountResolver( ) );
			m_CustomDefaultResolver.Add( "RowCount",							new AttROW_COUNTDefaultResolver( ) );
			m_BasicResolvers.Add( "RowCount",									new HTMLATTRowCountResolver( ) );
			m_BasicResolvers.Add( "AttID",										new HTMLATTAttIDResolver( ) );
			m_CustomDefaultResolver.Add( "PROP_SDT_ITEM_OBJECT",				new SdtItemObjectDefaultResolver( ) );
			m_BasicResolvers.Add( "PROP_SDT_ITEM_OBJECT",						new HTMLATTPROP_SDT_ITEM_OBJECTResolver( ) );
			m_CustomDefaultResolver.Add( "BaseClass",							new ControlBaseClassDefaultResolver( ) );
			m_BasicResolvers.Add( "BaseClass",									new HTMLATTBaseClassResolver( ) );
			m_CustomDefaultResolver.Add( "Class",								new ControlClassDefaultResolver( ) );
			m_BasicResolvers.Add( "Class",										new HTMLATTClassResolver( ) );
			m_CustomDefaultResolver.Add( "IsEnumerated",						new IsEnumeratedDefaultResolver( ) );
			m_BasicResolvers.Add( "IsEnumerated",								new HTMLATTIsEnumeratedResolver( ) );
			// IDEnumDefinedValues is registered in four tables (basic, valid, default and
			// after-set), the largest set of kinds any property gets here apart from AttCollection
			// and ControlName, which also have four each.
			m_BasicResolvers.Add( "IDEnumDefinedValues",						new HTMLATTIDEnumDefinedValuesResolver( ) );
			m_CustomValidResolver.Add( "IDEnumDefinedValues",					new EnumValuesValidResolver( ) );
			m_CustomDefaultResolver.Add( "IDEnumDefinedValues",					new EnumValuesDefaultResolver( ) );
			m_AfterSetHandlersResolver.Add( "IDEnumDefinedValues",				new EnumValuesAfterSetHandler( ) );
			m_BasicResolvers.Add( "ControlName",								new HTMLATTControlNameResolver( ) );
			// ControlName gets a valid resolver and a visible resolver besides its basic and
			// default ones; the visible entry is one of only two in this constructor, the other
			// being eventGX.
			m_CustomValidResolver.Add( "ControlName",							new ControlNameValidResolver( ) );
			m_CustomDefaultResolver.Add( "ControlName",							new OBJ_CTRL_NAME_DefaultResolver( ) );
			m_CustomVisibleResolver.Add( "ControlName",							new ControlNameVisibleResolver( ) );
			m_BasicResolvers.Add( "RowIndex",									new HTMLATTRowIndexResolver( ) );
			m_BasicResolvers.Add( "ColIndex",									new HTMLATTColIndexResolver( ) );
			m_BasicResolvers.Add( "FieldSpecifier",								new HTMLATTFieldSpecifierResolver( ) );
			m_BasicResolvers.Add( "AttNumDim",									new HTMLATTAttNumDimResolver( ) );
			m_CustomDefaultResolver.Add( "AttNumDim",							new DimensionsDefaultResolver( ) );
			m_BasicResolvers.Add( "AttCollection",								new HTMLATTAttCollectionResolver( ) );
			m_CustomDefaultResolver.Add( "AttCollection",						new AttCollectionDefaultResolver( ) );
			// AttCollection is one of two properties with a read-only resolver, GxFormat being the
			// other, and it also has its own valid and default entries.
			m_CustomValidResolver.Add( "AttCollection",							new AttCollectionValidResolver( ) );
			m_CustomReadOnlyResolver.Add( "AttCollection",						new AttCollectionReadonlyResolver( ) );
			m_BasicResolvers.Add( "BackStyle",									new HTMLATTBackStyleResolver( ) );
			m_BasicResolvers.Add( "ReturnOnClick",								new HTMLATTReturnOnClickResolver( ) );
			m_BasicResolvers.Add( "eventGX",									new HTMLATTeventGXResolver( ) );
			// eventGX has no default entry, only a visible resolver added next to its basic one.
			m_CustomVisibleResolver.Add( "eventGX",								new OnClickEventVisibleResolver( ) );
			m_BasicResolvers.Add( "CaptionClass",								new HTMLATTCaptionClassResolver( ) );
			m_BasicResolvers.Add( "CaptionPosition",							new HTMLATTCaptionPositionResolver( ) );
			m_BasicResolvers.Add( "CaptionExpression",							new HTMLATTCaptionExpressionResolver( ) );
			// CaptionExpression gets an after-set handler, one of three properties to do so, with
			// IDEnumDefinedValues and AutoResize.
			m_AfterSetHandlersResolver.Add( "CaptionExpression",				new CaptionExpressionAfterSetValueHandler( ) );
			m_CustomDefaultResolver.Add( "CaptionExpression",					new CaptionExpressionDefaultResolver( ) );
			m_CustomDefaultResolver.Add( "CaptionValue",						new BtnCaptionDefaultResolver( ) );
			m_BasicResolvers.Add( "CaptionValue",								new HTMLATTCaptionValueResolver( ) );
			m_BasicResolvers.Add( "FontBold",									new HTMLATTFontBoldResolver( ) );
			m_BasicResolvers.Add( "FontItalic",									new HTMLATTFontItalicResolver( ) );
			m_BasicResolvers.Add( "FontName",									new HTMLATTFontNameResolver( ) );
			m_BasicResolvers.Add( "FontSize",									new HTMLATTFontSizeResolver( ) );
			m_BasicResolvers.Add( "FontStrikethru",								new HTMLATTFontStrikethruResolver( ) );
			m_BasicResolvers.Add( "FontUnderline",								new HTMLATTFontUnderlineResolver( ) );
			m_BasicResolvers.Add( "Link",										new HTMLATTLinkResolver( ) );
			m_BasicResolvers.Add( "Text",										new HTMLATTTextResolver( ) );
			m_BasicResolvers.Add( "Internalname",								new HTMLATTInternalnameResolver( ) );
			m_BasicResolvers.Add( "ControlType",								new HTMLATTControlTypeResolver( ) );
			m_CustomDefaultResolver.Add( "ControlType",							new WebControlTypeDefaultResolver( ) );
			m_CustomValidResolver.Add( "ControlType",							new WebControlTypeValidResolver( ) );
			m_BasicResolvers.Add( "IsUserControl",								new HTMLATTIsUserControlResolver( ) );
			m_CustomDefaultResolver.Add( "IsUserControl",						new IsUserControlDefaultResolver( ) );
			m_BasicResolvers.Add( "IsUserControlWithFixedValues",				new HTMLATTIsUserControlWithFixedValuesResolver( ) );
			m_CustomDefaultResolver.Add( "IsUserControlWithFixedValues",		new IsUserControlWithFixedValuesDefaultResolver( ) );
			m_BasicResolvers.Add( "IsUserControlWithDynamicValues",				new HTMLATTIsUserControlWithDynamicValuesResolver( ) );
			m_CustomDefaultResolver.Add( "IsUserControlWithDynamicValues",		new IsUserControlWithDynamicValuesDefaultResolver( ) );
			m_BasicResolvers.Add( "IsUserControlWithCustomValues",				new HTMLATTIsUserControlWithCustomValuesResolver( ) );
			m_CustomDefaultResolver.Add( "IsUserControlWithCustomValues",		new IsUserControlWithCustomValuesDefaultResolver( ) );
			m_BasicResolvers.Add( "DataSourceFrom",								new HTMLATTDataSourceFromResolver( ) );
			m_CustomValidResolver.Add( "DataSourceFrom",						new DataSourceFromValidResolver( ) );
			m_CustomDefaultResolver.Add( "DataSourceFrom",						new DataSourceFromDefaultResolver( ) );
			m_BasicResolvers.Add( "DataProvider",								new HTMLATTDataProviderResolver( ) );
			// This AttControlInheritDefaultResolver instance becomes the shared default for twelve
			// keys: DataProvider itself plus eleven later properties that read it back through the
			// indexer.
			m_CustomDefaultResolver.Add( "DataProvider",						new AttControlInheritDefaultResolver( ) );
			m_BasicResolvers.Add( "DataProviderParameters",						new HTMLATTDataProviderParametersResolver( ) );
			// The indexer reads back the entry added for DataProvider, so this line and every
			// later line that does the same must stay after that Add; moved above it, the lookup
			// would find no DataProvider entry. One object then serves all these keys, so any
			// state it keeps is shared among them.
			m_CustomDefaultResolver.Add( "DataProviderParameters",				m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "ControlValues",								new HTMLATTControlValuesResolver( ) );
			m_CustomDefaultResolver.Add( "ControlValues",						new ControlValuesDefaultResolver( ) );
			m_CustomValidResolver.Add( "ControlValues",							new ControlValuesValidResolver( ) );
			m_BasicResolvers.Add( "InputType",									new HTMLATTInputTypeResolver( ) );
			m_CustomDefaultResolver.Add( "InputType",							new InputTypeDefaultResolver( ) );
			m_BasicResolvers.Add( "EditAutocomplete",							new HTMLATTEditAutocompleteResolver( ) );
			m_CustomDefaultResolver.Add( "EditAutocomplete",					new SuggestDefaultResolver( ) );
			m_CustomValidResolver.Add( "EditAutocomplete",						new SuggestValidResolver( ) );
			// EditAutocomplete is one of two properties with an applicable resolver,
			// AutoCapitalization being the other, and it also has its own default and valid
			// entries.
			m_CustomApplicableResolver.Add( "EditAutocomplete",					new SuggestApplyResolver( ) );
			m_BasicResolvers.Add( "ControlItemValues",							new HTMLATTControlItemValuesResolver( ) );
			m_CustomDefaultResolver.Add( "ControlItemValues",					new ItemValuesDefaultResolver( ) );
			m_BasicResolvers.Add( "DPItemValuesFieldSpecifier",					new HTMLATTDPItemValuesFieldSpecifierResolver( ) );
			m_CustomDefaultResolver.Add( "DPItemValuesFieldSpecifier",			new DataProviderItemValuesDefaultResolver( ) );
			m_CustomValidResolver.Add( "DPItemValuesFieldSpecifier",			new DataProviderItemValuesValidResolver( ) );
			m_BasicResolvers.Add( "DPItemDescriptionFieldSpecifier",			new HTMLATTDPItemDescriptionFieldSpecifierResolver( ) );
			m_CustomDefaultResolver.Add( "DPItemDescriptionFieldSpecifier",		new DataProviderItemDescriptionsDefaultResolver( ) );
			m_CustomValidResolver.Add( "DPItemDescriptionFieldSpecifier",		new DataProviderItemDescriptionsValidResolver( ) );
			m_BasicResolvers.Add( "ControlItemDescription",						new HTMLATTControlItemDescriptionResolver( ) );
			// ControlItemDescription reuses the DataProvider default rather than an item-specific
			// one, unlike the two DP item field specifiers just above, which each get their own
			// default and valid resolvers.
			m_CustomDefaultResolver.Add( "ControlItemDescription",				m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "FilterOperator",								new HTMLATTFilterOperatorResolver( ) );
			m_CustomDefaultResolver.Add( "FilterOperator",						m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "MaxItems",									new HTMLATTMaxItemsResolver( ) );
			m_CustomDefaultResolver.Add( "MaxItems",							m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "ControlSortDescription",						new HTMLATTControlSortDescriptionResolver( ) );
			m_CustomDefaultResolver.Add( "ControlSortDescription",				m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "CaseSensitive",								new HTMLATTCaseSensitiveResolver( ) );
			m_CustomDefaultResolver.Add( "CaseSensitive",						m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "ControlDirection",							new HTMLATTControlDirectionResolver( ) );
			m_CustomDefaultResolver.Add( "ControlDirection",					m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "ControlTitle",								new HTMLATTControlTitleResolver( ) );
			m_CustomDefaultResolver.Add( "ControlTitle",						m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "ControlCheckValue",							new HTMLATTControlCheckValueResolver( ) );
			m_CustomDefaultResolver.Add( "ControlCheckValue",					new CheckedValueDefaultResolver( ) );
			// This valid resolver is created once and reused below for ControlUnCheckValue, so
			// both properties are checked by the same instance.
			m_CustomValidResolver.Add( "ControlCheckValue",						new CheckedUncheckedValueValidResolver( ) );
			m_BasicResolvers.Add( "ControlUnCheckValue",						new HTMLATTControlUnCheckValueResolver( ) );
			m_CustomDefaultResolver.Add( "ControlUnCheckValue",					new UncheckedValueDefaultResolver( ) );
			// Reads back the ControlCheckValue valid resolver, so it must stay below the line that
			// adds it; the two properties keep separate default resolvers, one for the checked
			// value and one for the unchecked value.
			m_CustomValidResolver.Add( "ControlUnCheckValue",					m_CustomValidResolver[ "ControlCheckValue" ] );
			m_BasicResolvers.Add( "ControlWhere",								new HTMLATTControlWhereResolver( ) );
			m_CustomDefaultResolver.Add( "ControlWhere",						new ControlWhereDefaultResolver( ) );
			m_BasicResolvers.Add( "ControlRestrictedBy",						new HTMLATTControlRestrictedByResolver( ) );
			m_CustomDefaultResolver.Add( "ControlRestrictedBy",					new ControlRestrictedByDefaultResolver( ) );
			// count has only a basic entry, with no default or other resolver beside it.
			m_BasicResolvers.Add( "count",										new HTMLATTcountResolver( ) );
			m_BasicResolvers.Add( "AddEmptyItem",								new HTMLATTAddEmptyItemResolver( ) );
			// AddEmptyItem and EmptyItemText both fall back to the shared DataProvider default,
			// adding two more keys to that single instance.
			m_CustomDefaultResolver.Add( "AddEmptyItem",						m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "EmptyItemText",								new HTMLATTEmptyItemTextResolver( ) );
			m_CustomDefaultResolver.Add( "EmptyItemText",						m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "AutoCorrection",								new HTMLATTAutoCorrectionResolver( ) );
			m_CustomDefaultResolver.Add( "AutoCorrection",						new AutoCorrectionDefaultResolver( ) );
			m_BasicResolvers.Add( "AutoCapitalization",							new HTMLATTAutoCapitalizationResolver( ) );
			// The Apply namespace is not among the using directives, so the type is qualified;
			// inside namespace CaldaTro.Resolvers, C# resolves Common against the enclosing
			// CaldaTro namespace, giving CaldaTro.Common.Resolvers.Apply.
			m_CustomApplicableResolver.Add( "AutoCapitalization",				new Common.Resolvers.Apply.AutoCapitalizationApplyResolver( ) );
			// The Default namespace is already imported; qualifying the name here ties the type to
			// that namespace in particular.
			m_CustomDefaultResolver.Add( "AutoCapitalization",					new Common.Resolvers.Default.AutoCapitalizationDefaultResolver( ) );
			m_BasicResolvers.Add( "NotifyContextChange",						new HTMLATTNotifyContextChangeResolver( ) );
			m_CustomDefaultResolver.Add( "NotifyContextChange",					m_CustomDefaultResolver[ "DataProvider" ] );
			m_BasicResolvers.Add( "PROP_BLOB_FILENAME",							new HTMLATTPROP_BLOB_FILENAMEResolver( ) );
			m_BasicResolvers.Add( "PROP_BLOB_FILETYPE",							new HTMLATTPROP_BLOB_FILETYPEResolver( ) );
			m_BasicResolvers.Add( "EmptyAsNull",								new HTMLATTEmptyAsNullResolver( ) );
			m_CustomDefaultResolver.Add( "EmptyAsNull",							new EmptyAsNullDefaultResolver( ) );
			m_CustomValidResolver.Add( "EmptyAsNull",							new EmptyAsNullValidResolver( ) );
			m_BasicResolvers.Add( "ReadOnly",									new HTMLATTReadOnlyResolver( ) );
			m_BasicResolvers.Add( "Autocomplete",								new HTMLATTAutocompleteResolver( ) );
			m_CustomDefaultResolver.Add( "Autocomplete",						new InputHistoryDefaultResolver( ) );
			m_BasicResolvers.Add( "IsPassword",									new HTMLATTIsPasswordResolver( ) );
			m_CustomDefaultResolver.Add( "IsPassword",							new IsPasswordDefaultResolver( ) );
			m_BasicResolvers.Add( "PROP_BLOB_DISPLAY",							new HTMLATTPROP_BLOB_DISPLAYResolver( ) );
			m_BasicResolvers.Add( "PROP_BLOB_CONTENTTYPE",						new HTMLATTPROP_BLOB_CONTENTTYPEResolver( ) );
			m_BasicResolvers.Add( "AutoResize",									new HTMLATTAutoResizeResolver( ) );
			m_CustomDefaultResolver.Add( "AutoResize",							new AttAutoResizeDefaultResolver( ) );
			// AutoResize pairs its default resolver with an after-set handler, the last of the
			// three after-set registrations in this constructor.
			m_AfterSetHandlersResolver.Add( "AutoResize",						new AttAutoResizeAfterSetValueHandler() );
			m_BasicResolvers.Add( "GxWidth",									new HTMLATTGxWidthResolver( ) );
			m_CustomDefaultResolver.Add( "GxWidth",								new AttWidthDefaultResolver( ) );
			m_BasicResolvers.Add( "GxHeight",									new HTMLATTGxHeightResolver( ) );
			m_CustomDefaultResolver.Add( "GxHeight",							new AttHeightDefaultResolver( ) );
			m_CustomDefaultResolver.Add( "IsMultiline",							new Common.Resolvers.Default.IsMultilineDefaultResolver( ) );
			m_BasicResolvers.Add( "IsMultiline",								new HTMLATTIsMultilineResolver( ) );
			m_BasicResolvers.Add( "Fill",										new HTMLATTFillResolver( ) );
			m_BasicResolvers.Add( "BackColor",									new HTMLATTBackColorResolver( ) );
			m_CustomDefaultResolver.Add( "BackColor",							new BackColorDefaultResolver( ) );
			m_BasicResolvers.Add( "ForeColor",									new HTMLATTForeColorResolver( ) );
			m_CustomDefaultResolver.Add( "ForeColor",							new ForeColorDefaultResolver( ) );
			m_BasicResolvers.Add( "Font",										new HTMLATTFontResolver( ) );
			m_CustomDefaultResolver.Add( "Font",								new FontDefaultResolver( ) );
			m_BasicResolvers.Add( "HorizontalAlignment",						new HTMLATTHorizontalAlignmentResolver( ) );
			m_CustomDefaultResolver.Add( "HorizontalAlignment",					new AttAlignDefaultResolver( ) );
			m_BasicResolvers.Add( "GxFormat",									new HTMLATTGxFormatResolver( ) );
			m_CustomDefaultResolver.Add( "GxFormat",							new ControlAttFormatDefaultResolver( ) );
			// GxFormat adds a read-only resolver next to its basic and default entries.
			m_CustomReadOnlyResolver.Add( "GxFormat",							new FormatReadonlyResolver( ) );
			m_BasicResolvers.Add( "BorderStyle",								new HTMLATTBorderStyleResolver( ) );
			m_BasicResolvers.Add( "Border",										new HTMLATTBorderResolver( ) );
			m_CustomDefaultResolver.Add( "Border",								new ControlBorderWidthDefaultResolver( ) );
			m_BasicResolvers.Add( "alt",										new HTMLATTaltResolver( ) );
			// For title, as for AttType, the default entry precedes the basic one; no line reads
			// either entry back.
			m_CustomDefaultResolver.Add( "title",								new TooltipDefaultResolver( ) );
			m_BasicResolvers.Add( "title",										new HTMLATTtitleResolver( ) );
			m_BasicResolvers.Add( "invitemsg",									new HTMLATTinvitemsgResolver( ) );
			m_CustomDefaultResolver.Add( "invitemsg",							new InviteMessageDefaultResolver( ) );
			m_BasicResolvers.Add( "hspace",										new HTMLATThspaceResolver( ) );
			m_BasicResolvers.Add( "vspace",										new HTMLATTvspaceResolver( ) );
			m_BasicResolvers.Add( "LinkTarget",									new HTMLATTLinkTargetResolver( ) );
			// From visible through AttEditDontAssign, each property gets only a basic entry, with
			// nothing added to the other tables.
			m_BasicResolvers.Add( "visible",									new HTMLATTvisibleResolver() );
			m_BasicResolvers.Add( "enabled",									new HTMLATTenabledResolver() );
			m_BasicResolvers.Add( "USE_DATEPICKER",								new HTMLATTUSE_DATEPICKERResolver() );
			m_BasicResolvers.Add( "FLAT_DATEPICKER",							new HTMLATTFLAT_DATEPICKERResolver() );
			m_BasicResolvers.Add( "AttEditNameProtected",						new HTMLATTAttEditNameProtectedResolver() );
			m_BasicResolvers.Add( "IsStandardVariable",							new HTMLATTIsStandardVariableResolver() );
			m_BasicResolvers.Add( "idIsAutoDefinedVariable",					new HTMLATTidIsAutoDefinedVariableResolver() );
			m_BasicResolvers.Add( "AttEditDisableArrays",						new HTMLATTAttEditDisableArraysResolver() );
			m_BasicResolvers.Add( "AttEditNewVariable",							new HTMLATTAttEditNewVariableResolver() );
			m_BasicResolvers.Add( "AttEditDontAssign",							new HTMLATTAttEditDontAssignResolver() );
			// Assigned after all the tables are filled; each factory instance creates and holds
			// its own context resolver.
			m_ContextResolver =													new TXT_CONTROLContextResolver( );
		}
		/// <summary>
		/// Private and nested, so it is created only by this factory's constructor; its one job
		/// shown here is to report the dependency names below.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase {
			/// <summary>
			/// Returns the field itself rather than a copy, so every call hands back the same
			/// array, and a caller that changed an element would change what later calls return.
			/// </summary>
			public override string[ ] GetDependencies()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// An instance field initialized when each context resolver is created, holding nine
			/// property names; any order the caller relies on is the order written here.
			/// </summary>
			private string[ ]	m_Dependencies = new string[ ] {
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA"
			};
		}
	}
}
