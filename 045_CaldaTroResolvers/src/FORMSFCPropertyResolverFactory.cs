/*
 * Registers property resolvers for a factory whose lookup and storage logic lives in
 * ResolverFactoryBase. The constructor fills string-keyed maps inherited from that base, pairing
 * each property name with a basic resolver and, for some names, a separate default, validity,
 * applicability or after-set object, then installs a private context resolver. All of this happens
 * once, at construction; nothing in this class computes a property value itself. Several entries
 * reuse an instance already stored under another key, so those reads depend on the earlier
 * registration having run first.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Apply;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed and without members of its own beyond the constructor and a nested class, so the
    /// registrations below are the whole difference from ResolverFactoryBase.
    /// </summary>
    public sealed class FORMSFCPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each key must match the property name callers use exactly as written here, including
		/// lower-case keys such as isVariable, visible and count. A property may appear in several
		/// maps: EditAutocomplete gets four entries (basic, default, valid, applicable), while
		/// Tooltip gets only a basic one.
		/// </summary>
		public FORMSFCPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new FORMSFCHelpKeywordResolver());
			m_BasicResolvers.Add("FormType", new FORMSFCFormTypeResolver());
			m_BasicResolvers.Add("KBObjectKey", new FORMSFCKBObjectKeyResolver());
			m_BasicResolvers.Add("Name", new FORMSFCNameResolver());
			// Name is the first key with both a validity check and a default, so three separate
			// objects handle it, one per map.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("Name", new OBJ_CTRL_NAME_DefaultResolver()); 
			m_BasicResolvers.Add("Tag", new FORMSFCTagResolver());
			m_CustomDefaultResolver.Add("isVariable", new IsVariableDefaultResolver()); 
			m_BasicResolvers.Add("isVariable", new FORMSFCisVariableResolver());
			m_CustomDefaultResolver.Add("isAttribute", new IsAttributeDefaultResolver()); 
			m_BasicResolvers.Add("isAttribute", new FORMSFCisAttributeResolver());
			m_BasicResolvers.Add("idIsSDControl", new FORMSFCidIsSDControlResolver());
			m_BasicResolvers.Add("AttID", new FORMSFCAttIDResolver());
			m_CustomDefaultResolver.Add("PROP_SDT_ITEM_OBJECT", new SdtItemObjectDefaultResolver());
			m_BasicResolvers.Add("PROP_SDT_ITEM_OBJECT", new FORMSFCPROP_SDT_ITEM_OBJECTResolver());
			m_BasicResolvers.Add("AttNumDim", new FORMSFCAttNumDimResolver());
			// Here the default follows the basic entry, the reverse of the pairs above; each line
			// writes a different map field, so the order within a pair does not change what gets
			// stored.
			m_CustomDefaultResolver.Add("AttNumDim", new DimensionsDefaultResolver());
			m_BasicResolvers.Add("RowIndex", new FORMSFCRowIndexResolver());
			m_BasicResolvers.Add("ColIndex", new FORMSFCColIndexResolver());
			m_CustomDefaultResolver.Add("RowCount", new WinROW_COUNTDefaultResolver()); 
			m_BasicResolvers.Add("RowCount", new FORMSFCRowCountResolver());
			m_CustomDefaultResolver.Add("ColCount", new WinCOL_COUNTDefaultResolver()); 
			m_BasicResolvers.Add("ColCount", new FORMSFCColCountResolver());
			m_BasicResolvers.Add("Tooltip", new FORMSFCTooltipResolver());
			m_BasicResolvers.Add("AttText", new FORMSFCAttTextResolver());
			m_CustomDefaultResolver.Add("ColTitle", new ColTitleDefaultResolver()); 
			m_BasicResolvers.Add("ColTitle", new FORMSFCColTitleResolver());
			// ColTitleExpression is the only key given an after-set handler, kept in its own map
			// alongside its default and basic resolvers.
			m_AfterSetHandlersResolver.Add("ColTitleExpression", new ColTitleExpressionAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ColTitleExpression", new ColTitleExpressionDefaultResolver()); 
			m_BasicResolvers.Add("ColTitleExpression", new FORMSFCColTitleExpressionResolver());
			m_CustomDefaultResolver.Add("BaseAttType", new BaseAttTypeDefaultResolver()); 
			m_BasicResolvers.Add("BaseAttType", new FORMSFCBaseAttTypeResolver());
			m_CustomDefaultResolver.Add("PROP_EXT_BASE_ATT_COLLECTION", new BaseAttCollectionDefaultResolver());
			m_BasicResolvers.Add("PROP_EXT_BASE_ATT_COLLECTION", new FORMSFCPROP_EXT_BASE_ATT_COLLECTIONResolver());
			m_BasicResolvers.Add("FieldSpecifier", new FORMSFCFieldSpecifierResolver());
			m_BasicResolvers.Add("AttEditNameProtected", new FORMSFCAttEditNameProtectedResolver());
			m_BasicResolvers.Add("IsStandardVariable", new FORMSFCIsStandardVariableResolver());
			m_BasicResolvers.Add("idIsAutoDefinedVariable", new FORMSFCidIsAutoDefinedVariableResolver());
			m_BasicResolvers.Add("AttEditDisableArrays", new FORMSFCAttEditDisableArraysResolver());
			m_BasicResolvers.Add("AttEditNewVariable", new FORMSFCAttEditNewVariableResolver());
			m_BasicResolvers.Add("AttEditDontAssign", new FORMSFCAttEditDontAssignResolver());
			m_BasicResolvers.Add("ControlType", new FORMSFCControlTypeResolver());
			// ControlType also has a validity resolver on the next line and appears in the context
			// resolver's dependency list at the end of the class.
			m_CustomDefaultResolver.Add("ControlType", new WinColumnControlTypeDefaultResolver()); 
			m_CustomValidResolver.Add("ControlType", new ControlTypeValidResolver());
			m_BasicResolvers.Add("IsUserControl", new FORMSFCIsUserControlResolver());
			m_CustomDefaultResolver.Add("IsUserControl", new IsUserControlDefaultResolver()); 
			m_BasicResolvers.Add("IsUserControlWithFixedValues", new FORMSFCIsUserControlWithFixedValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithFixedValues", new IsUserControlWithFixedValuesDefaultResolver()); 
			m_BasicResolvers.Add("IsUserControlWithDynamicValues", new FORMSFCIsUserControlWithDynamicValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues", new IsUserControlWithDynamicValuesDefaultResolver()); 
			m_BasicResolvers.Add("IsUserControlWithCustomValues", new FORMSFCIsUserControlWithCustomValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithCustomValues", new IsUserControlWithCustomValuesDefaultResolver()); 
			m_BasicResolvers.Add("DataSourceFrom", new FORMSFCDataSourceFromResolver());
			m_CustomValidResolver.Add("DataSourceFrom", new DataSourceFromValidResolver());
			m_CustomDefaultResolver.Add("DataSourceFrom", new DataSourceFromDefaultResolver()); 
			m_BasicResolvers.Add("DataProvider", new FORMSFCDataProviderResolver());
			// This one AttControlInheritDefaultResolver instance is later read back by key for ten
			// more properties, from DataProviderParameters through EmptyItemText, so a single
			// object serves eleven default keys. This line must stay above every
			// m_CustomDefaultResolver["DataProvider"] read.
			m_CustomDefaultResolver.Add("DataProvider", new AttControlInheritDefaultResolver()); 
			m_BasicResolvers.Add("DataProviderParameters", new FORMSFCDataProviderParametersResolver());
			// Reads the instance just stored under DataProvider instead of creating a new one; if
			// the DataProvider default were registered later or removed, this lookup would find no
			// entry.
			m_CustomDefaultResolver.Add("DataProviderParameters", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("ControlValues", new FORMSFCControlValuesResolver());
			m_CustomDefaultResolver.Add("ControlValues", new ControlValuesDefaultResolver()); 
			m_CustomValidResolver.Add("ControlValues", new ControlValuesValidResolver());
			m_BasicResolvers.Add("InputType", new FORMSFCInputTypeResolver());
			m_CustomDefaultResolver.Add("InputType", new InputTypeDefaultResolver()); 
			m_BasicResolvers.Add("EditAutocomplete", new FORMSFCEditAutocompleteResolver());
			m_CustomDefaultResolver.Add("EditAutocomplete", new SuggestDefaultResolver()); 
			m_CustomValidResolver.Add("EditAutocomplete", new SuggestValidResolver());
			// EditAutocomplete and AutoCapitalization are the only two keys given an applicability
			// resolver.
			m_CustomApplicableResolver.Add("EditAutocomplete", new SuggestApplyResolver());
			m_BasicResolvers.Add("ControlItemValues", new FORMSFCControlItemValuesResolver());
			m_CustomDefaultResolver.Add("ControlItemValues", new ItemValuesDefaultResolver()); 
			m_BasicResolvers.Add("DPItemValuesFieldSpecifier", new FORMSFCDPItemValuesFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesDefaultResolver()); 
			m_CustomValidResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesValidResolver());
			m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier", new FORMSFCDPItemDescriptionFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsDefaultResolver()); 
			m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsValidResolver());
			m_BasicResolvers.Add("ControlItemDescription", new FORMSFCControlItemDescriptionResolver());
			// ControlItemDescription, FilterOperator, MaxItems, ControlSortDescription,
			// CaseSensitive, ControlDirection and ControlTitle all take their default from the
			// shared DataProvider instance, each by the same key lookup.
			m_CustomDefaultResolver.Add("ControlItemDescription", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("FilterOperator", new FORMSFCFilterOperatorResolver());
			m_CustomDefaultResolver.Add("FilterOperator", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("MaxItems", new FORMSFCMaxItemsResolver());
			m_CustomDefaultResolver.Add("MaxItems", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("ControlSortDescription", new FORMSFCControlSortDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlSortDescription", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("CaseSensitive", new FORMSFCCaseSensitiveResolver());
			m_CustomDefaultResolver.Add("CaseSensitive", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("ControlDirection", new FORMSFCControlDirectionResolver());
			m_CustomDefaultResolver.Add("ControlDirection", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("ControlTitle", new FORMSFCControlTitleResolver());
			m_CustomDefaultResolver.Add("ControlTitle", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("ControlCheckValue", new FORMSFCControlCheckValueResolver());
			// The checked and unchecked values get distinct default objects but, two lines below,
			// share one validity object.
			m_CustomDefaultResolver.Add("ControlCheckValue", new CheckedValueDefaultResolver()); 
			m_CustomValidResolver.Add("ControlCheckValue", new CheckedUncheckedValueValidResolver());
			m_BasicResolvers.Add("ControlUnCheckValue", new FORMSFCControlUnCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlUnCheckValue", new UncheckedValueDefaultResolver()); 
			// Reuses the validity instance created for ControlCheckValue, so both values are
			// checked by the same object; this read depends on the ControlCheckValue registration
			// above.
			m_CustomValidResolver.Add("ControlUnCheckValue", m_CustomValidResolver["ControlCheckValue"]); 
			m_BasicResolvers.Add("ControlWhere", new FORMSFCControlWhereResolver());
			m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver()); 
			m_BasicResolvers.Add("ControlRestrictedBy", new FORMSFCControlRestrictedByResolver());
			m_CustomDefaultResolver.Add("ControlRestrictedBy", new ControlRestrictedByDefaultResolver()); 
			m_BasicResolvers.Add("count", new FORMSFCcountResolver());
			m_BasicResolvers.Add("AddEmptyItem", new FORMSFCAddEmptyItemResolver());
			// AddEmptyItem and EmptyItemText also share the DataProvider default, although they
			// are registered well after the other properties that use it.
			m_CustomDefaultResolver.Add("AddEmptyItem", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("EmptyItemText", new FORMSFCEmptyItemTextResolver());
			m_CustomDefaultResolver.Add("EmptyItemText", m_CustomDefaultResolver["DataProvider"]); 
			m_BasicResolvers.Add("AutoCorrection", new FORMSFCAutoCorrectionResolver());
			m_CustomDefaultResolver.Add("AutoCorrection", new AutoCorrectionDefaultResolver()); 
			m_BasicResolvers.Add("AutoCapitalization", new FORMSFCAutoCapitalizationResolver());
			m_CustomApplicableResolver.Add("AutoCapitalization", new AutoCapitalizationApplyResolver());
			m_CustomDefaultResolver.Add("AutoCapitalization", new AutoCapitalizationDefaultResolver()); 
			m_BasicResolvers.Add("IsPassword", new FORMSFCIsPasswordResolver());
			m_BasicResolvers.Add("EmptyAsNull", new FORMSFCEmptyAsNullResolver());
			m_CustomDefaultResolver.Add("EmptyAsNull", new EmptyAsNullDefaultResolver()); 
			m_CustomValidResolver.Add("EmptyAsNull", new EmptyAsNullValidResolver());
			m_BasicResolvers.Add("Enabled", new FORMSFCEnabledResolver());
			m_BasicResolvers.Add("visible", new FORMSFCvisibleResolver());
			m_BasicResolvers.Add("AutoResize", new FORMSFCAutoResizeResolver());
			m_CustomDefaultResolver.Add("AutoResize", new FormColumnAutoResizeDefaultResolver()); 
			// The eight color keys from here down each pair a basic resolver with their own
			// default object; none shares an instance with another key.
			m_BasicResolvers.Add("ColTitleColor", new FORMSFCColTitleColorResolver());
			m_CustomDefaultResolver.Add("ColTitleColor", new TitleWinColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("ColTitleBackColor", new FORMSFCColTitleBackColorResolver());
			m_CustomDefaultResolver.Add("ColTitleBackColor", new TitleBackWinColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("BackColor", new FORMSFCBackColorResolver());
			m_CustomDefaultResolver.Add("BackColor", new LinesBackWinColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("ForeColor", new FORMSFCForeColorResolver());
			m_CustomDefaultResolver.Add("ForeColor", new LinesWinColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("TitleBackColorText", new FORMSFCTitleBackColorTextResolver());
			m_CustomDefaultResolver.Add("TitleBackColorText", new TitleBackTextColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("TitleForeColorText", new FORMSFCTitleForeColorTextResolver());
			m_CustomDefaultResolver.Add("TitleForeColorText", new TitleTextColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("LinesBackColorText", new FORMSFCLinesBackColorTextResolver());
			m_CustomDefaultResolver.Add("LinesBackColorText", new LinesBackTextColorColumnDefaultResolver()); 
			m_BasicResolvers.Add("LinesForeColorText", new FORMSFCLinesForeColorTextResolver());
			m_CustomDefaultResolver.Add("LinesForeColorText", new LinesTextColorColumnDefaultResolver()); 
			// The six font keys get only a basic resolver here, with no default or validity entry
			// in this factory.
			m_BasicResolvers.Add("FontSize", new FORMSFCFontSizeResolver());
			m_BasicResolvers.Add("FontName", new FORMSFCFontNameResolver());
			m_BasicResolvers.Add("FontBold", new FORMSFCFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new FORMSFCFontItalicResolver());
			m_BasicResolvers.Add("FontUnderline", new FORMSFCFontUnderlineResolver());
			m_BasicResolvers.Add("FontStrikethru", new FORMSFCFontStrikethruResolver());
			// Of the four position and size keys, only Width is given a default resolver.
			m_BasicResolvers.Add("Left", new FORMSFCLeftResolver());
			m_BasicResolvers.Add("Top", new FORMSFCTopResolver());
			m_BasicResolvers.Add("Width", new FORMSFCWidthResolver());
			m_CustomDefaultResolver.Add("Width", new ColumnWidthDefaultResolver()); 
			m_BasicResolvers.Add("Height", new FORMSFCHeightResolver());
			// Assigned after every map entry; the nested class below adds nothing beyond its fixed
			// dependency list.
			m_ContextResolver = new FORMWNDContextResolver();
		}
		
		/// <summary>
		/// Private and nested, so it is created only by the constructor above, once per factory
		/// instance.
		/// </summary>
		private class FORMWNDContextResolver : ContextResolverBase
		{
			
			/// <summary>
			/// Returns the field's own array, so every call on the same instance hands back the
			/// same array object; a caller that writes into it changes what later calls see.
			/// </summary>
			public override string[] GetDependencies() 
			{
				return m_Dependencies; 
			}
			/// <summary>
			/// Fifteen property names; idIsSDControl, ControlType and AutoResize are also keys
			/// registered by the factory, while the other twelve have no resolver in this class.
			/// The array is built by the field initializer when the nested instance is created.
			/// </summary>
			private string[] m_Dependencies = new string[] {"UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType", "AutoResize"};

		}
	}
}
