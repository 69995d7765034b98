/*
 * Builds the property resolver tables for SDTITEM objects. The constructor fills string-keyed
 * tables inherited from ResolverFactoryBase, one property name at a time. Each name gets a basic
 * resolver, and some also get entries in the default, valid, visible, applicable, read-only and
 * after-set handler tables. All the work happens in this constructor, and the last step sets one
 * context resolver. A few entries reuse an instance already stored under another name by reading
 * it back from the same table, so those lines depend on the source name having been added earlier
 * in the body. The nested context resolver only reports a fixed list of eight dependency names.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The class is sealed, so the tables cannot be extended by subclassing this factory. To change
	/// which resolvers apply to a property, edit the registrations in the constructor.
	/// </summary>
	public sealed class SDTITEMPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Every statement writes into the inherited tables, so they must already exist when this
		/// body runs; the explicit base() call runs the base constructor first. Registrations are
		/// grouped by property name. Order only matters where a later line reads an entry back out
		/// of a table it was stored in above.
		/// </summary>
		public SDTITEMPropertyResolverFactory() : base()
		{
			
			// Name gets a basic resolver and a valid resolver but no entry in the default table,
			// unlike most of the names that follow.
			m_BasicResolvers.Add("Name", new SDTITEMNameResolver());
			m_CustomValidResolver.Add("Name", new AttNameValidResolver());
			
			m_BasicResolvers.Add("Description", new SDTITEMDescriptionResolver());
			// Description's default comes from a Jalnora class written with its full namespace.
			// The other unqualified resolver types are found through the enclosing namespace or
			// the using directives.
			m_CustomDefaultResolver.Add("Description", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			
			m_BasicResolvers.Add("HORIZONTAL_DESCRIPTION", new SDTITEMHORIZONTAL_DESCRIPTIONResolver());
			m_CustomDefaultResolver.Add("HORIZONTAL_DESCRIPTION", new AttHORIZONTAL_DESCRIPTIONDefaultResolver());
			
			m_BasicResolvers.Add("VERTICAL_DESCRIPTION", new SDTITEMVERTICAL_DESCRIPTIONResolver());
			m_CustomDefaultResolver.Add("VERTICAL_DESCRIPTION", new AttVERTICAL_DESCRIPTIONDefaultResolver());
			
			m_BasicResolvers.Add("ContextualTitle", new SDTITEMContextualTitleResolver());
			m_CustomDefaultResolver.Add("ContextualTitle", new ContextualTitleDefaultResolver());
			
			m_BasicResolvers.Add("ExternalName", new SDTITEMExternalNameResolver());
			m_CustomDefaultResolver.Add("ExternalName", new ExposedNameDefaultResolver());
			
			m_BasicResolvers.Add("ExternalNamespace", new SDTITEMExternalNamespaceResolver());
			m_CustomDefaultResolver.Add("ExternalNamespace", new ExposedNamespaceDefaultResolver());
			
			m_BasicResolvers.Add("Formula", new SDTITEMFormulaResolver());
			// This default entry is keyed to idATTISFORMULA, which gets its basic resolver in the
			// next registration. Defaults and basic resolvers live in separate tables, so adding
			// the default first changes nothing.
			m_CustomDefaultResolver.Add("idATTISFORMULA", new AttIsFormulaDefaultResolver());
			
			m_BasicResolvers.Add("idATTISFORMULA", new SDTITEMidATTISFORMULAResolver());
			
			m_BasicResolvers.Add("idIsSDControl", new SDTITEMidIsSDControlResolver());
			
			m_BasicResolvers.Add("Key", new SDTITEMKeyResolver());
			
			m_BasicResolvers.Add("Class", new SDTITEMClassResolver());
			
			m_BasicResolvers.Add("AttModelId", new SDTITEMAttModelIdResolver());
			
			// For AttType, as for IsEnumerated, RowCount and ColCount below, the default is
			// registered before the basic resolver. The two writes go to different tables, so
			// swapping them has no effect.
			m_CustomDefaultResolver.Add("AttType", new EXT_ATT_TYPE_DefaultResolver());
			
			m_BasicResolvers.Add("AttType", new SDTITEMAttTypeResolver());
			
			m_CustomDefaultResolver.Add("IsEnumerated", new IsEnumeratedDefaultResolver());
			
			m_BasicResolvers.Add("IsEnumerated", new SDTITEMIsEnumeratedResolver());
			
			m_CustomDefaultResolver.Add("RowCount", new WebROW_COUNTDefaultResolver());
			
			m_BasicResolvers.Add("RowCount", new SDTITEMRowCountResolver());
			
			m_CustomDefaultResolver.Add("ColCount", new WebCOL_COUNTDefaultResolver());
			
			m_BasicResolvers.Add("ColCount", new SDTITEMColCountResolver());
			
			m_BasicResolvers.Add("HelpKeyword", new SDTITEMHelpKeywordResolver());
			
			m_BasicResolvers.Add("IS_DESIGN", new SDTITEMIS_DESIGNResolver());
			
			m_BasicResolvers.Add("OBJ_TYPE", new SDTITEMOBJ_TYPEResolver());
			
			// ALLOWNULL is one of only two names given an entry in the visible table; the other is
			// AttValidationFailedMsg further down.
			m_CustomVisibleResolver.Add("ALLOWNULL", new CaldaTro.Common.Resolvers.Visible.AllowNullVisibleResolver());
			
			m_BasicResolvers.Add("ALLOWNULL", new SDTITEMALLOWNULLResolver());
			
			// EmptyAsNull has entries in three tables: basic, default and valid.
			m_BasicResolvers.Add("EmptyAsNull", new SDTITEMEmptyAsNullResolver());
			m_CustomDefaultResolver.Add("EmptyAsNull", new EmptyAsNullDefaultResolver());
			m_CustomValidResolver.Add("EmptyAsNull", new EmptyAsNullValidResolver());
			
			m_BasicResolvers.Add("ATT_TIMESTAMP", new SDTITEMATT_TIMESTAMPResolver());
			
			// AttBaseClass and ATTThemeClass each get their own default resolver, but they share
			// the single applicability resolver created on the next line.
			m_CustomDefaultResolver.Add("AttBaseClass", new AttThemeBaseClassDefaultResolver());
			m_CustomApplicableResolver.Add("AttBaseClass", new CaldaTro.Common.Resolvers.Apply.AttThemeClassApplyResolver());
			
			m_BasicResolvers.Add("AttBaseClass", new SDTITEMAttBaseClassResolver());
			
			m_CustomDefaultResolver.Add("ATTThemeClass", new AttThemeClassDefaultResolver());
			// Reads back the instance stored under AttBaseClass two lines above, so both names
			// hold the same object rather than two copies. This lookup must stay below that
			// registration, or it finds no entry. Any state that object keeps is common to both
			// names.
			m_CustomApplicableResolver.Add("ATTThemeClass", m_CustomApplicableResolver["AttBaseClass"]);
			
			m_BasicResolvers.Add("ATTThemeClass", new SDTITEMATTThemeClassResolver());
			
			m_BasicResolvers.Add("idHELPSOURCE", new SDTITEMidHELPSOURCEResolver());
			
			m_BasicResolvers.Add("VALLEVAN_METADATA", new SDTITEMVALLEVAN_METADATAResolver());
			
			m_BasicResolvers.Add("OBJECT_METADATA", new SDTITEMOBJECT_METADATAResolver());
			
			m_BasicResolvers.Add("DKL_RIGHT_TRIM", new SDTITEMDKL_RIGHT_TRIMResolver());
			
			m_BasicResolvers.Add("DKL_ISROWGUID", new SDTITEMDKL_ISROWGUIDResolver());
			
			m_BasicResolvers.Add("DKL_ENABLE_ATT_AUTH", new SDTITEMDKL_ENABLE_ATT_AUTHResolver());
			
			m_BasicResolvers.Add("DKL_MIME_TYPE", new SDTITEMDKL_MIME_TYPEResolver());
			
			m_BasicResolvers.Add("DKL_ENCRYPTION", new SDTITEMDKL_ENCRYPTIONResolver());
			
			m_BasicResolvers.Add("DKL_CASING", new SDTITEMDKL_CASINGResolver());
			
			m_BasicResolvers.Add("DKL_ISPASSWORD", new SDTITEMDKL_ISPASSWORDResolver());
			
			m_BasicResolvers.Add("AttEditNameProtected", new SDTITEMAttEditNameProtectedResolver());
			
			m_BasicResolvers.Add("IsStandardVariable", new SDTITEMIsStandardVariableResolver());
			
			m_BasicResolvers.Add("idIsAutoDefinedVariable", new SDTITEMidIsAutoDefinedVariableResolver());
			
			m_BasicResolvers.Add("AttEditDisableArrays", new SDTITEMAttEditDisableArraysResolver());
			
			m_BasicResolvers.Add("AttEditNewVariable", new SDTITEMAttEditNewVariableResolver());
			
			m_BasicResolvers.Add("AttEditDontAssign", new SDTITEMAttEditDontAssignResolver());
			
			m_BasicResolvers.Add("SuperTypeKey", new SDTITEMSuperTypeKeyResolver());
			// SuperTypeKey is the first name with an after-set handler. Handler types come from
			// the Handlers namespace and are written with their full name throughout.
			m_AfterSetHandlersResolver.Add("SuperTypeKey", new CaldaTro.Common.Resolvers.Handlers.SuperTypeKeyAfterSetHandler());
			
			m_BasicResolvers.Add("DomainKey", new SDTITEMDomainKeyResolver());
			m_CustomDefaultResolver.Add("DomainKey", new DomainKeyDefaultResolver());
			
			m_BasicResolvers.Add("AttEnumeratedDomain", new SDTITEMAttEnumeratedDomainResolver());
			
			m_BasicResolvers.Add("VarBasedOn", new SDTITEMVarBasedOnResolver());
			m_CustomDefaultResolver.Add("VarBasedOn", new VarBasedOnDefaultResolver());
			
			// idBasedOn has entries in four tables at once: basic, default, valid and after-set
			// handler. Length, Decimals, ControlType, IDEnumDefinedValues, AttCollection,
			// AttValueRange and EditAutocomplete also reach four tables, each with its own mix.
			m_BasicResolvers.Add("idBasedOn", new SDTITEMidBasedOnResolver());
			m_CustomDefaultResolver.Add("idBasedOn", new BasedOnDefaultResolver());
			m_CustomValidResolver.Add("idBasedOn", new BasedOnValidResolver());
			m_AfterSetHandlersResolver.Add("idBasedOn", new CaldaTro.Common.Resolvers.Handlers.BasedOnReferenceAfterSetValueHandler());
			
			m_BasicResolvers.Add("ATTCUSTOMTYPE", new SDTITEMATTCUSTOMTYPEResolver());
			m_CustomDefaultResolver.Add("ATTCUSTOMTYPE", new AttCustomTypeDefaultResolver());
			m_AfterSetHandlersResolver.Add("ATTCUSTOMTYPE", new CaldaTro.Common.Resolvers.Handlers.AttCustomTypeAfterSetHandler());
			
			// Type adds its after-set handler before its default. Each goes to a separate table,
			// so the order inside the group has no effect.
			m_BasicResolvers.Add("Type", new SDTITEMTypeResolver());
			m_AfterSetHandlersResolver.Add("Type", new CaldaTro.Common.Resolvers.Handlers.AttTypeAfterSetHandler());
			m_CustomDefaultResolver.Add("Type", new AttTypeDefaultResolver());
			
			m_CustomDefaultResolver.Add("OBJ_DATATYPE", new OBJ_DATATYPEDefaultResolver());
			
			m_BasicResolvers.Add("OBJ_DATATYPE", new SDTITEMOBJ_DATATYPEResolver());
			
			// Length and Decimals each get basic, default, valid and after-set entries. AttMaxLen
			// and AttAvgLen, which follow, get the same set minus the valid resolver.
			m_BasicResolvers.Add("Length", new SDTITEMLengthResolver());
			m_CustomDefaultResolver.Add("Length", new AttLengthDefaultResolver());
			m_CustomValidResolver.Add("Length", new AttLengthValidResolver());
			m_AfterSetHandlersResolver.Add("Length", new CaldaTro.Common.Resolvers.Handlers.AttLengthAfterSetHandler());
			
			m_BasicResolvers.Add("Decimals", new SDTITEMDecimalsResolver());
			m_CustomDefaultResolver.Add("Decimals", new AttDecimalsDefaultResolver());
			m_CustomValidResolver.Add("Decimals", new AttDecimalsValidResolver());
			m_AfterSetHandlersResolver.Add("Decimals", new CaldaTro.Common.Resolvers.Handlers.AttDecimalsAfterSetHandler());
			
			m_BasicResolvers.Add("AttMaxLen", new SDTITEMAttMaxLenResolver());
			m_CustomDefaultResolver.Add("AttMaxLen", new AttMaxLengthDefaultResolver());
			m_AfterSetHandlersResolver.Add("AttMaxLen", new CaldaTro.Common.Resolvers.Handlers.AttMaxLengthAfterSetHandler());
			
			m_BasicResolvers.Add("AttAvgLen", new SDTITEMAttAvgLenResolver());
			m_CustomDefaultResolver.Add("AttAvgLen", new AttAvgDefaultResolver());
			m_AfterSetHandlersResolver.Add("AttAvgLen", new CaldaTro.Common.Resolvers.Handlers.AttAvgLengthAfterSetHandler());
			
			m_BasicResolvers.Add("Signed", new SDTITEMSignedResolver());
			m_CustomDefaultResolver.Add("Signed", new AttSignedDefaultResolver());
			
			m_BasicResolvers.Add("idATTEXT", new SDTITEMidATTEXTResolver());
			
			m_BasicResolvers.Add("AttFileTypeAtt", new SDTITEMAttFileTypeAttResolver());
			
			m_BasicResolvers.Add("AttFileNameAtt", new SDTITEMAttFileNameAttResolver());
			
			m_BasicResolvers.Add("TypeImageName", new SDTITEMTypeImageNameResolver());
			
			m_BasicResolvers.Add("TypeImageType", new SDTITEMTypeImageTypeResolver());
			
			m_BasicResolvers.Add("TypeImageURI", new SDTITEMTypeImageURIResolver());
			
			m_BasicResolvers.Add("TypeVideoName", new SDTITEMTypeVideoNameResolver());
			
			m_BasicResolvers.Add("TypeVideoType", new SDTITEMTypeVideoTypeResolver());
			
			m_BasicResolvers.Add("TypeVideoURI", new SDTITEMTypeVideoURIResolver());
			
			m_BasicResolvers.Add("TypeAudioName", new SDTITEMTypeAudioNameResolver());
			
			m_BasicResolvers.Add("TypeAudioType", new SDTITEMTypeAudioTypeResolver());
			
			m_BasicResolvers.Add("TypeAudioURI", new SDTITEMTypeAudioURIResolver());
			
			// IDEnumDefinedValues gets basic, valid, default and after-set entries; only the table
			// each goes into matters, not the order of the lines.
			m_BasicResolvers.Add("IDEnumDefinedValues", new SDTITEMIDEnumDefinedValuesResolver());
			m_CustomValidResolver.Add("IDEnumDefinedValues", new EnumValuesValidResolver());
			m_CustomDefaultResolver.Add("IDEnumDefinedValues", new EnumValuesDefaultResolver());
			m_AfterSetHandlersResolver.Add("IDEnumDefinedValues", new CaldaTro.Common.Resolvers.Handlers.EnumValuesAfterSetHandler());
			
			m_BasicResolvers.Add("EnumCompatibility", new SDTITEMEnumCompatibilityResolver());
			
			m_BasicResolvers.Add("ControlTypeCompatibility", new SDTITEMControlTypeCompatibilityResolver());
			
			// AttCollection and AttValueRange are the only two names given an entry in the
			// read-only table.
			m_BasicResolvers.Add("AttCollection", new SDTITEMAttCollectionResolver());
			m_CustomDefaultResolver.Add("AttCollection", new AttCollectionDefaultResolver());
			m_CustomValidResolver.Add("AttCollection", new AttCollectionValidResolver());
			m_CustomReadOnlyResolver.Add("AttCollection", new AttCollectionReadonlyResolver());
			
			m_BasicResolvers.Add("AUTOGENERATE_GUID", new SDTITEMAUTOGENERATE_GUIDResolver());
			
			m_BasicResolvers.Add("AUTONUMBER", new SDTITEMAUTONUMBERResolver());
			m_CustomDefaultResolver.Add("AUTONUMBER", new AttAUTONUMBERDefaultResolver());
			
			m_BasicResolvers.Add("AUTONUMBER_START", new SDTITEMAUTONUMBER_STARTResolver());
			m_CustomDefaultResolver.Add("AUTONUMBER_START", new AttAUTONUMBER_STARTDefaultResolver());
			
			m_BasicResolvers.Add("AUTONUMBER_STEP", new SDTITEMAUTONUMBER_STEPResolver());
			m_CustomDefaultResolver.Add("AUTONUMBER_STEP", new AttAUTONUMBER_STEPDefaultResolver());
			
			m_BasicResolvers.Add("AUTONUMBER_FORREPLICATION", new SDTITEMAUTONUMBER_FORREPLICATIONResolver());
			m_CustomDefaultResolver.Add("AUTONUMBER_FORREPLICATION", new AttAUTONUMBER_FORREPLICATIONDefaultResolver());
			
			m_BasicResolvers.Add("AttSubtype", new SDTITEMAttSubtypeResolver());
			
			// HAS_DOMAIN adds its default and valid resolvers before its basic resolver, in line
			// with the other pairs where the tables are independent.
			m_CustomDefaultResolver.Add("HAS_DOMAIN", new AttHasDomainDefaultResolver());
			m_CustomValidResolver.Add("HAS_DOMAIN", new AttHasDomainValidResolver());
			
			m_BasicResolvers.Add("HAS_DOMAIN", new SDTITEMHAS_DOMAINResolver());
			
			m_CustomDefaultResolver.Add("IS_SUBTYPE", new AttIsSubtypeDefaultResolver());
			
			m_BasicResolvers.Add("IS_SUBTYPE", new SDTITEMIS_SUBTYPEResolver());
			
			m_BasicResolvers.Add("AttNumDim", new SDTITEMAttNumDimResolver());
			m_CustomDefaultResolver.Add("AttNumDim", new DimensionsDefaultResolver());
			
			m_BasicResolvers.Add("AttRows", new SDTITEMAttRowsResolver());
			m_CustomDefaultResolver.Add("AttRows", new AttRowsDefaultResolver());
			
			m_BasicResolvers.Add("AttCols", new SDTITEMAttColsResolver());
			m_CustomDefaultResolver.Add("AttCols", new AttColsDefaultResolver());
			
			m_CustomDefaultResolver.Add("DataTypeString", new DataTypeStringDefaultResolver());
			
			m_BasicResolvers.Add("DataTypeString", new SDTITEMDataTypeStringResolver());
			
			m_BasicResolvers.Add("ATT_INITIAL_VALUE", new SDTITEMATT_INITIAL_VALUEResolver());
			m_CustomDefaultResolver.Add("ATT_INITIAL_VALUE", new InitialValueDefaultResolver());
			
			m_BasicResolvers.Add("DB_NLS_SUPPORT", new SDTITEMDB_NLS_SUPPORTResolver());
			m_CustomDefaultResolver.Add("DB_NLS_SUPPORT", new NLSDefaultResolver());
			
			m_BasicResolvers.Add("AttValueRange", new SDTITEMAttValueRangeResolver());
			m_CustomDefaultResolver.Add("AttValueRange", new ValueRangeDefaultResolver());
			m_CustomReadOnlyResolver.Add("AttValueRange", new ValueRangeReadonlyResolver());
			m_CustomValidResolver.Add("AttValueRange", new ValueRangeValidResolver());
			
			m_BasicResolvers.Add("AttRegEx", new SDTITEMAttRegExResolver());
			m_CustomDefaultResolver.Add("AttRegEx", new RegExDefaultResolver());
			m_CustomValidResolver.Add("AttRegEx", new RegExValidResolver());
			
			m_BasicResolvers.Add("AttValidationFailedMsg", new SDTITEMAttValidationFailedMsgResolver());
			m_CustomDefaultResolver.Add("AttValidationFailedMsg", new ValidateFailMessageDefaultResolver());
			m_CustomVisibleResolver.Add("AttValidationFailedMsg", new CaldaTro.Common.Resolvers.Visible.ValidateFailMessageVisibleResolver());
			
			m_BasicResolvers.Add("idNUMNUMBERS", new SDTITEMidNUMNUMBERSResolver());
			
			m_BasicResolvers.Add("idTHOUSANDSEP", new SDTITEMidTHOUSANDSEPResolver());
			
			m_BasicResolvers.Add("idNUMPREFIX", new SDTITEMidNUMPREFIXResolver());
			
			m_BasicResolvers.Add("idCHARCASE", new SDTITEMidCHARCASEResolver());
			
			m_BasicResolvers.Add("idDATEFORMAT", new SDTITEMidDATEFORMATResolver());
			m_CustomValidResolver.Add("idDATEFORMAT", new DateFormatValidResolver());
			
			m_BasicResolvers.Add("idHOURFORMAT", new SDTITEMidHOURFORMATResolver());
			
			m_BasicResolvers.Add("ATT_PICTURE", new SDTITEMATT_PICTUREResolver());
			m_CustomDefaultResolver.Add("ATT_PICTURE", new AttPictureDefaultResolver());
			
			// ControlType is registered in the basic, default, after-set and valid tables.
			m_BasicResolvers.Add("ControlType", new SDTITEMControlTypeResolver());
			m_CustomDefaultResolver.Add("ControlType", new ControlTypeDefaultResolver());
			m_AfterSetHandlersResolver.Add("ControlType", new CaldaTro.Common.Resolvers.Handlers.ControlTypeAfterSetValueHandler());
			m_CustomValidResolver.Add("ControlType", new AttControlTypeValidResolver());
			
			m_BasicResolvers.Add("IsUserControl", new SDTITEMIsUserControlResolver());
			m_CustomDefaultResolver.Add("IsUserControl", new IsUserControlDefaultResolver());
			
			m_BasicResolvers.Add("IsUserControlWithFixedValues", new SDTITEMIsUserControlWithFixedValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithFixedValues", new IsUserControlWithFixedValuesDefaultResolver());
			
			m_BasicResolvers.Add("IsUserControlWithDynamicValues", new SDTITEMIsUserControlWithDynamicValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithDynamicValues", new IsUserControlWithDynamicValuesDefaultResolver());
			
			m_BasicResolvers.Add("IsUserControlWithCustomValues", new SDTITEMIsUserControlWithCustomValuesResolver());
			m_CustomDefaultResolver.Add("IsUserControlWithCustomValues", new IsUserControlWithCustomValuesDefaultResolver());
			
			m_BasicResolvers.Add("DataSourceFrom", new SDTITEMDataSourceFromResolver());
			m_CustomValidResolver.Add("DataSourceFrom", new DataSourceFromValidResolver());
			m_CustomDefaultResolver.Add("DataSourceFrom", new DataSourceFromDefaultResolver());
			
			// The AttControlInheritDefaultResolver created here becomes the shared default for
			// twelve more names below, from DataProviderParameters to MaximumUploadSize. Each of
			// them reads it back with m_CustomDefaultResolver["DataProvider"]. All of those lines
			// depend on this one running first, so it must not move below any of them.
			m_BasicResolvers.Add("DataProvider", new SDTITEMDataProviderResolver());
			m_CustomDefaultResolver.Add("DataProvider", new AttControlInheritDefaultResolver());
			
			m_BasicResolvers.Add("DataProviderParameters", new SDTITEMDataProviderParametersResolver());
			// This stores the same instance as the DataProvider default, not a new one. One object
			// answers default queries for DataProvider and for every name that reuses it.
			m_CustomDefaultResolver.Add("DataProviderParameters", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("ControlValues", new SDTITEMControlValuesResolver());
			m_CustomDefaultResolver.Add("ControlValues", new ControlValuesDefaultResolver());
			m_CustomValidResolver.Add("ControlValues", new ControlValuesValidResolver());
			
			m_BasicResolvers.Add("InputType", new SDTITEMInputTypeResolver());
			m_CustomDefaultResolver.Add("InputType", new InputTypeDefaultResolver());
			
			m_BasicResolvers.Add("EditAutocomplete", new SDTITEMEditAutocompleteResolver());
			m_CustomDefaultResolver.Add("EditAutocomplete", new SuggestDefaultResolver());
			m_CustomValidResolver.Add("EditAutocomplete", new SuggestValidResolver());
			// EditAutocomplete is one of four names with an applicability resolver; the others are
			// AttBaseClass, ATTThemeClass and AutoCapitalization.
			m_CustomApplicableResolver.Add("EditAutocomplete", new SuggestApplyResolver());
			
			m_BasicResolvers.Add("ControlItemValues", new SDTITEMControlItemValuesResolver());
			m_CustomDefaultResolver.Add("ControlItemValues", new ItemValuesDefaultResolver());
			
			m_BasicResolvers.Add("DPItemValuesFieldSpecifier", new SDTITEMDPItemValuesFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesDefaultResolver());
			m_CustomValidResolver.Add("DPItemValuesFieldSpecifier", new DataProviderItemValuesValidResolver());
			
			m_BasicResolvers.Add("DPItemDescriptionFieldSpecifier", new SDTITEMDPItemDescriptionFieldSpecifierResolver());
			m_CustomDefaultResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsDefaultResolver());
			m_CustomValidResolver.Add("DPItemDescriptionFieldSpecifier", new DataProviderItemDescriptionsValidResolver());
			
			m_BasicResolvers.Add("ControlItemDescription", new SDTITEMControlItemDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlItemDescription", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("FilterOperator", new SDTITEMFilterOperatorResolver());
			m_CustomDefaultResolver.Add("FilterOperator", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("MaxItems", new SDTITEMMaxItemsResolver());
			m_CustomDefaultResolver.Add("MaxItems", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("ControlSortDescription", new SDTITEMControlSortDescriptionResolver());
			m_CustomDefaultResolver.Add("ControlSortDescription", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("CaseSensitive", new SDTITEMCaseSensitiveResolver());
			m_CustomDefaultResolver.Add("CaseSensitive", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("ControlDirection", new SDTITEMControlDirectionResolver());
			m_CustomDefaultResolver.Add("ControlDirection", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("ControlTitle", new SDTITEMControlTitleResolver());
			m_CustomDefaultResolver.Add("ControlTitle", m_CustomDefaultResolver["DataProvider"]);
			
			// ControlCheckValue and ControlUnCheckValue get separate default resolvers but share
			// the valid resolver created here.
			m_BasicResolvers.Add("ControlCheckValue", new SDTITEMControlCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlCheckValue", new CheckedValueDefaultResolver());
			m_CustomValidResolver.Add("ControlCheckValue", new CheckedUncheckedValueValidResolver());
			
			m_BasicResolvers.Add("ControlUnCheckValue", new SDTITEMControlUnCheckValueResolver());
			m_CustomDefaultResolver.Add("ControlUnCheckValue", new UncheckedValueDefaultResolver());
			// Looks up the valid resolver stored for ControlCheckValue four lines above, so this
			// line must stay after that registration. Both names then point at one object.
			m_CustomValidResolver.Add("ControlUnCheckValue", m_CustomValidResolver["ControlCheckValue"]);
			
			m_BasicResolvers.Add("ControlWhere", new SDTITEMControlWhereResolver());
			m_CustomDefaultResolver.Add("ControlWhere", new ControlWhereDefaultResolver());
			
			m_BasicResolvers.Add("ControlRestrictedBy", new SDTITEMControlRestrictedByResolver());
			m_CustomDefaultResolver.Add("ControlRestrictedBy", new ControlRestrictedByDefaultResolver());
			
			// The count key is lowercase and has only a basic resolver, like soaptype further
			// down.
			m_BasicResolvers.Add("count", new SDTITEMcountResolver());
			
			m_BasicResolvers.Add("AddEmptyItem", new SDTITEMAddEmptyItemResolver());
			// AddEmptyItem and EmptyItemText reuse the DataProvider default instance in the same
			// way as the group above.
			m_CustomDefaultResolver.Add("AddEmptyItem", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("EmptyItemText", new SDTITEMEmptyItemTextResolver());
			m_CustomDefaultResolver.Add("EmptyItemText", m_CustomDefaultResolver["DataProvider"]);

			m_BasicResolvers.Add("AutoCorrection", new SDTITEMAutoCorrectionResolver());
            m_CustomDefaultResolver.Add("AutoCorrection", new CaldaTro.Common.Resolvers.Default.AutoCorrectionDefaultResolver());

            // Besides its default, AutoCapitalization gets an applicability resolver from the
            // Apply namespace; AutoCorrection above gets only a basic resolver and a default.
            m_BasicResolvers.Add("AutoCapitalization", new SDTITEMAutoCapitalizationResolver());
            m_CustomApplicableResolver.Add("AutoCapitalization", new CaldaTro.Common.Resolvers.Apply.AutoCapitalizationApplyResolver());
            m_CustomDefaultResolver.Add("AutoCapitalization", new CaldaTro.Common.Resolvers.Default.AutoCapitalizationDefaultResolver());

            m_BasicResolvers.Add("NotifyContextChange", new SDTITEMNotifyContextChangeResolver());
			// NotifyContextChange and MaximumUploadSize are the last two names that reuse the
			// DataProvider default instance.
			m_CustomDefaultResolver.Add("NotifyContextChange", m_CustomDefaultResolver["DataProvider"]);
			
			m_BasicResolvers.Add("MaximumUploadSize", new SDTITEMMaximumUploadSizeResolver());
			m_CustomDefaultResolver.Add("MaximumUploadSize", m_CustomDefaultResolver["DataProvider"]);
			
			// Autocomplete is a separate key from EditAutocomplete, with its own basic resolver
			// and a different default class. Likewise, IsPassword below is distinct from
			// DKL_ISPASSWORD registered earlier.
			m_BasicResolvers.Add("Autocomplete", new SDTITEMAutocompleteResolver());
			m_CustomDefaultResolver.Add("Autocomplete", new CaldaTro.Common.Resolvers.InputHistoryDefaultResolver());
			
			m_BasicResolvers.Add("IsPassword", new SDTITEMIsPasswordResolver());
			m_CustomDefaultResolver.Add("IsPassword", new CaldaTro.Common.Resolvers.IsPasswordDefaultResolver());
			
			m_BasicResolvers.Add("AttWidthScale", new SDTITEMAttWidthScaleResolver());
			
			m_BasicResolvers.Add("PROP_BLOB_DISPLAY", new SDTITEMPROP_BLOB_DISPLAYResolver());
			
			m_BasicResolvers.Add("PROP_BLOB_CONTENTTYPE", new SDTITEMPROP_BLOB_CONTENTTYPEResolver());
			
			// AutoResize pairs its default with an after-set handler; GxWidth and GxHeight that
			// follow get defaults only.
			m_BasicResolvers.Add("AutoResize", new SDTITEMAutoResizeResolver());
			m_CustomDefaultResolver.Add("AutoResize", new AttAutoResizeDefaultResolver());
			m_AfterSetHandlersResolver.Add("AutoResize", new CaldaTro.Common.Resolvers.Handlers.AttAutoResizeAfterSetValueHandler());
			
			m_BasicResolvers.Add("GxWidth", new SDTITEMGxWidthResolver());
			m_CustomDefaultResolver.Add("GxWidth", new AttWidthDefaultResolver());
			
			m_BasicResolvers.Add("GxHeight", new SDTITEMGxHeightResolver());
			m_CustomDefaultResolver.Add("GxHeight", new AttHeightDefaultResolver());
			
			m_BasicResolvers.Add("Fill", new SDTITEMFillResolver());
			
			m_BasicResolvers.Add("BackColor", new SDTITEMBackColorResolver());
			
			m_BasicResolvers.Add("ForeColor", new SDTITEMForeColorResolver());
			
			m_BasicResolvers.Add("Font", new SDTITEMFontResolver());

			m_BasicResolvers.Add("HorizontalAlignment", new SDTITEMHorizontalAlignmentResolver());
			m_CustomDefaultResolver.Add("HorizontalAlignment", new AttAlignDefaultResolver());
			
			m_BasicResolvers.Add("GxFormat", new SDTITEMGxFormatResolver());
			m_CustomDefaultResolver.Add("GxFormat", new AttFormatDefaultResolver());

			m_BasicResolvers.Add("TooltipText", new SDTITEMTooltipTextResolver());
			
			// invitemsg uses a lowercase key but, unlike count and soaptype, also gets a default
			// resolver.
			m_BasicResolvers.Add("invitemsg", new SDTITEMinvitemsgResolver());
			m_CustomDefaultResolver.Add("invitemsg", new InviteMessageDefaultResolver());

			// From here to idJsonName, idCollectionItemName, idXmlInclude and
			// idXmlDateSerialization add a default and SdtItemXmlType adds a valid resolver. The
			// rest of these names get only a basic resolver.
			m_BasicResolvers.Add("idCollectionItemName", new SDTITEMidCollectionItemNameResolver());
			m_CustomDefaultResolver.Add("idCollectionItemName", new SdtCollectionItemNameDefaultResolver());
			
			m_BasicResolvers.Add("SdtItemXmlType", new SDTITEMSdtItemXmlTypeResolver());
			m_CustomValidResolver.Add("SdtItemXmlType", new CaldaTro.Common.Resolvers.XmlTypeValidResolver());
			
			m_BasicResolvers.Add("idXmlName", new SDTITEMidXmlNameResolver());
			
			m_BasicResolvers.Add("idXmlNamespace", new SDTITEMidXmlNamespaceResolver());
			
			m_BasicResolvers.Add("soaptype", new SDTITEMsoaptypeResolver());
			
			// idXmlInclude's default is added before its basic resolver, as with several earlier
			// names.
			m_CustomDefaultResolver.Add("idXmlInclude", new XmlNullSerializationDefaultResolver());
			
			m_BasicResolvers.Add("idXmlInclude", new SDTITEMidXmlIncludeResolver());
			
			m_BasicResolvers.Add("idWRAPPEDCOLLECTION", new SDTITEMidWRAPPEDCOLLECTIONResolver());
			
			m_BasicResolvers.Add("idXmlDateSerialization", new SDTITEMidXmlDateSerializationResolver());
			m_CustomDefaultResolver.Add("idXmlDateSerialization", new XmlDateSerializationDefaultResolver());
			
			m_BasicResolvers.Add("idJsonName", new SDTITEMidJsonNameResolver());
			
			// The context resolver is one object held in its own field, not an entry keyed by a
			// property name. It is set only after every property table has been filled.
			m_ContextResolver = new SDTITEMContextResolver();
		
			
		}
		
		/// <summary>
		/// This private nested resolver serves only as this factory's context resolver. The only
		/// thing it adds is the list of context names it depends on; everything else is inherited
		/// from ContextResolverBase.
		/// </summary>
		private class SDTITEMContextResolver: CaldaTro.Common.Resolvers.ContextResolverBase
		{
			/// <summary>
			/// Returns the field's array itself, not a copy. A caller that writes into the result
			/// changes what every later call on this instance returns.
			/// </summary>
			public override string[] GetDependencies() { return m_Dependencies; }
			/// <summary>
			/// Eight context names, set by the field initializer for each instance. Nothing in this
			/// class changes the array afterwards.
			/// </summary>
			private string[] m_Dependencies = {"AttEditReadonly", "UserMode", "VarDimsProtected", "FormType", "GxObjClass", "ReadOnly", "IsAbstractLayoutControl", "isAttribute"};
		}
	}
}
