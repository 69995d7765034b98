/*
 * Builds the resolver tables for one kind of element by filling maps inherited from
 * ResolverFactoryBase, each keyed by a property name string. Every key that gets a custom default,
 * valid, visible or applicable resolver also gets a basic resolver under the same key, so the maps
 * can be read side by side per property. The constructor does all the setup and finishes by
 * installing a nested context resolver, which only reports the names of the properties it depends
 * on. Some keys reuse a resolver object already stored under another key instead of getting their
 * own, so those entries must be added after the key they copy.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Holds no fields of its own; its behaviour comes entirely from what the constructor stores in
    /// the inherited resolver maps and the context resolver field.
    /// </summary>
    public sealed class FORMATTPropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// Entries are grouped by property, with a basic resolver next to its custom ones. The
        /// order between different maps has no effect, but inside one map a line that reads an
        /// existing entry by key (the DataProvider and ControlCheckValue reuses below) needs that
        /// entry to have been added earlier.
        /// </summary>
        public FORMATTPropertyResolverFactory()
        {
            // Keys are the literal strings as written, including mixed and lower-case forms such
            // as isVariable, visible and count; changing a spelling changes the key the resolver
            // is stored under, and the custom entries for that property must use the same string.
            this.m_BasicResolvers.Add("HelpKeyword", new FORMATTHelpKeywordResolver());
            this.m_BasicResolvers.Add("FormType", new FORMATTFormTypeResolver());
            this.m_BasicResolvers.Add("KBObjectKey", new FORMATTKBObjectKeyResolver());
            this.m_BasicResolvers.Add("Name", new FORMATTNameResolver());
            // Name is the only property with a custom visible resolver, and it also has a custom
            // valid and default resolver, so it is represented in four maps.
            this.m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
            this.m_CustomDefaultResolver.Add("Name", new OBJ_CTRL_NAME_DefaultResolver());
            this.m_CustomVisibleResolver.Add("Name", new ControlNameVisibleResolver());
            // Adding the default before the basic resolver is harmless because the two go into
            // separate maps.
            this.m_CustomDefaultResolver.Add("AttType", new EXT_ATT_TYPE_DefaultResolver());
            this.m_BasicResolvers.Add("AttType", new FORMATTAttTypeResolver());
            this.m_BasicResolvers.Add("Tag", new FORMATTTagResolver());
            this.m_CustomDefaultResolver.Add("isVariable", new IsVariableDefaultResolver());
            this.m_BasicResolvers.Add("isVariable", new FORMATTisVariableResolver());
            this.m_CustomDefaultResolver.Add("isAttribute", new IsAttributeDefaultResolver());
            this.m_BasicResolvers.Add("isAttribute", new FORMATTisAttributeResolver());
            this.m_BasicResolvers.Add("idIsSDControl", new FORMATTidIsSDControlResolver());
            this.m_BasicResolvers.Add("AttID", new FORMATTAttIDResolver());
            this.m_CustomDefaultResolver.Add("PROP_SDT_ITEM_OBJECT", new SdtItemObjectDefaultResolver());
            this.m_BasicResolvers.Add("PROP_SDT_ITEM_OBJECT", new FORMATTPROP_SDT_ITEM_OBJECTResolver());
            this.m_BasicResolvers.Add("AttNumDim", new FORMATTAttNumDimResolver());
            this.m_CustomDefaultResolver.Add("AttNumDim", new DimensionsDefaultResolver());
            this.m_BasicResolvers.Add("RowIndex", new FORMATTRowIndexResolver());
            this.m_BasicResolvers.Add("ColIndex", new FORMATTColIndexResolver());
            this.m_CustomDefaultResolver.Add("BaseAttType", new BaseAttTypeDefaultResolver());
            this.m_BasicResolvers.Add("BaseAttType", new FORMATTBaseAttTypeResolver());
            this.m_CustomDefaultResolver.Add("PROP_EXT_BASE_ATT_COLLECTION", new BaseAttCollectionDefaultResolver());
            this.m_BasicResolvers.Add("PROP_EXT_BASE_ATT_COLLECTION", new FORMATTPROP_EXT_BASE_ATT_COLLECTIONResolver());
            this.m_BasicResolvers.Add("FieldSpecifier", new FORMATTFieldSpecifierResolver());
            this.m_CustomDefaultResolver.Add("RowCount", new WinROW_COUNTDefaultResolver());
            this.m_BasicResolvers.Add("RowCount", new FORMATTRowCountResolver());
            this.m_CustomDefaultResolver.Add("ColCount", new WinCOL_COUNTDefaultResolver());
            this.m_BasicResolvers.Add("ColCount", new FORMATTColCountResolver());
            this.m_BasicResolvers.Add("Tooltip", new FORMATTTooltipResolver());
            this.m_BasicResolvers.Add("AttText", new FORMATTAttTextResolver());
            this.m_BasicResolvers.Add("FromDefault", new FORMATTFromDefaultResolver());
            this.m_BasicResolvers.Add("FromStyle", new FORMATTFromStyleResolver());
            this.m_BasicResolvers.Add("PROP_RNT_CAPTION", new FORMATTPROP_RNT_CAPTIONResolver());
            this.m_BasicResolvers.Add("AttEditNameProtected", new FORMATTAttEditNameProtectedResolver());
            this.m_BasicResolvers.Add("IsStandardVariable", new FORMATTIsStandardVariableResolver());
            this.m_BasicResolvers.Add("idIsAutoDefinedVariable", new FORMATTidIsAutoDefinedVariableResolver());
            this.m_BasicResolvers.Add("AttEditDisableArrays", new FORMATTAttEditDisableArraysResolver());
            this.m_BasicResolvers.Add("AttEditNewVariable", new FORMATTAttEditNewVariableResolver());
            this.m_BasicResolvers.Add("AttEditDontAssign", new FORMATTAttEditDontAssignResolver());
            this.m_BasicResolvers.Add("ControlType", new FORMATTControlTypeResolver());
            // ControlType gets both a custom default and a custom valid resolver next to its basic
            // one.
            this.m_CustomDefaultResolver.Add("ControlType", new WinControlTypeDefaultResolver());
            this.m_CustomValidResolver.Add("ControlType", new ControlTypeValidResolver());
            this.m_BasicResolvers.Add("IsUserControl", new FORMATTIsUserControlResolver());
            this.m_CustomDefaultResolver.Add("IsUserControl", new IsUserControlDefaultResolver());
            this.m_BasicResolvers.Add("IsUserControlWithFixedValues", new FORMATTIsUserControlWithFixedValuesResolver());
            this.m_CustomDefaultResolver.Add("IsUserControlWithFixedValues", new IsUserControlWithFixedValuesDefaultResolver());
            this.m_BasicResolvers.Add("IsUserControlWithDynamicValues", new FORMATTIsUserControlWithDynamicValuesResolver());
            this.m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues", new IsUserControlWithDynamicValuesDefaultResolver());
            this.m_BasicResolvers.Add("IsUserControlWithCustomValues", new FORMATTIsUserControlWithCustomValuesResolver());
            this.m_CustomDefaultResolver.Add("IsUserControlWithCustomValues", new IsUserControlWithCustomValuesDefaultResolver());
            this.m_BasicResolvers.Add("DataSourceFrom", new FORMATTDataSourceFromResolver());
            this.m_CustomValidResolver.Add("DataSourceFrom", new DataSourceFromValidResolver());
            this.m_CustomDefaultResolver.Add("DataSourceFrom", new DataSourceFromDefaultResolver());
            this.m_BasicResolvers.Add("DataProvider", new FORMATTDataProviderResolver());
            // This single default resolver instance is reused by ten other keys below
            // (DataProviderParameters, ControlItemDescription, FilterOperator, MaxItems,
            // ControlSortDescription, CaseSensitive, ControlDirection, ControlTitle, AddEmptyItem
            // and EmptyItemText). Any state it keeps is therefore shared by all eleven properties,
            // and replacing it here changes the default behaviour of all of them at once.
            this.m_CustomDefaultResolver.Add("DataProvider", new AttControlInheritDefaultResolver());
            this.m_BasicResolvers.Add("DataProviderParameters", new FORMATTDataProviderParametersResolver());
            // Reads the DataProvider default entry back by key rather than creating a new
            // resolver, so this line must stay after the DataProvider default is added.
            this.m_CustomDefaultResolver.Add("DataProviderParameters", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("ControlValues", new FORMATTControlValuesResolver());
            this.m_CustomDefaultResolver.Add("ControlValues", new ControlValuesDefaultResolver());
            this.m_CustomValidResolver.Add("ControlValues", new ControlValuesValidResolver());
            this.m_BasicResolvers.Add("InputType", new FORMATTInputTypeResolver());
            this.m_CustomDefaultResolver.Add("InputType", new InputTypeDefaultResolver());
            this.m_BasicResolvers.Add("EditAutocomplete", new FORMATTEditAutocompleteResolver());
            this.m_CustomDefaultResolver.Add("EditAutocomplete", new SuggestDefaultResolver());
            this.m_CustomValidResolver.Add("EditAutocomplete", new SuggestValidResolver());
            // EditAutocomplete is one of only two properties with a custom applicable resolver;
            // the other is AutoCapitalization. It also has a custom default and valid resolver,
            // giving it an entry in four maps.
            this.m_CustomApplicableResolver.Add("EditAutocomplete", new SuggestApplyResolver());
            this.m_BasicResolvers.Add("ControlItemValues", new FORMATTControlItemValuesResolver());
            this.m_CustomDefaultResolver.Add("ControlItemValues", new ItemValuesDefaultResolver());
            this.m_BasicResolvers.Add("DPItemValuesFieldSpecifier", new FORMATTDPItemValuesFieldSpecifierResolver());
            this.m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesDefaultResolver());
            this.m_CustomValidResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesValidResolver());
            this.m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier", new FORMATTDPItemDescriptionFieldSpecifierResolver());
            this.m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsDefaultResolver());
            this.m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsValidResolver());
            this.m_BasicResolvers.Add("ControlItemDescription", new FORMATTControlItemDescriptionResolver());
            // Same shared DataProvider default object as above, not a separate instance.
            this.m_CustomDefaultResolver.Add("ControlItemDescription", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("FilterOperator", new FORMATTFilterOperatorResolver());
            this.m_CustomDefaultResolver.Add("FilterOperator", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("MaxItems", new FORMATTMaxItemsResolver());
            this.m_CustomDefaultResolver.Add("MaxItems", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("ControlSortDescription", new FORMATTControlSortDescriptionResolver());
            this.m_CustomDefaultResolver.Add("ControlSortDescription", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("CaseSensitive", new FORMATTCaseSensitiveResolver());
            this.m_CustomDefaultResolver.Add("CaseSensitive", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("ControlDirection", new FORMATTControlDirectionResolver());
            this.m_CustomDefaultResolver.Add("ControlDirection", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("ControlTitle", new FORMATTControlTitleResolver());
            this.m_CustomDefaultResolver.Add("ControlTitle", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("ControlCheckValue", new FORMATTControlCheckValueResolver());
            this.m_CustomDefaultResolver.Add("ControlCheckValue", new CheckedValueDefaultResolver());
            // This valid resolver object is stored again under ControlUnCheckValue, so checked and
            // unchecked values are validated by the same instance.
            this.m_CustomValidResolver.Add("ControlCheckValue", new CheckedUncheckedValueValidResolver());
            this.m_BasicResolvers.Add("ControlUnCheckValue", new FORMATTControlUnCheckValueResolver());
            this.m_CustomDefaultResolver.Add("ControlUnCheckValue", new UncheckedValueDefaultResolver());
            // Looks up the ControlCheckValue entry in the valid map, which only works because that
            // entry was added just above; moving this line earlier would read a key that is not
            // there yet.
            this.m_CustomValidResolver.Add("ControlUnCheckValue", this.m_CustomValidResolver["ControlCheckValue"]);
            this.m_BasicResolvers.Add("ControlWhere", new FORMATTControlWhereResolver());
            this.m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver());
            this.m_BasicResolvers.Add("ControlRestrictedBy", new FORMATTControlRestrictedByResolver());
            this.m_CustomDefaultResolver.Add("ControlRestrictedBy", new ControlRestrictedByDefaultResolver());
            // count has only a basic resolver and no custom default or validation.
            this.m_BasicResolvers.Add("count", new FORMATTcountResolver());
            this.m_BasicResolvers.Add("AddEmptyItem", new FORMATTAddEmptyItemResolver());
            // AddEmptyItem and EmptyItemText join the shared DataProvider default even though they
            // are added after other, unrelated properties; the lookup still finds it because
            // DataProvider was added much earlier.
            this.m_CustomDefaultResolver.Add("AddEmptyItem", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("EmptyItemText", new FORMATTEmptyItemTextResolver());
            this.m_CustomDefaultResolver.Add("EmptyItemText", this.m_CustomDefaultResolver["DataProvider"]);
            this.m_BasicResolvers.Add("AutoCorrection", new FORMATTAutoCorrectionResolver());
            // These types are written with their namespace path from Common.Resolvers because they
            // sit in the Default and Apply namespaces below it, which the using directives at the
            // top do not import.
            this.m_CustomDefaultResolver.Add("AutoCorrection", new Common.Resolvers.Default.AutoCorrectionDefaultResolver());
            this.m_BasicResolvers.Add("AutoCapitalization", new FORMATTAutoCapitalizationResolver());
            this.m_CustomApplicableResolver.Add("AutoCapitalization", new Common.Resolvers.Apply.AutoCapitalizationApplyResolver());
            this.m_CustomDefaultResolver.Add("AutoCapitalization", new Common.Resolvers.Default.AutoCapitalizationDefaultResolver());
            // EmptyAsNull has a custom default and a custom valid resolver in addition to its
            // basic one.
            this.m_BasicResolvers.Add("EmptyAsNull", new FORMATTEmptyAsNullResolver());
            this.m_CustomDefaultResolver.Add("EmptyAsNull", new EmptyAsNullDefaultResolver());
            this.m_CustomValidResolver.Add("EmptyAsNull", new EmptyAsNullValidResolver());
            // The properties from here down to the font group mostly have a basic resolver only;
            // HorizontalAlignment is the exception, with a custom default.
            this.m_BasicResolvers.Add("ReadOnly", new FORMATTReadOnlyResolver());
            this.m_BasicResolvers.Add("IsPassword", new FORMATTIsPasswordResolver());
            this.m_BasicResolvers.Add("Enabled", new FORMATTEnabledResolver());
            this.m_BasicResolvers.Add("visible", new FORMATTvisibleResolver());
            this.m_BasicResolvers.Add("HorizontalAlignment", new FORMATTHorizontalAlignmentResolver());
            this.m_CustomDefaultResolver.Add("HorizontalAlignment", new AttAlignDefaultResolver());
            this.m_BasicResolvers.Add("BackColor", new FORMATTBackColorResolver());
            this.m_BasicResolvers.Add("BackColorText", new FORMATTBackColorTextResolver());
            this.m_BasicResolvers.Add("ForeColor", new FORMATTForeColorResolver());
            this.m_BasicResolvers.Add("ForeColorText", new FORMATTForeColorTextResolver());
            this.m_BasicResolvers.Add("Fill", new FORMATTFillResolver());
            this.m_BasicResolvers.Add("BorderStyle", new FORMATTBorderStyleResolver());
            this.m_BasicResolvers.Add("BorderWidth", new FORMATTBorderWidthResolver());
            this.m_BasicResolvers.Add("Font", new FORMATTFontResolver());
            // Font has a custom default, while the individual FontSize, FontName and style flags
            // below have only basic resolvers.
            this.m_CustomDefaultResolver.Add("Font", new DefaultAttFontDefaultResolver());
            this.m_BasicResolvers.Add("FontSize", new FORMATTFontSizeResolver());
            this.m_BasicResolvers.Add("FontName", new FORMATTFontNameResolver());
            this.m_BasicResolvers.Add("FontBold", new FORMATTFontBoldResolver());
            this.m_BasicResolvers.Add("FontItalic", new FORMATTFontItalicResolver());
            this.m_BasicResolvers.Add("FontUnderline", new FORMATTFontUnderlineResolver());
            this.m_BasicResolvers.Add("FontStrikethru", new FORMATTFontStrikethruResolver());
            this.m_BasicResolvers.Add("AutoResize", new FORMATTAutoResizeResolver());
            this.m_BasicResolvers.Add("Left", new FORMATTLeftResolver());
            this.m_BasicResolvers.Add("Top", new FORMATTTopResolver());
            this.m_BasicResolvers.Add("Width", new FORMATTWidthResolver());
            // Width and Height are the only position or size properties with custom defaults; Left
            // and Top have basic resolvers alone.
            this.m_CustomDefaultResolver.Add("Width", new FormAttWidthDefaultResolver());
            this.m_BasicResolvers.Add("Height", new FORMATTHeightResolver());
            this.m_CustomDefaultResolver.Add("Height", new FormAttHeightDefaultResolver());
            // Set after all maps are filled; each factory instance creates its own context
            // resolver, and its dependency array comes from the nested class below.
            this.m_ContextResolver = new FORMWNDContextResolver ();
        }

        /// <summary>
        /// Private to this factory and derived from ContextResolverBase; the only member it
        /// overrides is GetDependencies.
        /// </summary>
        private class FORMWNDContextResolver : ContextResolverBase 
        {
            /// <summary>
            /// Returns the field itself rather than a copy, so the same array instance is handed
            /// out on every call and a change made to it by one caller is seen by every later call
            /// on this instance.
            /// </summary>
            public override string[] GetDependencies() 
            {
                return this.m_Dependencies;
            }
            /// <summary>
            /// Ten property names, created once per context resolver instance when its fields are
            /// initialised and never reassigned afterwards by this class. They are kept exactly as
            /// written, since they are string keys like those used in the maps above.
            /// </summary>
            private string[] m_Dependencies = new string[] { "UserMode",
            "OBJ_TYPE",
            "OBJ_DATATYPE",
            "IsEnumerated",
            "AttCollection",
            "VarDimsProtected",
            "AttEditReadonly",
            "idATTISFORMULA",
            "GxObjClass",
            "IsAbstractLayoutControl" };
        }
    }
}
