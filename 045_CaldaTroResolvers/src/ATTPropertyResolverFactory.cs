/*
 * Builds the property-resolution tables for one kind of object by filling the collections
 * inherited from ResolverFactoryBase, each keyed by a property name string. A property can have a
 * basic resolver plus any of a default-value resolver, a validity resolver, a visibility resolver,
 * an applicability resolver, a read-only resolver and an after-set handler, each in its own
 * collection. Several properties share one resolver instance, found by indexing a collection under
 * a key that must already have been added earlier in the constructor, so the order of those
 * registrations matters. Construction ends by installing a nested context resolver that reports
 * the names of eight properties.
 */
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Apply;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Visible;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// All of the tables this factory fills are declared in ResolverFactoryBase. This sealed
    /// subclass adds no fields of its own and does all of its work in the constructor.
    /// </summary>
    public sealed class ATTPropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// The constructor needs no arguments and does every registration at once. Within one
        /// property, the order across collections does not matter, because each collection is
        /// separate. Order does matter for any entry that looks up an earlier one by key: such a
        /// lookup only finds the instance if its source key was added above it.
        /// </summary>
        public ATTPropertyResolverFactory()
        {
            //Resolvers
            m_BasicResolvers.Add("Name", new ATTNameResolver());
            // Name gets a validity resolver but no default resolver. Whatever default logic it has
            // must come from its basic resolver or the base class.
            m_CustomValidResolver.Add("Name", new AttNameValidResolver());
            m_BasicResolvers.Add("Description", new ATTDescriptionResolver());
            // For most properties in this constructor, a basic resolver and a matching default
            // resolver are registered under the same key. Description follows that pairing.
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
            m_BasicResolvers.Add("HORIZONTAL_DESCRIPTION", new ATTHORIZONTAL_DESCRIPTIONResolver());
            m_CustomDefaultResolver.Add("HORIZONTAL_DESCRIPTION", new AttHORIZONTAL_DESCRIPTIONDefaultResolver());
            m_BasicResolvers.Add("VERTICAL_DESCRIPTION", new ATTVERTICAL_DESCRIPTIONResolver());
            m_CustomDefaultResolver.Add("VERTICAL_DESCRIPTION", new AttVERTICAL_DESCRIPTIONDefaultResolver());
            m_BasicResolvers.Add("ContextualTitle", new ATTContextualTitleResolver());
            m_CustomDefaultResolver.Add("ContextualTitle", new ContextualTitleDefaultResolver());
            m_BasicResolvers.Add("ExternalName", new ATTExternalNameResolver());
            m_CustomDefaultResolver.Add("ExternalName", new ExposedNameDefaultResolver());
            m_BasicResolvers.Add("ExternalNamespace", new ATTExternalNamespaceResolver());
            m_CustomDefaultResolver.Add("ExternalNamespace", new ExposedNamespaceDefaultResolver());
            m_BasicResolvers.Add("Formula", new ATTFormulaResolver());
            // This default is keyed to idATTISFORMULA, not to Formula. Formula itself has only a
            // basic resolver, so changing the key here would move the default to a different
            // property.
            m_CustomDefaultResolver.Add("idATTISFORMULA", new AttIsFormulaDefaultResolver());
            m_BasicResolvers.Add("idATTISFORMULA", new ATTidATTISFORMULAResolver());
            m_BasicResolvers.Add("idIsSDControl", new ATTidIsSDControlResolver());
            m_BasicResolvers.Add("Key", new ATTKeyResolver());
            m_BasicResolvers.Add("Class", new ATTClassResolver());
            m_BasicResolvers.Add("AttModelId", new ATTAttModelIdResolver());
            // Some pairs register the default before the basic resolver, as here. That order has
            // no effect, because the two entries go into different collections.
            m_CustomDefaultResolver.Add("AttType", new EXT_ATT_TYPE_DefaultResolver());
            m_BasicResolvers.Add("AttType", new ATTAttTypeResolver());
            m_CustomDefaultResolver.Add("IsEnumerated", new IsEnumeratedDefaultResolver());
            m_BasicResolvers.Add("IsEnumerated", new ATTIsEnumeratedResolver());
            m_CustomDefaultResolver.Add("RowCount", new WebROW_COUNTDefaultResolver());
            m_BasicResolvers.Add("RowCount", new ATTRowCountResolver());
            m_CustomDefaultResolver.Add("ColCount", new WebCOL_COUNTDefaultResolver());
            m_BasicResolvers.Add("ColCount", new ATTColCountResolver());
            m_BasicResolvers.Add("HelpKeyword", new ATTHelpKeywordResolver());
            m_BasicResolvers.Add("IS_DESIGN", new ATTIS_DESIGNResolver());
            m_BasicResolvers.Add("OBJ_TYPE", new ATTOBJ_TYPEResolver());
            // ALLOWNULL and AttValidationFailedMsg are the only two keys given a visibility
            // resolver in this constructor.
            m_CustomVisibleResolver.Add("ALLOWNULL", new AllowNullVisibleResolver());
            m_BasicResolvers.Add("ALLOWNULL", new ATTALLOWNULLResolver());
            m_BasicResolvers.Add("EmptyAsNull", new ATTEmptyAsNullResolver());
            m_CustomDefaultResolver.Add("EmptyAsNull", new EmptyAsNullDefaultResolver());
            // EmptyAsNull has a basic, a default and a validity resolver. Removing any one of them
            // only changes that one aspect of the property.
            m_CustomValidResolver.Add("EmptyAsNull", new EmptyAsNullValidResolver());
            m_BasicResolvers.Add("ATT_TIMESTAMP", new ATTATT_TIMESTAMPResolver());

            m_CustomDefaultResolver.Add("AttBaseClass", new AttThemeBaseClassDefaultResolver());
            // AttBaseClass gets an applicability resolver in addition to its default and basic
            // entries. The next pair of properties reuses this same instance.
            m_CustomApplicableResolver.Add("AttBaseClass", new AttThemeClassApplyResolver());
            m_BasicResolvers.Add("AttBaseClass", new ATTAttBaseClassResolver());
            m_CustomDefaultResolver.Add("ATTThemeClass", new AttThemeClassDefaultResolver());
            // ATTThemeClass does not get a new object here; it reuses the exact instance
            // registered for AttBaseClass just above. Any state held by that resolver is therefore
            // shared by both keys. Moving this line above the AttBaseClass registration would
            // break the lookup.
            m_CustomApplicableResolver.Add("ATTThemeClass", m_CustomApplicableResolver["AttBaseClass"]);
            m_BasicResolvers.Add("ATTThemeClass", new ATTATTThemeClassResolver());
            m_BasicResolvers.Add("idHELPSOURCE", new ATTidHELPSOURCEResolver());
            m_BasicResolvers.Add("VALLEVAN_METADATA", new ATTVALLEVAN_METADATAResolver());
            m_BasicResolvers.Add("OBJECT_METADATA", new ATTOBJECT_METADATAResolver());
            m_BasicResolvers.Add("DKL_RIGHT_TRIM", new ATTDKL_RIGHT_TRIMResolver());
            m_BasicResolvers.Add("DKL_ISROWGUID", new ATTDKL_ISROWGUIDResolver());
            m_BasicResolvers.Add("DKL_ENABLE_ATT_AUTH", new ATTDKL_ENABLE_ATT_AUTHResolver());
            m_BasicResolvers.Add("DKL_MIME_TYPE", new ATTDKL_MIME_TYPEResolver());
            m_BasicResolvers.Add("DKL_ENCRYPTION", new ATTDKL_ENCRYPTIONResolver());
            m_BasicResolvers.Add("DKL_CASING", new ATTDKL_CASINGResolver());
            m_BasicResolvers.Add("DKL_ISPASSWORD", new ATTDKL_ISPASSWORDResolver());
            m_BasicResolvers.Add("AttEditNameProtected", new ATTAttEditNameProtectedResolver());
            m_BasicResolvers.Add("IsStandardVariable", new ATTIsStandardVariableResolver());
            m_BasicResolvers.Add("idIsAutoDefinedVariable", new ATTidIsAutoDefinedVariableResolver());
            m_BasicResolvers.Add("AttEditDisableArrays", new ATTAttEditDisableArraysResolver());
            m_BasicResolvers.Add("AttEditNewVariable", new ATTAttEditNewVariableResolver());
            m_BasicResolvers.Add("AttEditDontAssign", new ATTAttEditDontAssignResolver());

            m_BasicResolvers.Add("SuperTypeKey", new ATTSuperTypeKeyResolver());
            // SuperTypeKey is given an after-set handler but no default or validity resolver. So
            // only its basic resolver and the post-assignment hook are specific to it.
            m_AfterSetHandlersResolver.Add("SuperTypeKey", new SuperTypeKeyAfterSetHandler());
            m_BasicResolvers.Add("DomainKey", new ATTDomainKeyResolver());
            m_CustomDefaultResolver.Add("DomainKey", new DomainKeyDefaultResolver());
            m_BasicResolvers.Add("AttEnumeratedDomain", new ATTAttEnumeratedDomainResolver());
            m_BasicResolvers.Add("VarBasedOn", new ATTVarBasedOnResolver());
            m_CustomDefaultResolver.Add("VarBasedOn", new VarBasedOnDefaultResolver());
            m_BasicResolvers.Add("idBasedOn", new ATTidBasedOnResolver());
            m_CustomDefaultResolver.Add("idBasedOn", new BasedOnDefaultResolver());
            m_CustomValidResolver.Add("idBasedOn", new BasedOnValidResolver());
            // idBasedOn is one of the properties with four registrations: basic, default, validity
            // and after-set handler. Each goes into its own collection under the same key.
            m_AfterSetHandlersResolver.Add("idBasedOn", new BasedOnReferenceAfterSetValueHandler());
            m_BasicResolvers.Add("ATTCUSTOMTYPE", new ATTATTCUSTOMTYPEResolver());
            m_CustomDefaultResolver.Add("ATTCUSTOMTYPE", new AttCustomTypeDefaultResolver());
            m_AfterSetHandlersResolver.Add("ATTCUSTOMTYPE", new AttCustomTypeAfterSetHandler());

            m_BasicResolvers.Add("Type", new ATTTypeResolver());
            // Type gets its after-set handler here. Its default resolver is added separately just
            // below, and that split does not change behaviour because the collections are
            // independent.
            m_AfterSetHandlersResolver.Add("Type", new AttTypeAfterSetHandler());

            m_CustomDefaultResolver.Add("Type", new AttTypeDefaultResolver());
            m_CustomDefaultResolver.Add("OBJ_DATATYPE", new OBJ_DATATYPEDefaultResolver());
            m_BasicResolvers.Add("OBJ_DATATYPE", new ATTOBJ_DATATYPEResolver());
            m_BasicResolvers.Add("Length", new ATTLengthResolver());
            m_CustomDefaultResolver.Add("Length", new AttLengthDefaultResolver());
            m_CustomValidResolver.Add("Length", new AttLengthValidResolver());
            // Length and Decimals each carry a basic, default, validity and after-set entry. This
            // makes them among the most heavily hooked properties in this group.
            m_AfterSetHandlersResolver.Add("Length", new AttLengthAfterSetHandler());
            m_BasicResolvers.Add("Decimals", new ATTDecimalsResolver());
            m_CustomDefaultResolver.Add("Decimals", new AttDecimalsDefaultResolver());
            m_CustomValidResolver.Add("Decimals", new AttDecimalsValidResolver());
            m_AfterSetHandlersResolver.Add("Decimals", new AttDecimalsAfterSetHandler());
            m_BasicResolvers.Add("AttMaxLen", new ATTAttMaxLenResolver());
            m_CustomDefaultResolver.Add("AttMaxLen", new AttMaxLengthDefaultResolver());
            // AttMaxLen and AttAvgLen have default and after-set entries but, unlike Length and
            // Decimals, no validity resolver.
            m_AfterSetHandlersResolver.Add("AttMaxLen", new AttMaxLengthAfterSetHandler());
            m_BasicResolvers.Add("AttAvgLen", new ATTAttAvgLenResolver());
            m_CustomDefaultResolver.Add("AttAvgLen", new AttAvgDefaultResolver());
            m_AfterSetHandlersResolver.Add("AttAvgLen", new AttAvgLengthAfterSetHandler());

            m_BasicResolvers.Add("Signed", new ATTSignedResolver());
            m_CustomDefaultResolver.Add("Signed", new AttSignedDefaultResolver());

            m_BasicResolvers.Add("idATTEXT", new ATTidATTEXTResolver());

            m_BasicResolvers.Add("AttFileTypeAtt", new ATTAttFileTypeAttResolver());
            m_BasicResolvers.Add("AttFileNameAtt", new ATTAttFileNameAttResolver());

            m_BasicResolvers.Add("TypeImageName", new ATTTypeImageNameResolver());
            m_BasicResolvers.Add("TypeImageType", new ATTTypeImageTypeResolver());
            m_BasicResolvers.Add("TypeImageURI", new ATTTypeImageURIResolver());

            m_BasicResolvers.Add("TypeVideoName", new ATTTypeVideoNameResolver());
            m_BasicResolvers.Add("TypeVideoType", new ATTTypeVideoTypeResolver());
            m_BasicResolvers.Add("TypeVideoURI", new ATTTypeVideoURIResolver());

            m_BasicResolvers.Add("TypeAudioName", new ATTTypeAudioNameResolver());
            m_BasicResolvers.Add("TypeAudioType", new ATTTypeAudioTypeResolver());
            m_BasicResolvers.Add("TypeAudioURI", new ATTTypeAudioURIResolver());

            m_BasicResolvers.Add("IDEnumDefinedValues", new ATTIDEnumDefinedValuesResolver());
            m_CustomValidResolver.Add("IDEnumDefinedValues", new EnumValuesValidResolver());
            m_CustomDefaultResolver.Add("IDEnumDefinedValues", new EnumValuesDefaultResolver());
            // IDEnumDefinedValues also receives all four of basic, validity, default and after-set
            // registrations.
            m_AfterSetHandlersResolver.Add("IDEnumDefinedValues", new EnumValuesAfterSetHandler());
            m_BasicResolvers.Add("EnumCompatibility", new ATTEnumCompatibilityResolver());
            m_BasicResolvers.Add("ControlTypeCompatibility", new ATTControlTypeCompatibilityResolver());

            m_BasicResolvers.Add("AttCollection", new ATTAttCollectionResolver());
            m_CustomDefaultResolver.Add("AttCollection", new AttCollectionDefaultResolver());
            m_CustomValidResolver.Add("AttCollection", new AttCollectionValidResolver());
            // AttCollection and AttValueRange are the only two keys given a read-only resolver in
            // this constructor.
            m_CustomReadOnlyResolver.Add("AttCollection", new AttCollectionReadonlyResolver());

            m_BasicResolvers.Add("AUTOGENERATE_GUID", new ATTAUTOGENERATE_GUIDResolver());

            m_BasicResolvers.Add("AUTONUMBER", new ATTAUTONUMBERResolver());
            m_CustomDefaultResolver.Add("AUTONUMBER", new AttAUTONUMBERDefaultResolver());
            m_BasicResolvers.Add("AUTONUMBER_START", new ATTAUTONUMBER_STARTResolver());
            m_CustomDefaultResolver.Add("AUTONUMBER_START", new AttAUTONUMBER_STARTDefaultResolver());
            m_BasicResolvers.Add("AUTONUMBER_STEP", new ATTAUTONUMBER_STEPResolver());
            m_CustomDefaultResolver.Add("AUTONUMBER_STEP", new AttAUTONUMBER_STEPDefaultResolver());
            m_BasicResolvers.Add("AUTONUMBER_FORREPLICATION", new ATTAUTONUMBER_FORREPLICATIONResolver());
            m_CustomDefaultResolver.Add("AUTONUMBER_FORREPLICATION", new AttAUTONUMBER_FORREPLICATIONDefaultResolver());

            m_BasicResolvers.Add("AttSubtype", new ATTAttSubtypeResolver());
            m_CustomDefaultResolver.Add("HAS_DOMAIN", new AttHasDomainDefaultResolver());
            m_CustomValidResolver.Add("HAS_DOMAIN", new AttHasDomainValidResolver());
            m_BasicResolvers.Add("HAS_DOMAIN", new ATTHAS_DOMAINResolver());
            m_CustomDefaultResolver.Add("IS_SUBTYPE", new AttIsSubtypeDefaultResolver());
            m_BasicResolvers.Add("IS_SUBTYPE", new ATTIS_SUBTYPEResolver());

            //HTML Array
            m_BasicResolvers.Add("AttNumDim", new ATTAttNumDimResolver());
            // Each of the three array-related keys (AttNumDim, AttRows, AttCols) pairs a basic
            // resolver with its own default resolver.
            m_CustomDefaultResolver.Add("AttNumDim", new DimensionsDefaultResolver());
            m_BasicResolvers.Add("AttRows", new ATTAttRowsResolver());
            m_CustomDefaultResolver.Add("AttRows", new AttRowsDefaultResolver());
            m_BasicResolvers.Add("AttCols", new ATTAttColsResolver());
            m_CustomDefaultResolver.Add("AttCols", new AttColsDefaultResolver());

            //DWA resolver
            m_CustomDefaultResolver.Add("DataTypeString", new DataTypeStringDefaultResolver());
            m_BasicResolvers.Add("DataTypeString", new ATTDataTypeStringResolver());

            m_BasicResolvers.Add("ATT_INITIAL_VALUE", new ATTATT_INITIAL_VALUEResolver());
            m_CustomDefaultResolver.Add("ATT_INITIAL_VALUE", new InitialValueDefaultResolver());

            m_BasicResolvers.Add("DB_NLS_SUPPORT", new ATTDB_NLS_SUPPORTResolver());
            m_CustomDefaultResolver.Add("DB_NLS_SUPPORT", new NLSDefaultResolver());

            //HTML 4
            m_BasicResolvers.Add("AttValueRange", new ATTAttValueRangeResolver());
            m_CustomDefaultResolver.Add("AttValueRange", new ValueRangeDefaultResolver());
            // AttValueRange is registered in four collections: basic, default, read-only and
            // validity.
            m_CustomReadOnlyResolver.Add("AttValueRange", new ValueRangeReadonlyResolver());
            m_CustomValidResolver.Add("AttValueRange", new ValueRangeValidResolver());

            //HTML 7
            m_BasicResolvers.Add("AttRegEx", new ATTAttRegExResolver());
            m_CustomDefaultResolver.Add("AttRegEx", new RegExDefaultResolver());
            m_CustomValidResolver.Add("AttRegEx", new RegExValidResolver());
            m_BasicResolvers.Add("AttValidationFailedMsg", new ATTAttValidationFailedMsgResolver());
            m_CustomDefaultResolver.Add("AttValidationFailedMsg", new ValidateFailMessageDefaultResolver());
            // This is the second of the two visibility resolvers in this constructor. The other is
            // on ALLOWNULL.
            m_CustomVisibleResolver.Add("AttValidationFailedMsg", new ValidateFailMessageVisibleResolver());

            //Formatting
            m_BasicResolvers.Add("idNUMNUMBERS", new ATTidNUMNUMBERSResolver());
            m_BasicResolvers.Add("idTHOUSANDSEP", new ATTidTHOUSANDSEPResolver());
            m_BasicResolvers.Add("idNUMPREFIX", new ATTidNUMPREFIXResolver());
            m_BasicResolvers.Add("idCHARCASE", new ATTidCHARCASEResolver());
            m_BasicResolvers.Add("idDATEFORMAT", new ATTidDATEFORMATResolver());
            // Among the formatting keys in this block, only idDATEFORMAT has a validity resolver.
            // The rest get a basic resolver only, except ATT_PICTURE, which also has a default.
            m_CustomValidResolver.Add("idDATEFORMAT", new DateFormatValidResolver());
            m_BasicResolvers.Add("idHOURFORMAT", new ATTidHOURFORMATResolver());
            m_BasicResolvers.Add("ATT_PICTURE", new ATTATT_PICTUREResolver());
            m_CustomDefaultResolver.Add("ATT_PICTURE", new AttPictureDefaultResolver());

            //New UC
            m_BasicResolvers.Add("ControlType", new ATTControlTypeResolver());
            m_CustomDefaultResolver.Add("ControlType", new ControlTypeDefaultResolver());
            // ControlType has basic, default, after-set and validity entries.
            m_AfterSetHandlersResolver.Add("ControlType", new ControlTypeAfterSetValueHandler());
            m_CustomValidResolver.Add("ControlType", new AttControlTypeValidResolver());

            m_BasicResolvers.Add("IsUserControl", new ATTIsUserControlResolver());
            m_CustomDefaultResolver.Add("IsUserControl", new IsUserControlDefaultResolver());

            m_BasicResolvers.Add("IsUserControlWithFixedValues", new ATTIsUserControlWithFixedValuesResolver());
            m_CustomDefaultResolver.Add("IsUserControlWithFixedValues", new IsUserControlWithFixedValuesDefaultResolver());

            m_BasicResolvers.Add("IsUserControlWithDynamicValues", new ATTIsUserControlWithDynamicValuesResolver());
            m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues", new IsUserControlWithDynamicValuesDefaultResolver());

            m_BasicResolvers.Add("IsUserControlWithCustomValues", new ATTIsUserControlWithCustomValuesResolver());
            m_CustomDefaultResolver.Add("IsUserControlWithCustomValues", new IsUserControlWithCustomValuesDefaultResolver());

            m_BasicResolvers.Add("DataSourceFrom", new ATTDataSourceFromResolver());
            m_CustomValidResolver.Add("DataSourceFrom", new DataSourceFromValidResolver());
            m_CustomDefaultResolver.Add("DataSourceFrom", new DataSourceFromDefaultResolver());

            m_BasicResolvers.Add("DataProvider", new ATTDataProviderResolver());
            // The AttControlInheritDefaultResolver instance created here is the source for twelve
            // later registrations, which fetch it by the DataProvider key. In total this one
            // object serves as the default resolver for thirteen keys, so any change to it affects
            // all of them.
            m_CustomDefaultResolver.Add("DataProvider", new AttControlInheritDefaultResolver());

            m_BasicResolvers.Add("DataProviderParameters", new ATTDataProviderParametersResolver());
            // This is the first reuse of the DataProvider default instance. It only works because
            // DataProvider was added just above; if that registration moved below, this indexer
            // lookup would not find the key.
            m_CustomDefaultResolver.Add("DataProviderParameters", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("ControlValues", new ATTControlValuesResolver());
            m_CustomDefaultResolver.Add("ControlValues", new ControlValuesDefaultResolver());
            m_CustomValidResolver.Add("ControlValues", new ControlValuesValidResolver());

            m_BasicResolvers.Add("InputType", new ATTInputTypeResolver());
            m_CustomDefaultResolver.Add("InputType", new InputTypeDefaultResolver());

            m_BasicResolvers.Add("EditAutocomplete", new ATTEditAutocompleteResolver());
            m_CustomDefaultResolver.Add("EditAutocomplete", new SuggestDefaultResolver());
            m_CustomValidResolver.Add("EditAutocomplete", new SuggestValidResolver());
            // EditAutocomplete is given default, validity and applicability resolvers. It is one
            // of four keys in the applicability collection.
            m_CustomApplicableResolver.Add("EditAutocomplete", new SuggestApplyResolver());

            m_BasicResolvers.Add("ControlItemValues", new ATTControlItemValuesResolver());
            m_CustomDefaultResolver.Add("ControlItemValues", new ItemValuesDefaultResolver());

            m_BasicResolvers.Add("DPItemValuesFieldSpecifier", new ATTDPItemValuesFieldSpecifierResolver());
            m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesDefaultResolver());
            m_CustomValidResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesValidResolver());

            m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier", new ATTDPItemDescriptionFieldSpecifierResolver());
            m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsDefaultResolver());
            m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsValidResolver());

            m_BasicResolvers.Add("ControlItemDescription", new ATTControlItemDescriptionResolver());
            // This is another reuse of the shared DataProvider default resolver instance, fetched
            // by key.
            m_CustomDefaultResolver.Add("ControlItemDescription", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("FilterOperator", new ATTFilterOperatorResolver());
            m_CustomDefaultResolver.Add("FilterOperator", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("MaxItems", new ATTMaxItemsResolver());
            m_CustomDefaultResolver.Add("MaxItems", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("ControlSortDescription", new ATTControlSortDescriptionResolver());
            m_CustomDefaultResolver.Add("ControlSortDescription", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("CaseSensitive", new ATTCaseSensitiveResolver());
            m_CustomDefaultResolver.Add("CaseSensitive", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("ControlDirection", new ATTControlDirectionResolver());
            m_CustomDefaultResolver.Add("ControlDirection", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("ControlTitle", new ATTControlTitleResolver());
            m_CustomDefaultResolver.Add("ControlTitle", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("ControlCheckValue", new ATTControlCheckValueResolver());
            m_CustomDefaultResolver.Add("ControlCheckValue", new CheckedValueDefaultResolver());
            m_CustomValidResolver.Add("ControlCheckValue", new CheckedUncheckedValueValidResolver());

            m_BasicResolvers.Add("ControlUnCheckValue", new ATTControlUnCheckValueResolver());
            m_CustomDefaultResolver.Add("ControlUnCheckValue", new UncheckedValueDefaultResolver());
            // The unchecked value reuses the validity resolver instance registered for
            // ControlCheckValue. Both keys are therefore validated by one object, and the
            // ControlCheckValue entry must stay above this line.
            m_CustomValidResolver.Add("ControlUnCheckValue", m_CustomValidResolver["ControlCheckValue"]);

            m_BasicResolvers.Add("ControlWhere", new ATTControlWhereResolver());
            m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver());

            m_BasicResolvers.Add("ControlRestrictedBy", new ATTControlRestrictedByResolver());
            m_CustomDefaultResolver.Add("ControlRestrictedBy", new ControlRestrictedByDefaultResolver());

            // This key is all lowercase, unlike most keys in this constructor. It has a basic
            // resolver only.
            m_BasicResolvers.Add("count", new ATTcountResolver());

            m_BasicResolvers.Add("AddEmptyItem", new ATTAddEmptyItemResolver());
            // Both empty-item keys reuse the shared DataProvider default instance.
            m_CustomDefaultResolver.Add("AddEmptyItem", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("EmptyItemText", new ATTEmptyItemTextResolver());
            m_CustomDefaultResolver.Add("EmptyItemText", m_CustomDefaultResolver["DataProvider"]);

            // AutoCorrect
            m_BasicResolvers.Add("AutoCorrection", new ATTAutoCorrectionResolver());
            m_CustomDefaultResolver.Add("AutoCorrection", new AutoCorrectionDefaultResolver());

            // AutoCapitalization
            m_BasicResolvers.Add("AutoCapitalization", new ATTAutoCapitalizationResolver());
            // AutoCapitalization is the fourth key with an applicability resolver, alongside
            // AttBaseClass, ATTThemeClass and EditAutocomplete.
            m_CustomApplicableResolver.Add("AutoCapitalization", new AutoCapitalizationApplyResolver());
            m_CustomDefaultResolver.Add("AutoCapitalization", new AutoCapitalizationDefaultResolver());

            //Notify context change
            m_BasicResolvers.Add("NotifyContextChange", new ATTNotifyContextChangeResolver());
            // NotifyContextChange also takes its default from the shared DataProvider instance.
            m_CustomDefaultResolver.Add("NotifyContextChange", m_CustomDefaultResolver["DataProvider"]);

            //Mobile
            m_BasicResolvers.Add("MaximumUploadSize", new ATTMaximumUploadSizeResolver());
            // MaximumUploadSize is the last of the keys that reuse the DataProvider default
            // instance.
            m_CustomDefaultResolver.Add("MaximumUploadSize", m_CustomDefaultResolver["DataProvider"]);

            m_BasicResolvers.Add("Autocomplete", new ATTAutocompleteResolver());
            m_CustomDefaultResolver.Add("Autocomplete", new InputHistoryDefaultResolver());

            m_BasicResolvers.Add("IsPassword", new ATTIsPasswordResolver());
            m_CustomDefaultResolver.Add("IsPassword", new IsPasswordDefaultResolver());

            //Image/Blob
            m_BasicResolvers.Add("AttWidthScale", new ATTAttWidthScaleResolver());
            m_BasicResolvers.Add("PROP_BLOB_DISPLAY", new ATTPROP_BLOB_DISPLAYResolver());
            m_BasicResolvers.Add("PROP_BLOB_CONTENTTYPE", new ATTPROP_BLOB_CONTENTTYPEResolver());
            m_BasicResolvers.Add("AutoResize", new ATTAutoResizeResolver());
            m_CustomDefaultResolver.Add("AutoResize", new AttAutoResizeDefaultResolver());
            // AutoResize has an after-set handler in addition to its basic and default entries.
            m_AfterSetHandlersResolver.Add("AutoResize", new AttAutoResizeAfterSetValueHandler());

            //UI Components - Atributo
            m_BasicResolvers.Add("GxWidth", new ATTGxWidthResolver());
            // GxWidth and GxHeight each pair a basic resolver with their own default resolver.
            m_CustomDefaultResolver.Add("GxWidth", new AttWidthDefaultResolver());

            m_BasicResolvers.Add("GxHeight", new ATTGxHeightResolver());
            m_CustomDefaultResolver.Add("GxHeight", new AttHeightDefaultResolver());

            m_BasicResolvers.Add("Fill", new ATTFillResolver());
            m_BasicResolvers.Add("BackColor", new ATTBackColorResolver());
            m_BasicResolvers.Add("ForeColor", new ATTForeColorResolver());
            m_BasicResolvers.Add("Font", new ATTFontResolver());
            m_BasicResolvers.Add("HorizontalAlignment", new ATTHorizontalAlignmentResolver());
            m_CustomDefaultResolver.Add("HorizontalAlignment", new AttAlignDefaultResolver());
            m_BasicResolvers.Add("GxFormat", new ATTGxFormatResolver());
            m_CustomDefaultResolver.Add("GxFormat", new AttFormatDefaultResolver());
            m_BasicResolvers.Add("TooltipText", new ATTTooltipTextResolver());

            m_BasicResolvers.Add("invitemsg", new ATTinvitemsgResolver());
            // invitemsg is the last property registration. It pairs a basic resolver with a
            // default resolver.
            m_CustomDefaultResolver.Add("invitemsg", new InviteMessageDefaultResolver());

            // The context resolver is set last, after all property tables are filled. It is a
            // fresh instance of the nested class below.
            m_ContextResolver = new ATTContextResolver();
        }

        /// <summary>
        /// Nested context resolver for this factory. Its only override reports a fixed list of
        /// property names as its dependencies.
        /// </summary>
        private class ATTContextResolver : ContextResolverBase
        {
            /// <summary>
            /// The array holds exactly eight property names. It is created once per
            /// ATTContextResolver instance.
            /// </summary>
            private string[] m_Dependencies = new string[] {"AttEditReadonly",
                                                            "UserMode",
                                                            "VarDimsProtected",
                                                            "FormType",
                                                            "GxObjClass",
                                                            "ReadOnly",
                                                            "IsAbstractLayoutControl",
                                                            "isAttribute"};

            /// <summary>
            /// Returns the field itself, not a copy. A caller that writes into the returned array
            /// changes what every later call on this instance returns.
            /// </summary>
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

        }
    }
}
