/*
 * Builds the property-resolver tables for one control kind. The constructor fills collections
 * inherited from ResolverFactoryBase, each keyed by a property name, and then installs a context
 * resolver. Each name registered here has an entry in m_BasicResolvers. Many names also get
 * entries in the custom default, valid, visible, read-only, applicable or after-set collections.
 * Some entries are not new objects but are read back from an earlier entry, so one instance can
 * serve several names, and for those names the order of the Add calls matters. The nested context
 * resolver only hands back a fixed list of property names from GetDependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so the tables set up by this constructor are the whole behaviour of the type; all
	/// other logic comes from ResolverFactoryBase.
	/// </summary>
	public sealed class HTMLSFLCOLPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{	
		/// <summary>
		/// Does all its work in the constructor, so every instance starts with the same tables. The
		/// keys are plain strings, so a misspelt name here gives a separate entry rather than an
		/// error.
		/// </summary>
		public HTMLSFLCOLPropertyResolverFactory()
		{
			// A name that only has a basic resolver, like this one, gets no custom default,
			// validity or visibility entry from this factory.
			m_BasicResolvers.Add("HelpKeyword", new CaldaTro.Resolvers.HTMLSFLCOLHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new CaldaTro.Resolvers.HTMLSFLCOLidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new CaldaTro.Resolvers.HTMLSFLCOLIsAbstractLayoutControlResolver());
			// For this key the default entry is added before the basic one, while most keys below
			// add the basic one first; the two calls write to different collections.
			m_CustomDefaultResolver.Add("IsEnumerated", new Common.Resolvers.IsEnumeratedDefaultResolver());
			m_BasicResolvers.Add("IsEnumerated", new CaldaTro.Resolvers.HTMLSFLCOLIsEnumeratedResolver());
			// The key "AttType" also appears in the context resolver's dependency list at the end
			// of the file, so it is both resolved here and reported as a dependency.
			m_CustomDefaultResolver.Add("AttType", new Common.Resolvers.EXT_ATT_TYPE_DefaultResolver());
			m_BasicResolvers.Add("AttType", new CaldaTro.Resolvers.HTMLSFLCOLAttTypeResolver());
			m_CustomDefaultResolver.Add("BaseAttType", new Common.Resolvers.BaseAttTypeDefaultResolver());
			m_BasicResolvers.Add("BaseAttType", new CaldaTro.Resolvers.HTMLSFLCOLBaseAttTypeResolver());
			// This key and PROP_SDT_ITEM_OBJECT keep their upper-case, underscore spelling;
			// lookups match the string exactly as written.
			m_CustomDefaultResolver.Add("PROP_EXT_BASE_ATT_COLLECTION", new Common.Resolvers.BaseAttCollectionDefaultResolver());
			m_BasicResolvers.Add("PROP_EXT_BASE_ATT_COLLECTION", new CaldaTro.Resolvers.HTMLSFLCOLPROP_EXT_BASE_ATT_COLLECTIONResolver());
			m_BasicResolvers.Add("AttName", new CaldaTro.Resolvers.HTMLSFLCOLAttNameResolver());
			m_BasicResolvers.Add("ColEXTSdtCtrlName", new CaldaTro.Resolvers.HTMLSFLCOLColEXTSdtCtrlNameResolver());
			m_BasicResolvers.Add("AttDateFormat", new CaldaTro.Resolvers.HTMLSFLCOLAttDateFormatResolver());
			// Pairs a shared default from Common.Resolvers with a control-specific resolver under
			// the same name, the same pattern as most of the block.
			m_CustomDefaultResolver.Add("GxObjClass", new Common.Resolvers.ObjClsDefaultResolver());
			m_BasicResolvers.Add("GxObjClass", new CaldaTro.Resolvers.HTMLSFLCOLGxObjClassResolver());
			m_CustomDefaultResolver.Add("isVariable", new Common.Resolvers.IsVariableDefaultResolver());
			m_BasicResolvers.Add("isVariable", new CaldaTro.Resolvers.HTMLSFLCOLisVariableResolver());
			m_CustomDefaultResolver.Add("isAttribute", new Common.Resolvers.IsAttributeDefaultResolver());
			m_BasicResolvers.Add("isAttribute", new CaldaTro.Resolvers.HTMLSFLCOLisAttributeResolver());
			// ColCount and RowCount each get their own default resolver class rather than a shared
			// one.
			m_CustomDefaultResolver.Add("ColCount", new Common.Resolvers.AttCOL_COUNTDefaultResolver());
			m_BasicResolvers.Add("ColCount", new CaldaTro.Resolvers.HTMLSFLCOLColCountResolver());
			m_CustomDefaultResolver.Add("RowCount", new Common.Resolvers.AttROW_COUNTDefaultResolver());
			m_BasicResolvers.Add("RowCount", new CaldaTro.Resolvers.HTMLSFLCOLRowCountResolver());
			m_BasicResolvers.Add("ColAttId", new CaldaTro.Resolvers.HTMLSFLCOLColAttIdResolver());
			m_BasicResolvers.Add("FieldSpecifier", new CaldaTro.Resolvers.HTMLSFLCOLFieldSpecifierResolver());
			// Same default-plus-basic pairing as the lines above, here for the SDT item object
			// property.
			m_CustomDefaultResolver.Add("PROP_SDT_ITEM_OBJECT", new Common.Resolvers.SdtItemObjectDefaultResolver());
			m_BasicResolvers.Add("PROP_SDT_ITEM_OBJECT", new CaldaTro.Resolvers.HTMLSFLCOLPROP_SDT_ITEM_OBJECTResolver());
			// ControlName is one of the few names with four entries: basic, validity, default and
			// visibility. It is also the only name with a visibility resolver.
			m_BasicResolvers.Add("ControlName", new CaldaTro.Resolvers.HTMLSFLCOLControlNameResolver());
			m_CustomValidResolver.Add("ControlName", new Common.Resolvers.ControlNameValidResolver());
			m_CustomDefaultResolver.Add("ControlName", new Common.Resolvers.OBJ_CTRL_NAME_DefaultResolver());
			m_CustomVisibleResolver.Add("ControlName", new Common.Resolvers.ControlNameVisibleResolver());
			// BaseClass, Class and ColumnClass each pair a control-specific resolver with their
			// own default from Common.Resolvers.
			m_CustomDefaultResolver.Add("BaseClass", new Common.Resolvers.ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new CaldaTro.Resolvers.HTMLSFLCOLBaseClassResolver());
			m_CustomDefaultResolver.Add("Class", new Common.Resolvers.ControlClassDefaultResolver());
			m_BasicResolvers.Add("Class", new CaldaTro.Resolvers.HTMLSFLCOLClassResolver());
			m_CustomDefaultResolver.Add("ColumnClass", new Common.Resolvers.GridColumnClassDefaultResolver());
			m_BasicResolvers.Add("ColumnClass", new CaldaTro.Resolvers.HTMLSFLCOLColumnClassResolver());
			m_BasicResolvers.Add("ColCtrlName", new CaldaTro.Resolvers.HTMLSFLCOLColCtrlNameResolver());
			m_BasicResolvers.Add("RowIndex", new CaldaTro.Resolvers.HTMLSFLCOLRowIndexResolver());
			m_BasicResolvers.Add("ColIndex", new CaldaTro.Resolvers.HTMLSFLCOLColIndexResolver());
			m_BasicResolvers.Add("ReturnOnClick", new CaldaTro.Resolvers.HTMLSFLCOLReturnOnClickResolver());
			// The names from here down to TitleFormat get a basic resolver only.
			m_BasicResolvers.Add("eventGX", new CaldaTro.Resolvers.HTMLSFLCOLeventGXResolver());
			m_BasicResolvers.Add("LinkTarget", new CaldaTro.Resolvers.HTMLSFLCOLLinkTargetResolver());
			m_BasicResolvers.Add("Fill", new CaldaTro.Resolvers.HTMLSFLCOLFillResolver());
			m_BasicResolvers.Add("TitleFormat", new CaldaTro.Resolvers.HTMLSFLCOLTitleFormatResolver());
			// For AttNumDim the basic entry is added before the default, the reverse of the order
			// used for IsEnumerated above.
			m_BasicResolvers.Add("AttNumDim", new CaldaTro.Resolvers.HTMLSFLCOLAttNumDimResolver());
			m_CustomDefaultResolver.Add("AttNumDim", new Common.Resolvers.DimensionsDefaultResolver());
			// AttCollection gets four entries, and its read-only resolver is the only entry this
			// factory puts in m_CustomReadOnlyResolver.
			m_BasicResolvers.Add("AttCollection", new CaldaTro.Resolvers.HTMLSFLCOLAttCollectionResolver());
			m_CustomDefaultResolver.Add("AttCollection", new Common.Resolvers.AttCollectionDefaultResolver());
			m_CustomValidResolver.Add("AttCollection", new Common.Resolvers.AttCollectionValidResolver());
			m_CustomReadOnlyResolver.Add("AttCollection", new Common.Resolvers.AttCollectionReadonlyResolver());
			// Only the title back colour gets a custom default; the other title style names that
			// follow have a basic resolver alone.
			m_BasicResolvers.Add("TitleBackColor", new CaldaTro.Resolvers.HTMLSFLCOLTitleBackColorResolver());
			m_CustomDefaultResolver.Add("TitleBackColor", new Common.Resolvers.TitleBackColorDefaultResolver());
			m_BasicResolvers.Add("TitleBackStyle", new CaldaTro.Resolvers.HTMLSFLCOLTitleBackStyleResolver());
			m_BasicResolvers.Add("TitleFontName", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontNameResolver());
			m_BasicResolvers.Add("TitleFontSize", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontSizeResolver());
			m_BasicResolvers.Add("TitleFontBold", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontBoldResolver());
			m_BasicResolvers.Add("TitleFontItalic", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontItalicResolver());
			m_BasicResolvers.Add("TitleFontUnderline", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontUnderlineResolver());
			m_BasicResolvers.Add("TitleFontStrikethru", new CaldaTro.Resolvers.HTMLSFLCOLTitleFontStrikethruResolver());
			// The body font names mirror the Title* names above, each with a basic resolver only.
			m_BasicResolvers.Add("FontBold", new CaldaTro.Resolvers.HTMLSFLCOLFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new CaldaTro.Resolvers.HTMLSFLCOLFontItalicResolver());
			m_BasicResolvers.Add("FontName", new CaldaTro.Resolvers.HTMLSFLCOLFontNameResolver());
			m_BasicResolvers.Add("FontSize", new CaldaTro.Resolvers.HTMLSFLCOLFontSizeResolver());
			m_BasicResolvers.Add("FontStrikethru", new CaldaTro.Resolvers.HTMLSFLCOLFontStrikethruResolver());
			m_BasicResolvers.Add("FontUnderline", new CaldaTro.Resolvers.HTMLSFLCOLFontUnderlineResolver());
			m_BasicResolvers.Add("Link", new CaldaTro.Resolvers.HTMLSFLCOLLinkResolver());
			// BackColor and ForeColor each take a default resolver of their own class.
			m_BasicResolvers.Add("BackColor", new CaldaTro.Resolvers.HTMLSFLCOLBackColorResolver());
			m_CustomDefaultResolver.Add("BackColor", new Common.Resolvers.BackColorDefaultResolver());
			m_BasicResolvers.Add("ForeColor", new CaldaTro.Resolvers.HTMLSFLCOLForeColorResolver());
			m_CustomDefaultResolver.Add("ForeColor", new Common.Resolvers.ForeColorDefaultResolver());
			m_BasicResolvers.Add("BackStyle", new CaldaTro.Resolvers.HTMLSFLCOLBackStyleResolver());
			m_BasicResolvers.Add("Text", new CaldaTro.Resolvers.HTMLSFLCOLTextResolver());
			m_BasicResolvers.Add("Internalname", new CaldaTro.Resolvers.HTMLSFLCOLInternalnameResolver());
			// ControlType has a basic, a default and a validity entry, and it is also listed as a
			// context dependency below.
			m_BasicResolvers.Add("ControlType", new CaldaTro.Resolvers.HTMLSFLCOLControlTypeResolver());
			m_CustomDefaultResolver.Add("ControlType", new Common.Resolvers.WebControlTypeDefaultResolver());
			m_CustomValidResolver.Add("ControlType", new Common.Resolvers.WebControlTypeValidResolver());
			// The four IsUserControl* names each pair a basic resolver with a default of the
			// matching class.
			m_BasicResolvers.Add("IsUserControl", new CaldaTro.Resolvers.HTMLSFLCOLIsUserControlResolver());
			m_CustomDefaultResolver.Add("IsUserControl", new Common.Resolvers.IsUserControlDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithFixedValues", new CaldaTro.Resolvers.HTMLSFLCOLIsUserControlWithFixedValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithFixedValues", new Common.Resolvers.IsUserControlWithFixedValuesDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithDynamicValues", new CaldaTro.Resolvers.HTMLSFLCOLIsUserControlWithDynamicValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues", new Common.Resolvers.IsUserControlWithDynamicValuesDefaultResolver());
			m_BasicResolvers.Add("IsUserControlWithCustomValues", new CaldaTro.Resolvers.HTMLSFLCOLIsUserControlWithCustomValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithCustomValues", new Common.Resolvers.IsUserControlWithCustomValuesDefaultResolver());
			// DataSourceFrom has validity and default entries as well as a basic one.
			m_BasicResolvers.Add("DataSourceFrom", new CaldaTro.Resolvers.HTMLSFLCOLDataSourceFromResolver());
			m_CustomValidResolver.Add("DataSourceFrom", new Common.Resolvers.DataSourceFromValidResolver());
			m_CustomDefaultResolver.Add("DataSourceFrom", new Common.Resolvers.DataSourceFromDefaultResolver());
			// The default resolver created here is the one later entries read back through
			// m_CustomDefaultResolver["DataProvider"]. This line must run before any of those
			// lookups, because the entry is read at the moment each of them runs.
			m_BasicResolvers.Add("DataProvider", new CaldaTro.Resolvers.HTMLSFLCOLDataProviderResolver());
			m_CustomDefaultResolver.Add("DataProvider", new Common.Resolvers.AttControlInheritDefaultResolver());
			m_BasicResolvers.Add("DataProviderParameters", new CaldaTro.Resolvers.HTMLSFLCOLDataProviderParametersResolver());
			// Reuses the DataProvider default instance instead of creating a new one. The same
			// object ends up under 12 names: DataProvider plus the 11 names that read it back,
			// namely this one, ControlItemDescription, FilterOperator, MaxItems,
			// ControlSortDescription, CaseSensitive, ControlDirection, ControlTitle, AddEmptyItem,
			// EmptyItemText and NotifyContextChange.
			m_CustomDefaultResolver.Add("DataProviderParameters", m_CustomDefaultResolver["DataProvider"]);
			// ControlValues gets its own default and validity resolvers, not the shared
			// DataProvider default.
			m_BasicResolvers.Add("ControlValues", new CaldaTro.Resolvers.HTMLSFLCOLControlValuesResolver());
			m_CustomDefaultResolver.Add("ControlValues", new Common.Resolvers.ControlValuesDefaultResolver());
			m_CustomValidResolver.Add("ControlValues", new Common.Resolvers.ControlValuesValidResolver());
			m_BasicResolvers.Add("InputType", new CaldaTro.Resolvers.HTMLSFLCOLInputTypeResolver());
			m_CustomDefaultResolver.Add("InputType", new Common.Resolvers.InputTypeDefaultResolver());
			// EditAutocomplete is one of two names with an entry in m_CustomApplicableResolver,
			// the other being AutoCapitalization.
			m_BasicResolvers.Add("EditAutocomplete", new CaldaTro.Resolvers.HTMLSFLCOLEditAutocompleteResolver());
			m_CustomDefaultResolver.Add("EditAutocomplete", new Common.Resolvers.SuggestDefaultResolver());
			m_CustomValidResolver.Add("EditAutocomplete", new Common.Resolvers.SuggestValidResolver());
			m_CustomApplicableResolver.Add("EditAutocomplete", new Common.Resolvers.SuggestApplyResolver());
			// ControlItemValues has its own default rather than the shared DataProvider one.
			m_BasicResolvers.Add("ControlItemValues", new CaldaTro.Resolvers.HTMLSFLCOLControlItemValuesResolver());
			m_CustomDefaultResolver.Add("ControlItemValues", new Common.Resolvers.ItemValuesDefaultResolver());
			// The two DP item field specifier names each have a matching default and validity
			// pair.
			m_BasicResolvers.Add("DPItemValuesFieldSpecifier", new CaldaTro.Resolvers.HTMLSFLCOLDPItemValuesFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier", new Common.Resolvers.DataProviderItemValuesDefaultResolver());
			m_CustomValidResolver.Add("DPItemValuesFieldSpecifier", new Common.Resolvers.DataProviderItemValuesValidResolver());
			m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier", new CaldaTro.Resolvers.HTMLSFLCOLDPItemDescriptionFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier", new Common.Resolvers.DataProviderItemDescriptionsDefaultResolver());
			m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier", new Common.Resolvers.DataProviderItemDescriptionsValidResolver());
			// From here the description, filter, paging, sort, case, direction and title names all
			// take the DataProvider default instance.
			m_BasicResolvers.Add("ControlItemDescription", new CaldaTro.Resolvers.HTMLSFLCOLControlItemDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlItemDescription", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("FilterOperator", new CaldaTro.Resolvers.HTMLSFLCOLFilterOperatorResolver());
			m_CustomDefaultResolver.Add("FilterOperator", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("MaxItems", new CaldaTro.Resolvers.HTMLSFLCOLMaxItemsResolver());
			m_CustomDefaultResolver.Add("MaxItems", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("ControlSortDescription", new CaldaTro.Resolvers.HTMLSFLCOLControlSortDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlSortDescription", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("CaseSensitive", new CaldaTro.Resolvers.HTMLSFLCOLCaseSensitiveResolver());
			m_CustomDefaultResolver.Add("CaseSensitive", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("ControlDirection", new CaldaTro.Resolvers.HTMLSFLCOLControlDirectionResolver());
			m_CustomDefaultResolver.Add("ControlDirection", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("ControlTitle", new CaldaTro.Resolvers.HTMLSFLCOLControlTitleResolver());
			m_CustomDefaultResolver.Add("ControlTitle", m_CustomDefaultResolver["DataProvider"]);
			// The validity object created here is shared with ControlUnCheckValue below, so both
			// values are checked by one instance.
			m_BasicResolvers.Add("ControlCheckValue", new CaldaTro.Resolvers.HTMLSFLCOLControlCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlCheckValue", new Common.Resolvers.CheckedValueDefaultResolver());
			m_CustomValidResolver.Add("ControlCheckValue", new Common.Resolvers.CheckedUncheckedValueValidResolver());
			m_BasicResolvers.Add("ControlUnCheckValue", new CaldaTro.Resolvers.HTMLSFLCOLControlUnCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlUnCheckValue", new Common.Resolvers.UncheckedValueDefaultResolver());
			m_CustomValidResolver.Add("ControlUnCheckValue", m_CustomValidResolver["ControlCheckValue"]);
			// ControlWhere and ControlRestrictedBy each use their own default class.
			m_BasicResolvers.Add("ControlWhere", new CaldaTro.Resolvers.HTMLSFLCOLControlWhereResolver());
			m_CustomDefaultResolver.Add("ControlWhere", new Common.Resolvers.ControlWhereDefaultResolver());
			m_BasicResolvers.Add("ControlRestrictedBy", new CaldaTro.Resolvers.HTMLSFLCOLControlRestrictedByResolver());
			m_CustomDefaultResolver.Add("ControlRestrictedBy", new Common.Resolvers.ControlRestrictedByDefaultResolver());
			// The lower-case "count" key gets a basic resolver only.
			m_BasicResolvers.Add("count", new CaldaTro.Resolvers.HTMLSFLCOLcountResolver());
			// Both empty-item names reuse the shared DataProvider default.
			m_BasicResolvers.Add("AddEmptyItem", new CaldaTro.Resolvers.HTMLSFLCOLAddEmptyItemResolver());
			m_CustomDefaultResolver.Add("AddEmptyItem", m_CustomDefaultResolver["DataProvider"]);
			m_BasicResolvers.Add("EmptyItemText", new CaldaTro.Resolvers.HTMLSFLCOLEmptyItemTextResolver());
			m_CustomDefaultResolver.Add("EmptyItemText", m_CustomDefaultResolver["DataProvider"]);
			// This default comes from the Common.Resolvers.Default namespace rather than
			// Common.Resolvers itself.
			m_BasicResolvers.Add("AutoCorrection", new CaldaTro.Resolvers.HTMLSFLCOLAutoCorrectionResolver());
			m_CustomDefaultResolver.Add("AutoCorrection", new Common.Resolvers.Default.AutoCorrectionDefaultResolver());
			// AutoCapitalization takes its applicable and default resolvers from the Apply and
			// Default sub-namespaces.
			m_BasicResolvers.Add("AutoCapitalization", new CaldaTro.Resolvers.HTMLSFLCOLAutoCapitalizationResolver());
			m_CustomApplicableResolver.Add("AutoCapitalization", new Common.Resolvers.Apply.AutoCapitalizationApplyResolver());
			m_CustomDefaultResolver.Add("AutoCapitalization", new Common.Resolvers.Default.AutoCapitalizationDefaultResolver());
			// The last name to reuse the DataProvider default instance.
			m_BasicResolvers.Add("NotifyContextChange", new CaldaTro.Resolvers.HTMLSFLCOLNotifyContextChangeResolver());
			m_CustomDefaultResolver.Add("NotifyContextChange", m_CustomDefaultResolver["DataProvider"]);
			// ColReadOnly has a basic resolver only, though it is also listed as a context
			// dependency below.
			m_BasicResolvers.Add("ColReadOnly", new CaldaTro.Resolvers.HTMLSFLCOLColReadOnlyResolver());
			m_BasicResolvers.Add("Autocomplete", new CaldaTro.Resolvers.HTMLSFLCOLAutocompleteResolver());
			m_CustomDefaultResolver.Add("Autocomplete", new Common.Resolvers.InputHistoryDefaultResolver());
			// EmptyAsNull gets a basic, a default and a validity entry.
			m_BasicResolvers.Add("EmptyAsNull", new CaldaTro.Resolvers.HTMLSFLCOLEmptyAsNullResolver());
			m_CustomDefaultResolver.Add("EmptyAsNull", new Common.Resolvers.EmptyAsNullDefaultResolver());
			m_CustomValidResolver.Add("EmptyAsNull", new Common.Resolvers.EmptyAsNullValidResolver());
			m_BasicResolvers.Add("IsPassword", new CaldaTro.Resolvers.HTMLSFLCOLIsPasswordResolver());
			m_CustomDefaultResolver.Add("IsPassword", new Common.Resolvers.IsPasswordDefaultResolver());
			// The two blob names get a basic resolver only.
			m_BasicResolvers.Add("PROP_BLOB_DISPLAY", new CaldaTro.Resolvers.HTMLSFLCOLPROP_BLOB_DISPLAYResolver());
			m_BasicResolvers.Add("PROP_BLOB_CONTENTTYPE", new CaldaTro.Resolvers.HTMLSFLCOLPROP_BLOB_CONTENTTYPEResolver());
			m_BasicResolvers.Add("ColAutoResize", new CaldaTro.Resolvers.HTMLSFLCOLColAutoResizeResolver());
			m_CustomDefaultResolver.Add("ColAutoResize", new Common.Resolvers.ColumnAutoResizeDefaultResolver());
			// The MeasureValidResolver created here is reused for Height a few lines below.
			m_BasicResolvers.Add("ColWidth", new CaldaTro.Resolvers.HTMLSFLCOLColWidthResolver());
			m_CustomValidResolver.Add("ColWidth", new Common.Resolvers.MeasureValidResolver());
			m_CustomDefaultResolver.Add("ColWidth", new Common.Resolvers.WebColWidthDefaultResolver());
			m_BasicResolvers.Add("Height", new CaldaTro.Resolvers.HTMLSFLCOLHeightResolver());
			m_CustomValidResolver.Add("Height", m_CustomValidResolver["ColWidth"]);
			m_CustomDefaultResolver.Add("Height", new Common.Resolvers.WebColHeightDefaultResolver());
			m_BasicResolvers.Add("ColPosition", new CaldaTro.Resolvers.HTMLSFLCOLColPositionResolver());
			m_BasicResolvers.Add("ColLinesFont", new CaldaTro.Resolvers.HTMLSFLCOLColLinesFontResolver());
			m_CustomDefaultResolver.Add("ColLinesFont", new Common.Resolvers.ColumnLinesFontDefaultResolver());
			m_BasicResolvers.Add("ColLinesColor", new CaldaTro.Resolvers.HTMLSFLCOLColLinesColorResolver());
			m_CustomDefaultResolver.Add("ColLinesColor", new Common.Resolvers.ColumnLinesColorDefaultResolver());
			// Each column title name pairs a basic resolver with its own default.
			m_BasicResolvers.Add("ColTitle", new CaldaTro.Resolvers.HTMLSFLCOLColTitleResolver());
			m_CustomDefaultResolver.Add("ColTitle", new Common.Resolvers.ColTitleDefaultResolver());
			// ColTitleExpression is the only name with an after-set handler, kept in
			// m_AfterSetHandlersResolver alongside its basic and default entries.
			m_BasicResolvers.Add("ColTitleExpression", new CaldaTro.Resolvers.HTMLSFLCOLColTitleExpressionResolver());
			m_AfterSetHandlersResolver.Add("ColTitleExpression",new Common.Resolvers.Handlers.ColTitleExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ColTitleExpression", new Common.Resolvers.ColTitleExpressionDefaultResolver());
			m_BasicResolvers.Add("ColTitleFont", new CaldaTro.Resolvers.HTMLSFLCOLColTitleFontResolver());
			m_CustomDefaultResolver.Add("ColTitleFont", new Common.Resolvers.ColumnTitleFontDefaultResolver());
			m_BasicResolvers.Add("ColTitleColor", new CaldaTro.Resolvers.HTMLSFLCOLColTitleColorResolver());
			m_CustomDefaultResolver.Add("ColTitleColor", new Common.Resolvers.ColumnTitleColorDefaultResolver());
			// HorizontalAlignment and GxFormat each pair a basic resolver with a default.
			m_BasicResolvers.Add("HorizontalAlignment", new CaldaTro.Resolvers.HTMLSFLCOLHorizontalAlignmentResolver());
			m_CustomDefaultResolver.Add("HorizontalAlignment", new Common.Resolvers.AttAlignDefaultResolver());
			m_BasicResolvers.Add("GxFormat", new CaldaTro.Resolvers.HTMLSFLCOLGxFormatResolver());
			m_CustomDefaultResolver.Add("GxFormat", new Common.Resolvers.ControlAttFormatDefaultResolver());
			// ColVisible and BorderStyle get a basic resolver only, while Border also gets a
			// default.
			m_BasicResolvers.Add("ColVisible", new CaldaTro.Resolvers.HTMLSFLCOLColVisibleResolver());
			m_BasicResolvers.Add("BorderStyle", new CaldaTro.Resolvers.HTMLSFLCOLBorderStyleResolver());
			m_BasicResolvers.Add("Border", new CaldaTro.Resolvers.HTMLSFLCOLBorderResolver());
			m_CustomDefaultResolver.Add("Border", new Common.Resolvers.ControlBorderWidthDefaultResolver());
			// Keys from here on are mostly lower-case HTML-style names; "alt" gets a basic
			// resolver only.
			m_BasicResolvers.Add("alt", new CaldaTro.Resolvers.HTMLSFLCOLaltResolver());
			// For "title" the default is added before the basic entry. It is a different key from
			// "ColTitle" and "ControlTitle".
			m_CustomDefaultResolver.Add("title", new Common.Resolvers.TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new CaldaTro.Resolvers.HTMLSFLCOLtitleResolver());
			// invitemsg pairs a basic resolver with an invite-message default.
			m_BasicResolvers.Add("invitemsg", new CaldaTro.Resolvers.HTMLSFLCOLinvitemsgResolver());
			m_CustomDefaultResolver.Add("invitemsg", new Common.Resolvers.InviteMessageDefaultResolver());
			// The spacing and enabled names get a basic resolver only.
			m_BasicResolvers.Add("hspace", new CaldaTro.Resolvers.HTMLSFLCOLhspaceResolver());
			m_BasicResolvers.Add("vspace", new CaldaTro.Resolvers.HTMLSFLCOLvspaceResolver());
			m_BasicResolvers.Add("enabled", new CaldaTro.Resolvers.HTMLSFLCOLenabledResolver());
			// Both datepicker names get a basic resolver only.
			m_BasicResolvers.Add("USE_DATEPICKER", new CaldaTro.Resolvers.HTMLSFLCOLUSE_DATEPICKERResolver());
			m_BasicResolvers.Add("FLAT_DATEPICKER", new CaldaTro.Resolvers.HTMLSFLCOLFLAT_DATEPICKERResolver());
			// The AttEdit* and variable-flag names that close the list get a basic resolver only.
			m_BasicResolvers.Add("AttEditNameProtected", new CaldaTro.Resolvers.HTMLSFLCOLAttEditNameProtectedResolver());
			m_BasicResolvers.Add("IsStandardVariable", new CaldaTro.Resolvers.HTMLSFLCOLIsStandardVariableResolver());
			m_BasicResolvers.Add("idIsAutoDefinedVariable", new CaldaTro.Resolvers.HTMLSFLCOLidIsAutoDefinedVariableResolver());
			m_BasicResolvers.Add("AttEditDisableArrays", new CaldaTro.Resolvers.HTMLSFLCOLAttEditDisableArraysResolver());
			m_BasicResolvers.Add("AttEditNewVariable", new CaldaTro.Resolvers.HTMLSFLCOLAttEditNewVariableResolver());
			m_BasicResolvers.Add("AttEditDontAssign", new CaldaTro.Resolvers.HTMLSFLCOLAttEditDontAssignResolver());

			// Installs the context resolver last, after all the tables have been filled.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		/// <summary>
		/// Private and nested, so only this factory creates it. Its only override reports the
		/// property names it depends on.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Holds 20 names. Some are also keys registered above, such as AttType, ControlType
			/// and InputType. Others, such as UserMode, OBJ_TYPE and ReadOnly, are not registered
			/// by this factory. The entries are matched exactly as written.
			/// </summary>
			private string[] m_Dependencies = new string[]
			{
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
				"BackColorStyle",
				"ReadOnly",
			};

			/// <summary>
			/// Gives back the fixed list with no per-call work.
			/// </summary>
			public override string[] GetDependencies()
			{
				// Returns the field array itself rather than a copy, so every call on one instance
				// yields the same array object.
				return m_Dependencies;
			}
		}
	}
}
