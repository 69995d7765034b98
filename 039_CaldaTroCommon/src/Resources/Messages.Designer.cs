#pragma warning disable 1591

namespace CaldaTro.Common.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("CaldaTro.Common.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middleware Error.
        /// </summary>
        public static string MMError {
            get {
                return ResourceManager.GetString("MMError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert value to an Unknown associated type.
        /// </summary>
        public static string MEFailConvertFromUnknownType {
            get {
                return ResourceManager.GetString("MEFailConvertFromUnknownType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert to an Unknown associated type.
        /// </summary>
        public static string MEFailConvertToUnknownType {
            get {
                return ResourceManager.GetString("MEFailConvertToUnknownType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not convert {0} to {1}.
        /// </summary>
        public static string MECanNotConvertValue {
            get {
                return ResourceManager.GetString("MECanNotConvertValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not convert {0} to {1}.
        /// </summary>
        public static string FormatMECanNotConvertValue(object arg0, object arg1) {
            return FormatMECanNotConvertValue(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not convert {0} to {1}.
        /// </summary>
        public static string FormatMECanNotConvertValue(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MECanNotConvertValue, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot define SDT Member type based on attribute {0}.
        /// </summary>
        public static string MECanNotDefinedSDTMemberBasedOnAttribute {
            get {
                return ResourceManager.GetString("MECanNotDefinedSDTMemberBasedOnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot define SDT Member type based on attribute {0}.
        /// </summary>
        public static string FormatMECanNotDefinedSDTMemberBasedOnAttribute(object arg0) {
            return FormatMECanNotDefinedSDTMemberBasedOnAttribute(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot define SDT Member type based on attribute {0}.
        /// </summary>
        public static string FormatMECanNotDefinedSDTMemberBasedOnAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MECanNotDefinedSDTMemberBasedOnAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Resolve Reference To Sdt {0}, member type {1}... Probably missing a dependency for an Sdt?.
        /// </summary>
        public static string MECanNotResolveReferenceToSdt {
            get {
                return ResourceManager.GetString("MECanNotResolveReferenceToSdt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Resolve Reference To Sdt {0}, member type {1}... Probably missing a dependency for an Sdt?.
        /// </summary>
        public static string FormatMECanNotResolveReferenceToSdt(object arg0, object arg1) {
            return FormatMECanNotResolveReferenceToSdt(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Resolve Reference To Sdt {0}, member type {1}... Probably missing a dependency for an Sdt?.
        /// </summary>
        public static string FormatMECanNotResolveReferenceToSdt(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MECanNotResolveReferenceToSdt, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot set the type definition of the Type Member of the SDT {0}, member type {1}, missing the {2} type.
        /// </summary>
        public static string MEFailSettingTypeSDTMember {
            get {
                return ResourceManager.GetString("MEFailSettingTypeSDTMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot set the type definition of the Type Member of the SDT {0}, member type {1}, missing the {2} type.
        /// </summary>
        public static string FormatMEFailSettingTypeSDTMember(object arg0, object arg1) {
            return FormatMEFailSettingTypeSDTMember(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot set the type definition of the Type Member of the SDT {0}, member type {1}, missing the {2} type.
        /// </summary>
        public static string FormatMEFailSettingTypeSDTMember(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MEFailSettingTypeSDTMember, arg0, arg1, string.Empty);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structures that has recursive cycles not allowed ({0}).
        /// </summary>
        public static string MERecursiveStructuresNotAllowed {
            get {
                return ResourceManager.GetString("MERecursiveStructuresNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structures that has recursive cycles not allowed ({0}).
        /// </summary>
        public static string FormatMERecursiveStructuresNotAllowed(object arg0) {
            return FormatMERecursiveStructuresNotAllowed(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structures that has recursive cycles not allowed ({0}).
        /// </summary>
        public static string FormatMERecursiveStructuresNotAllowed(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MERecursiveStructuresNotAllowed, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure do not allow cycles on levels (&lt;{0}&gt;.&lt;{1}&gt;).
        /// </summary>
        public static string MEStructureCycleNotAllowed {
            get {
                return ResourceManager.GetString("MEStructureCycleNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure do not allow cycles on levels (&lt;{0}&gt;.&lt;{1}&gt;).
        /// </summary>
        public static string FormatMEStructureCycleNotAllowed(object arg0, object arg1) {
            return FormatMEStructureCycleNotAllowed(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure do not allow cycles on levels (&lt;{0}&gt;.&lt;{1}&gt;).
        /// </summary>
        public static string FormatMEStructureCycleNotAllowed(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MEStructureCycleNotAllowed, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level &lt;{0}&gt; is empty.
        /// </summary>
        public static string LevelIsEmpty {
            get {
                return ResourceManager.GetString("LevelIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level &lt;{0}&gt; is empty.
        /// </summary>
        public static string FormatLevelIsEmpty(object arg0) {
            return FormatLevelIsEmpty(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level &lt;{0}&gt; is empty.
        /// </summary>
        public static string FormatLevelIsEmpty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, LevelIsEmpty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No at least one attribute available to calculate the primary key on the level &lt;{0}&gt;.
        /// </summary>
        public static string METrnLevelPrimaryKeyIsEmpty {
            get {
                return ResourceManager.GetString("METrnLevelPrimaryKeyIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No at least one attribute available to calculate the primary key on the level &lt;{0}&gt;.
        /// </summary>
        public static string FormatMETrnLevelPrimaryKeyIsEmpty(object arg0) {
            return FormatMETrnLevelPrimaryKeyIsEmpty(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No at least one attribute available to calculate the primary key on the level &lt;{0}&gt;.
        /// </summary>
        public static string FormatMETrnLevelPrimaryKeyIsEmpty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, METrnLevelPrimaryKeyIsEmpty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The level name cannot be empty..
        /// </summary>
        public static string METrnLevelNameCanNotBeEmtpy {
            get {
                return ResourceManager.GetString("METrnLevelNameCanNotBeEmtpy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Non Structured level must have a datatype defined..
        /// </summary>
        public static string METrnLevelDatatypeCanNotBeEmpty {
            get {
                return ResourceManager.GetString("METrnLevelDatatypeCanNotBeEmpty", resourceCulture);
            }
        }
        
        public static string InvalidName {
            get {
                return ResourceManager.GetString("InvalidName", resourceCulture);
            }
        }
        
        public static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        public static string InvalidDescription {
            get {
                return ResourceManager.GetString("InvalidDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value ({0}) to the expected Type.
        /// </summary>
        public static string MECanNotConvertValueForType {
            get {
                return ResourceManager.GetString("MECanNotConvertValueForType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value ({0}) to the expected Type.
        /// </summary>
        public static string FormatMECanNotConvertValueForType(object arg0) {
            return FormatMECanNotConvertValueForType(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value ({0}) to the expected Type.
        /// </summary>
        public static string FormatMECanNotConvertValueForType(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MECanNotConvertValueForType, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string MECannotConverEnumValueTo_Type {
            get {
                return ResourceManager.GetString("MECannotConverEnumValueTo_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string FormatMECannotConverEnumValueTo_Type(object arg0) {
            return FormatMECannotConverEnumValueTo_Type(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string FormatMECannotConverEnumValueTo_Type(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MECannotConverEnumValueTo_Type, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert from type {0} to type {1}, type descriptor: {2}.
        /// </summary>
        public static string MECannotConvertValueNoDescriptor {
            get {
                return ResourceManager.GetString("MECannotConvertValueNoDescriptor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert from type {0} to type {1}, type descriptor: {2}.
        /// </summary>
        public static string FormatMECannotConvertValueNoDescriptor(object arg0, object arg1, object arg2) {
            return FormatMECannotConvertValueNoDescriptor(Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert from type {0} to type {1}, type descriptor: {2}.
        /// </summary>
        public static string FormatMECannotConvertValueNoDescriptor(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, MECannotConvertValueNoDescriptor, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string CannotConvertEnumValueTo_Type {
            get {
                return ResourceManager.GetString("CannotConvertEnumValueTo_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string FormatCannotConvertEnumValueTo_Type(object arg0) {
            return FormatCannotConvertEnumValueTo_Type(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert the value enumerated to the expected {0} type.
        /// </summary>
        public static string FormatCannotConvertEnumValueTo_Type(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CannotConvertEnumValueTo_Type, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Name of an enumarete value can not be empty..
        /// </summary>
        public static string MENameOfAnEnumValueCannotBeEmpty {
            get {
                return ResourceManager.GetString("MENameOfAnEnumValueCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Name for an Enum Value &lt;{0}&gt;.
        /// </summary>
        public static string MEInvalidNameForEnumValue {
            get {
                return ResourceManager.GetString("MEInvalidNameForEnumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Name for an Enum Value &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEInvalidNameForEnumValue(object arg0) {
            return FormatMEInvalidNameForEnumValue(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Name for an Enum Value &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEInvalidNameForEnumValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEInvalidNameForEnumValue, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value &lt;{0}&gt; has no value defined for the targeted enum type.
        /// </summary>
        public static string ME_HasNoValueDefined {
            get {
                return ResourceManager.GetString("ME_HasNoValueDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value &lt;{0}&gt; has no value defined for the targeted enum type.
        /// </summary>
        public static string FormatME_HasNoValueDefined(object arg0) {
            return FormatME_HasNoValueDefined(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value &lt;{0}&gt; has no value defined for the targeted enum type.
        /// </summary>
        public static string FormatME_HasNoValueDefined(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ME_HasNoValueDefined, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert to an Unknown associated type.
        /// </summary>
        public static string MEUnknownTypeToConvert {
            get {
                return ResourceManager.GetString("MEUnknownTypeToConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is not of the right complexType.
        /// </summary>
        public static string MEInvalidValue {
            get {
                return ResourceManager.GetString("MEInvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingAttInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingAttInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; does not exist.
        /// </summary>
        public static string MEAttInDataSelectorDefinitionNotExist {
            get {
                return ResourceManager.GetString("MEAttInDataSelectorDefinitionNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; does not exist.
        /// </summary>
        public static string FormatMEAttInDataSelectorDefinitionNotExist(object arg0) {
            return FormatMEAttInDataSelectorDefinitionNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; does not exist.
        /// </summary>
        public static string FormatMEAttInDataSelectorDefinitionNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEAttInDataSelectorDefinitionNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable id definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingVariableIdInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingVariableIdInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable formula definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingVariableFormulaInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingVariableFormulaInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable id &lt;{0}&gt; is duplicated in Data Selector definition.
        /// </summary>
        public static string MEVariableInDataSelectorDefinitionNotExist {
            get {
                return ResourceManager.GetString("MEVariableInDataSelectorDefinitionNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable id &lt;{0}&gt; is duplicated in Data Selector definition.
        /// </summary>
        public static string FormatMEVariableInDataSelectorDefinitionNotExist(object arg0) {
            return FormatMEVariableInDataSelectorDefinitionNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable id &lt;{0}&gt; is duplicated in Data Selector definition.
        /// </summary>
        public static string FormatMEVariableInDataSelectorDefinitionNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEVariableInDataSelectorDefinitionNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &lt;{0}&gt; variable is not a parameter.
        /// </summary>
        public static string MEUnexpectedParameterInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEUnexpectedParameterInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &lt;{0}&gt; variable is not a parameter.
        /// </summary>
        public static string FormatMEUnexpectedParameterInDataSelectorDefinition(object arg0) {
            return FormatMEUnexpectedParameterInDataSelectorDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &lt;{0}&gt; variable is not a parameter.
        /// </summary>
        public static string FormatMEUnexpectedParameterInDataSelectorDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEUnexpectedParameterInDataSelectorDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Condition source definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingConditionSourceInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingConditionSourceInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Condition name definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingConditionNameInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingConditionNameInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordered item type definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingOrderedItemTypeInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingOrderedItemTypeInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordered item id definition is missing in Data Selector definition.
        /// </summary>
        public static string MEMissingOrderedItemIdInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingOrderedItemIdInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred trying to load attribute referencing value id &lt;{0}&gt;.
        /// </summary>
        public static string MEAttCouldNotBeFoundInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEAttCouldNotBeFoundInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred trying to load attribute referencing value id &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEAttCouldNotBeFoundInDataSelectorDefinition(object arg0) {
            return FormatMEAttCouldNotBeFoundInDataSelectorDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred trying to load attribute referencing value id &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEAttCouldNotBeFoundInDataSelectorDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEAttCouldNotBeFoundInDataSelectorDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error trying to load an attribute with variable id &lt;{0}&gt;.
        /// </summary>
        public static string MEVariableIdCouldNotBeFoundInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEVariableIdCouldNotBeFoundInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error trying to load an attribute with variable id &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEVariableIdCouldNotBeFoundInDataSelectorDefinition(object arg0) {
            return FormatMEVariableIdCouldNotBeFoundInDataSelectorDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error trying to load an attribute with variable id &lt;{0}&gt;.
        /// </summary>
        public static string FormatMEVariableIdCouldNotBeFoundInDataSelectorDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEVariableIdCouldNotBeFoundInDataSelectorDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;VarId&gt; node is expected.
        /// </summary>
        public static string MEUnexpectedItemInTrnDefinition {
            get {
                return ResourceManager.GetString("MEUnexpectedItemInTrnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;VarId&gt; node is expected.
        /// </summary>
        public static string FormatMEUnexpectedItemInTrnDefinition(object arg0) {
            return FormatMEUnexpectedItemInTrnDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;VarId&gt; node is expected.
        /// </summary>
        public static string FormatMEUnexpectedItemInTrnDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEUnexpectedItemInTrnDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; ordered item type when &lt;Structure&gt; or &lt;Attribute&gt; are expected.
        /// </summary>
        public static string MEUnexpectedOrderedItemTypeInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEUnexpectedOrderedItemTypeInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; ordered item type when &lt;Structure&gt; or &lt;Attribute&gt; are expected.
        /// </summary>
        public static string FormatMEUnexpectedOrderedItemTypeInDataSelectorDefinition(object arg0) {
            return FormatMEUnexpectedOrderedItemTypeInDataSelectorDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; ordered item type when &lt;Structure&gt; or &lt;Attribute&gt; are expected.
        /// </summary>
        public static string FormatMEUnexpectedOrderedItemTypeInDataSelectorDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEUnexpectedOrderedItemTypeInDataSelectorDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing &lt;OrderCondition&gt; node in the ordered collection definition.
        /// </summary>
        public static string MEMissingOrderConditionInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEMissingOrderConditionInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;Type&gt;, &lt;Id&gt;, &lt;OrderCollection&gt; or &lt;FixedOrder&gt; are expected.
        /// </summary>
        public static string MEUnexpectedItemInDataSelectorDefinition {
            get {
                return ResourceManager.GetString("MEUnexpectedItemInDataSelectorDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;Type&gt;, &lt;Id&gt;, &lt;OrderCollection&gt; or &lt;FixedOrder&gt; are expected.
        /// </summary>
        public static string FormatMEUnexpectedItemInDataSelectorDefinition(object arg0) {
            return FormatMEUnexpectedItemInDataSelectorDefinition(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found &lt;{0}&gt; node when &lt;Type&gt;, &lt;Id&gt;, &lt;OrderCollection&gt; or &lt;FixedOrder&gt; are expected.
        /// </summary>
        public static string FormatMEUnexpectedItemInDataSelectorDefinition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MEUnexpectedItemInDataSelectorDefinition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation &lt;{0}&gt; is not supported within the Virtual Part of a transaction level..
        /// </summary>
        public static string OperationNotSupportedInVirtualPart {
            get {
                return ResourceManager.GetString("OperationNotSupportedInVirtualPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation &lt;{0}&gt; is not supported within the Virtual Part of a transaction level..
        /// </summary>
        public static string FormatOperationNotSupportedInVirtualPart(object arg0) {
            return FormatOperationNotSupportedInVirtualPart(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation &lt;{0}&gt; is not supported within the Virtual Part of a transaction level..
        /// </summary>
        public static string FormatOperationNotSupportedInVirtualPart(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, OperationNotSupportedInVirtualPart, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Area is not allowed within the Virtual Part of a transaction level..
        /// </summary>
        public static string DataAreaNotAllowed {
            get {
                return ResourceManager.GetString("DataAreaNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cont is not allowed within the Holder part of a transaction level..
        /// </summary>
        public static string ContHolderNotAllowed {
            get {
                return ResourceManager.GetString("ContHolderNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error the Holder Part must only contain one Cont..
        /// </summary>
        public static string ContHolderOnlyOne {
            get {
                return ResourceManager.GetString("ContHolderOnlyOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Holder Part must include a Cont.
        /// </summary>
        public static string ContHolderNeeded {
            get {
                return ResourceManager.GetString("ContHolderNeeded", resourceCulture);
            }
        }
        
        public static string AttributeNoTable {
            get {
                return ResourceManager.GetString("AttributeNoTable", resourceCulture);
            }
        }
        
        public static string FormatAttributeNoTable(object arg0) {
            return FormatAttributeNoTable(Culture, arg0);
        }
        
        public static string FormatAttributeNoTable(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AttributeNoTable, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can not overwrite the value of the key attribute &lt;{0}&gt;..
        /// </summary>
        public static string TrnAttributeInvalidPrimaryKeyFormula {
            get {
                return ResourceManager.GetString("TrnAttributeInvalidPrimaryKeyFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can not overwrite the value of the key attribute &lt;{0}&gt;..
        /// </summary>
        public static string FormatTrnAttributeInvalidPrimaryKeyFormula(object arg0) {
            return FormatTrnAttributeInvalidPrimaryKeyFormula(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can not overwrite the value of the key attribute &lt;{0}&gt;..
        /// </summary>
        public static string FormatTrnAttributeInvalidPrimaryKeyFormula(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnAttributeInvalidPrimaryKeyFormula, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is disponible with a different type in another level..
        /// </summary>
        public static string TrnAttributeInvalidPrimaryKeyType {
            get {
                return ResourceManager.GetString("TrnAttributeInvalidPrimaryKeyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is disponible with a different type in another level..
        /// </summary>
        public static string FormatTrnAttributeInvalidPrimaryKeyType(object arg0, object arg1) {
            return FormatTrnAttributeInvalidPrimaryKeyType(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is disponible with a different type in another level..
        /// </summary>
        public static string FormatTrnAttributeInvalidPrimaryKeyType(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TrnAttributeInvalidPrimaryKeyType, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is empty..
        /// </summary>
        public static string TrnAttributeIsEmpty {
            get {
                return ResourceManager.GetString("TrnAttributeIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is empty..
        /// </summary>
        public static string FormatTrnAttributeIsEmpty(object arg0) {
            return FormatTrnAttributeIsEmpty(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute &lt;{0}&gt; is empty..
        /// </summary>
        public static string FormatTrnAttributeIsEmpty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnAttributeIsEmpty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; must be the first attribute in the primary key..
        /// </summary>
        public static string TrnLevelPrimaryKeyFirstAttribute {
            get {
                return ResourceManager.GetString("TrnLevelPrimaryKeyFirstAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; must be the first attribute in the primary key..
        /// </summary>
        public static string FormatTrnLevelPrimaryKeyFirstAttribute(object arg0) {
            return FormatTrnLevelPrimaryKeyFirstAttribute(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; must be the first attribute in the primary key..
        /// </summary>
        public static string FormatTrnLevelPrimaryKeyFirstAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnLevelPrimaryKeyFirstAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; could not be the last attribute of the key: it does not allow an implicit order for this level..
        /// </summary>
        public static string TrnLevelPrimaryKeyInvalidOrder {
            get {
                return ResourceManager.GetString("TrnLevelPrimaryKeyInvalidOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; could not be the last attribute of the key: it does not allow an implicit order for this level..
        /// </summary>
        public static string FormatTrnLevelPrimaryKeyInvalidOrder(object arg0) {
            return FormatTrnLevelPrimaryKeyInvalidOrder(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; could not be the last attribute of the key: it does not allow an implicit order for this level..
        /// </summary>
        public static string FormatTrnLevelPrimaryKeyInvalidOrder(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnLevelPrimaryKeyInvalidOrder, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; is empty , it should belong to a table.
        /// </summary>
        public static string TableAttributeIsEmpty {
            get {
                return ResourceManager.GetString("TableAttributeIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; is empty , it should belong to a table.
        /// </summary>
        public static string FormatTableAttributeIsEmpty(object arg0) {
            return FormatTableAttributeIsEmpty(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; is empty , it should belong to a table.
        /// </summary>
        public static string FormatTableAttributeIsEmpty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TableAttributeIsEmpty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary key attribute &lt;{0}&gt; can&apos;t accept null values(unless it is redundant), remove nullable on table property..
        /// </summary>
        public static string TableAttributeKeyCannotBeNullable {
            get {
                return ResourceManager.GetString("TableAttributeKeyCannotBeNullable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary key attribute &lt;{0}&gt; can&apos;t accept null values(unless it is redundant), remove nullable on table property..
        /// </summary>
        public static string FormatTableAttributeKeyCannotBeNullable(object arg0, object arg1) {
            return FormatTableAttributeKeyCannotBeNullable(Culture, arg0, arg1);
        }
        
        public static string FormatTableAttributeKeyCannotBeNullable(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TableAttributeKeyCannotBeNullable, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; must have a table allocated since the level &lt;{1}&gt; have one..
        /// </summary>
        public static string TrnLevelMissingTable {
            get {
                return ResourceManager.GetString("TrnLevelMissingTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; must have a table allocated since the level &lt;{1}&gt; have one..
        /// </summary>
        public static string FormatTrnLevelMissingTable(object arg0, object arg1) {
            return FormatTrnLevelMissingTable(Culture, arg0, arg1);
        }
        
        public static string FormatTrnLevelMissingTable(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TrnLevelMissingTable, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; cannot be made redundant, table is empty.
        /// </summary>
        public static string TableAttributeCannotBeRedundant {
            get {
                return ResourceManager.GetString("TableAttributeCannotBeRedundant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; cannot be made redundant, table is empty.
        /// </summary>
        public static string FormatTableAttributeCannotBeRedundant(object arg0, object arg1) {
            return FormatTableAttributeCannotBeRedundant(Culture, arg0, arg1);
        }
        
        public static string FormatTableAttributeCannotBeRedundant(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TableAttributeCannotBeRedundant, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; could not be undone from redundance, only &lt;{1}&gt; redundances were found..
        /// </summary>
        public static string TableAttributeCannotUndoRedundant {
            get {
                return ResourceManager.GetString("TableAttributeCannotUndoRedundant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; could not be undone from redundance, only &lt;{1}&gt; redundances were found..
        /// </summary>
        public static string FormatTableAttributeCannotUndoRedundant(object arg0, object arg1, object arg2) {
            return FormatTableAttributeCannotUndoRedundant(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatTableAttributeCannotUndoRedundant(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, TableAttributeCannotUndoRedundant, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redundant attribute &lt;{0}&gt; can&apos;t accept null values, change its nullable property to NOT nullable..
        /// </summary>
        public static string TableAttributeRedundantCannotBeNullable {
            get {
                return ResourceManager.GetString("TableAttributeRedundantCannotBeNullable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redundant attribute &lt;{0}&gt; can&apos;t accept null values, change its nullable property to NOT nullable..
        /// </summary>
        public static string FormatTableAttributeRedundantCannotBeNullable(object arg0, object arg1) {
            return FormatTableAttributeRedundantCannotBeNullable(Culture, arg0, arg1);
        }
        
        public static string FormatTableAttributeRedundantCannotBeNullable(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TableAttributeRedundantCannotBeNullable, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File {0} is not readable, check permissions and file/dir configuration.
        /// </summary>
        public static string ErrorLoadingAttCustomTypes {
            get {
                return ResourceManager.GetString("ErrorLoadingAttCustomTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File {0} is not readable, check permissions and file/dir configuration.
        /// </summary>
        public static string FormatErrorLoadingAttCustomTypes(object arg0) {
            return FormatErrorLoadingAttCustomTypes(Culture, arg0);
        }
        
        public static string FormatErrorLoadingAttCustomTypes(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ErrorLoadingAttCustomTypes, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected {0} &lt;{1}&gt;.
        /// </summary>
        public static string UnexpectedEnum {
            get {
                return ResourceManager.GetString("UnexpectedEnum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected {0} &lt;{1}&gt;.
        /// </summary>
        public static string FormatUnexpectedEnum(object arg0, object arg1) {
            return FormatUnexpectedEnum(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected {0} &lt;{1}&gt;.
        /// </summary>
        public static string FormatUnexpectedEnum(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, UnexpectedEnum, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Semantic class.
        /// </summary>
        public static string ClassThemeStyleDescriptiveType {
            get {
                return ResourceManager.GetString("ClassThemeStyleDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element.
        /// </summary>
        public static string ElementThemeStyleDescriptiveType {
            get {
                return ResourceManager.GetString("ElementThemeStyleDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GeneXus class.
        /// </summary>
        public static string GxClassThemeStyleDescriptiveType {
            get {
                return ResourceManager.GetString("GxClassThemeStyleDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string IdThemeStyleDescriptiveType {
            get {
                return ResourceManager.GetString("IdThemeStyleDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension.
        /// </summary>
        public static string IndexDescriptiveType {
            get {
                return ResourceManager.GetString("IndexDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension member.
        /// </summary>
        public static string IndexMemberDescriptiveType {
            get {
                return ResourceManager.GetString("IndexMemberDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table attribute.
        /// </summary>
        public static string TableAttributeDescriptiveType {
            get {
                return ResourceManager.GetString("TableAttributeDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme.
        /// </summary>
        public static string ThemeDescriptiveType {
            get {
                return ResourceManager.GetString("ThemeDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; of redundant relationship &lt;{1}&gt; cannot belong to table.
        /// </summary>
        public static string TableAttributeExternalRedundant {
            get {
                return ResourceManager.GetString("TableAttributeExternalRedundant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; of redundant relationship &lt;{1}&gt; cannot belong to table.
        /// </summary>
        public static string FormatTableAttributeExternalRedundant(object arg0, object arg1) {
            return FormatTableAttributeExternalRedundant(Culture, arg0, arg1);
        }
        
        public static string FormatTableAttributeExternalRedundant(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TableAttributeExternalRedundant, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not part of &lt;{1}&gt; for now, does it have an internal name?.
        /// </summary>
        public static string AttributeInStructureDoesNotExist {
            get {
                return ResourceManager.GetString("AttributeInStructureDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not part of &lt;{1}&gt; for now, does it have an internal name?.
        /// </summary>
        public static string FormatAttributeInStructureDoesNotExist(object arg0, object arg1) {
            return FormatAttributeInStructureDoesNotExist(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not part of &lt;{1}&gt; for now, does it have an internal name?.
        /// </summary>
        public static string FormatAttributeInStructureDoesNotExist(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, AttributeInStructureDoesNotExist, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; attribute is not part of the composite structure of the object.
        /// </summary>
        public static string AttributeInStructureMissing {
            get {
                return ResourceManager.GetString("AttributeInStructureMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; attribute is not part of the composite structure of the object.
        /// </summary>
        public static string FormatAttributeInStructureMissing(object arg0) {
            return FormatAttributeInStructureMissing(Culture, arg0);
        }
        
        public static string FormatAttributeInStructureMissing(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AttributeInStructureMissing, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate&lt;{0}&gt; expression because context is not available.
        /// </summary>
        public static string ECannotValidateExpression {
            get {
                return ResourceManager.GetString("ECannotValidateExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate&lt;{0}&gt; expression because context is not available.
        /// </summary>
        public static string FormatECannotValidateExpression(object arg0) {
            return FormatECannotValidateExpression(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate&lt;{0}&gt; expression because context is not available.
        /// </summary>
        public static string FormatECannotValidateExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ECannotValidateExpression, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; expression to parseable string because the context is not available.
        /// </summary>
        public static string ECannotConvertExpressionToParseableString {
            get {
                return ResourceManager.GetString("ECannotConvertExpressionToParseableString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; expression to parseable string because the context is not available.
        /// </summary>
        public static string FormatECannotConvertExpressionToParseableString(object arg0) {
            return FormatECannotConvertExpressionToParseableString(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; expression to parseable string because the context is not available.
        /// </summary>
        public static string FormatECannotConvertExpressionToParseableString(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ECannotConvertExpressionToParseableString, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; type to &lt;{1}&gt; type because the context is not available.
        /// </summary>
        public static string ECannotConvertTypeToType {
            get {
                return ResourceManager.GetString("ECannotConvertTypeToType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; type to &lt;{1}&gt; type because the context is not available.
        /// </summary>
        public static string FormatECannotConvertTypeToType(object arg0, object arg1) {
            return FormatECannotConvertTypeToType(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot convert &lt;{0}&gt; type to &lt;{1}&gt; type because the context is not available.
        /// </summary>
        public static string FormatECannotConvertTypeToType(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ECannotConvertTypeToType, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong hexadecimal format.
        /// </summary>
        public static string ColorInvalidHexFormat {
            get {
                return ResourceManager.GetString("ColorInvalidHexFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong hexadecimal format.
        /// </summary>
        public static string FormatColorInvalidHexFormat(object arg0) {
            return FormatColorInvalidHexFormat(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong hexadecimal format.
        /// </summary>
        public static string FormatColorInvalidHexFormat(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidHexFormat, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong rgb(r, g, b) format.
        /// </summary>
        public static string ColorInvalidRGBFormat {
            get {
                return ResourceManager.GetString("ColorInvalidRGBFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong rgb(r, g, b) format.
        /// </summary>
        public static string FormatColorInvalidRGBFormat(object arg0) {
            return FormatColorInvalidRGBFormat(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong rgb(r, g, b) format.
        /// </summary>
        public static string FormatColorInvalidRGBFormat(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidRGBFormat, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong red value in rgb(r, g, b).
        /// </summary>
        public static string ColorInvalidRedValue {
            get {
                return ResourceManager.GetString("ColorInvalidRedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong red value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidRedValue(object arg0) {
            return FormatColorInvalidRedValue(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong red value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidRedValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidRedValue, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong green value in rgb(r, g, b).
        /// </summary>
        public static string ColorInvalidGreenValue {
            get {
                return ResourceManager.GetString("ColorInvalidGreenValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong green value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidGreenValue(object arg0) {
            return FormatColorInvalidGreenValue(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong green value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidGreenValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidGreenValue, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong blue value in rgb(r, g, b).
        /// </summary>
        public static string ColorInvalidBlueValue {
            get {
                return ResourceManager.GetString("ColorInvalidBlueValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong blue value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidBlueValue(object arg0) {
            return FormatColorInvalidBlueValue(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to cannot convert &lt;{0}&gt; to color type due to wrong blue value in rgb(r, g, b).
        /// </summary>
        public static string FormatColorInvalidBlueValue(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidBlueValue, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to color name &lt;{0}&gt; not recognized as valid.
        /// </summary>
        public static string ColorInvalidName {
            get {
                return ResourceManager.GetString("ColorInvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to color name &lt;{0}&gt; not recognized as valid.
        /// </summary>
        public static string FormatColorInvalidName(object arg0) {
            return FormatColorInvalidName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to color name &lt;{0}&gt; not recognized as valid.
        /// </summary>
        public static string FormatColorInvalidName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ColorInvalidName, arg0);
        }
        
        public static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}&gt; already exists with name or variable id.
        /// </summary>
        public static string VariableAlreadyExistsWithName {
            get {
                return ResourceManager.GetString("VariableAlreadyExistsWithName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}&gt; already exists with name or variable id.
        /// </summary>
        public static string FormatVariableAlreadyExistsWithName(object arg0) {
            return FormatVariableAlreadyExistsWithName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}&gt; already exists with name or variable id.
        /// </summary>
        public static string FormatVariableAlreadyExistsWithName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, VariableAlreadyExistsWithName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable name &lt;{0}&gt; conflict with a standard variable.
        /// </summary>
        public static string VariableNameConflictWithAStandardOne {
            get {
                return ResourceManager.GetString("VariableNameConflictWithAStandardOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable name &lt;{0}&gt; conflict with a standard variable.
        /// </summary>
        public static string FormatVariableNameConflictWithAStandardOne(object arg0) {
            return FormatVariableNameConflictWithAStandardOne(Culture, arg0);
        }
        
        public static string FormatVariableNameConflictWithAStandardOne(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, VariableNameConflictWithAStandardOne, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while validating &lt;{0}&gt; formula.
        /// </summary>
        public static string FormulaErrorValidating {
            get {
                return ResourceManager.GetString("FormulaErrorValidating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while validating &lt;{0}&gt; formula.
        /// </summary>
        public static string FormatFormulaErrorValidating(object arg0) {
            return FormatFormulaErrorValidating(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while validating &lt;{0}&gt; formula.
        /// </summary>
        public static string FormatFormulaErrorValidating(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FormulaErrorValidating, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not a valid name, a valid name must begin with a letter, could not have special characters nor space..
        /// </summary>
        public static string VariableInvalidName {
            get {
                return ResourceManager.GetString("VariableInvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not a valid name, a valid name must begin with a letter, could not have special characters nor space..
        /// </summary>
        public static string FormatVariableInvalidName(object arg0) {
            return FormatVariableInvalidName(Culture, arg0);
        }
        
        public static string FormatVariableInvalidName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, VariableInvalidName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type controls are not supported in Reports.
        /// </summary>
        public static string ControlTypeXnotSupportedInReports {
            get {
                return ResourceManager.GetString("ControlTypeXnotSupportedInReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type controls are not supported in Reports.
        /// </summary>
        public static string FormatControlTypeXnotSupportedInReports(object arg0) {
            return FormatControlTypeXnotSupportedInReports(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type controls are not supported in Reports.
        /// </summary>
        public static string FormatControlTypeXnotSupportedInReports(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ControlTypeXnotSupportedInReports, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type printblocks are not supported in Reports.
        /// </summary>
        public static string PrintblockTypeXnotSupportedInReports {
            get {
                return ResourceManager.GetString("PrintblockTypeXnotSupportedInReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type printblocks are not supported in Reports.
        /// </summary>
        public static string FormatPrintblockTypeXnotSupportedInReports(object arg0) {
            return FormatPrintblockTypeXnotSupportedInReports(Culture, arg0);
        }
        
        public static string FormatPrintblockTypeXnotSupportedInReports(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, PrintblockTypeXnotSupportedInReports, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element &lt;{0}&gt; of type {1} requires Item Name.
        /// </summary>
        public static string SDTCollectionElementRequiresItemName {
            get {
                return ResourceManager.GetString("SDTCollectionElementRequiresItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element &lt;{0}&gt; of type {1} requires Item Name.
        /// </summary>
        public static string FormatSDTCollectionElementRequiresItemName(object arg0) {
            return FormatSDTCollectionElementRequiresItemName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element &lt;{0}&gt; of type {1} requires Item Name.
        /// </summary>
        public static string FormatSDTCollectionElementRequiresItemName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SDTCollectionElementRequiresItemName, arg0, string.Empty);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Name cannot be empty.
        /// </summary>
        public static string SDTItemNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("SDTItemNameCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Name cannot be empty for SDT Collection&lt;{0}&gt;.
        /// </summary>
        public static string SDTLevelNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("SDTLevelNameCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate Item Collection Name &lt;{0}&gt;, it is empty.
        /// </summary>
        public static string SDTCannotValidateItemCollectionName {
            get {
                return ResourceManager.GetString("SDTCannotValidateItemCollectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate Item Collection Name &lt;{0}&gt;, it is empty.
        /// </summary>
        public static string FormatSDTCannotValidateItemCollectionName(object arg0) {
            return FormatSDTCannotValidateItemCollectionName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate Item Collection Name &lt;{0}&gt;, it is empty.
        /// </summary>
        public static string FormatSDTCannotValidateItemCollectionName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SDTCannotValidateItemCollectionName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element name &lt;{0}&gt; is duplicated..
        /// </summary>
        public static string SDTDuplicateElementName {
            get {
                return ResourceManager.GetString("SDTDuplicateElementName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element name &lt;{0}&gt; is duplicated..
        /// </summary>
        public static string FormatSDTDuplicateElementName(object arg0) {
            return FormatSDTDuplicateElementName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Element name &lt;{0}&gt; is duplicated..
        /// </summary>
        public static string FormatSDTDuplicateElementName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SDTDuplicateElementName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Images must have a single image..
        /// </summary>
        public static string ImageMustHaveSingleImage {
            get {
                return ResourceManager.GetString("ImageMustHaveSingleImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute duplicated : {0}.
        /// </summary>
        public static string TrnStructureDuplicateAttribute {
            get {
                return ResourceManager.GetString("TrnStructureDuplicateAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute duplicated : {0}.
        /// </summary>
        public static string FormatTrnStructureDuplicateAttribute(object arg0) {
            return FormatTrnStructureDuplicateAttribute(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute duplicated : {0}.
        /// </summary>
        public static string FormatTrnStructureDuplicateAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnStructureDuplicateAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non structure level datatype &lt;{0}&gt; is used by another level in the current transaction structure (not considering its Required Order Key).
        /// </summary>
        public static string TrnStructureDuplicateLevelDatatype {
            get {
                return ResourceManager.GetString("TrnStructureDuplicateLevelDatatype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non structure level datatype &lt;{0}&gt; is used by another level in the current transaction structure (not considering its Required Order Key).
        /// </summary>
        public static string FormatTrnStructureDuplicateLevelDatatype(object arg0) {
            return FormatTrnStructureDuplicateLevelDatatype(Culture, arg0);
        }
        
        public static string FormatTrnStructureDuplicateLevelDatatype(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnStructureDuplicateLevelDatatype, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExLayout could not be attach to more than one editor at same time..
        /// </summary>
        public static string ExLayoutNotAttachMoreThanOneEditor {
            get {
                return ResourceManager.GetString("ExLayoutNotAttachMoreThanOneEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid item name &lt;{0}&gt; for item of type &lt;{1}&gt;.
        /// </summary>
        public static string SDTCollectionItemNameInvalid {
            get {
                return ResourceManager.GetString("SDTCollectionItemNameInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid item name &lt;{0}&gt; for item of type &lt;{1}&gt;.
        /// </summary>
        public static string FormatSDTCollectionItemNameInvalid(object arg0, object arg1) {
            return FormatSDTCollectionItemNameInvalid(Culture, arg0, arg1);
        }
        
        public static string FormatSDTCollectionItemNameInvalid(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SDTCollectionItemNameInvalid, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cyclic subtype structure on &lt;{0}&gt;.&lt;{1}&gt;.
        /// </summary>
        public static string CyclicSubtype {
            get {
                return ResourceManager.GetString("CyclicSubtype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cyclic subtype structure on &lt;{0}&gt;.&lt;{1}&gt;.
        /// </summary>
        public static string FormatCyclicSubtype(object arg0, object arg1) {
            return FormatCyclicSubtype(Culture, arg0, arg1);
        }
        
        public static string FormatCyclicSubtype(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CyclicSubtype, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control {0} is marked as webform control but does not have a valid reference..
        /// </summary>
        public static string WebFormControlWithInvalidReference {
            get {
                return ResourceManager.GetString("WebFormControlWithInvalidReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control {0} is marked as webform control but does not have a valid reference..
        /// </summary>
        public static string FormatWebFormControlWithInvalidReference(object arg0) {
            return FormatWebFormControlWithInvalidReference(Culture, arg0);
        }
        
        public static string FormatWebFormControlWithInvalidReference(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, WebFormControlWithInvalidReference, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        public static string DataViewAttributeDescriptiveType {
            get {
                return ResourceManager.GetString("DataViewAttributeDescriptiveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index duplicated &lt;{0}&gt;.
        /// </summary>
        public static string DuplicateIndexName {
            get {
                return ResourceManager.GetString("DuplicateIndexName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index duplicated &lt;{0}&gt;.
        /// </summary>
        public static string FormatDuplicateIndexName(object arg0) {
            return FormatDuplicateIndexName(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index duplicated &lt;{0}&gt;.
        /// </summary>
        public static string FormatDuplicateIndexName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DuplicateIndexName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; on &lt;{1}&gt; has the same definition of another index, and it was not created..
        /// </summary>
        public static string IndexHasSameStructure {
            get {
                return ResourceManager.GetString("IndexHasSameStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; on &lt;{1}&gt; has the same definition of another index, and it was not created..
        /// </summary>
        public static string FormatIndexHasSameStructure(object arg0, object arg1) {
            return FormatIndexHasSameStructure(Culture, arg0, arg1);
        }
        
        public static string FormatIndexHasSameStructure(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, IndexHasSameStructure, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; is already defined in &lt;{1}&gt;, provide a new name..
        /// </summary>
        public static string IndexIsAlreadyDefined {
            get {
                return ResourceManager.GetString("IndexIsAlreadyDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; is already defined in &lt;{1}&gt;, provide a new name..
        /// </summary>
        public static string FormatIndexIsAlreadyDefined(object arg0, object arg1) {
            return FormatIndexIsAlreadyDefined(Culture, arg0, arg1);
        }
        
        public static string FormatIndexIsAlreadyDefined(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, IndexIsAlreadyDefined, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; is empty.
        /// </summary>
        public static string IndexIsEmpty {
            get {
                return ResourceManager.GetString("IndexIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; is empty.
        /// </summary>
        public static string FormatIndexIsEmpty(object arg0) {
            return FormatIndexIsEmpty(Culture, arg0);
        }
        
        public static string FormatIndexIsEmpty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, IndexIsEmpty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No objects to specify..
        /// </summary>
        public static string NoObjectsToSpecify {
            get {
                return ResourceManager.GetString("NoObjectsToSpecify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in some table reorganization..
        /// </summary>
        public static string ErrorInReorganization {
            get {
                return ResourceManager.GetString("ErrorInReorganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in some table..
        /// </summary>
        public static string ErrorInSomeTable {
            get {
                return ResourceManager.GetString("ErrorInSomeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error during reorganization or DB Creation analysis.
        /// </summary>
        public static string UnexpectedErrorInDBCreationReorganizationAnalysis {
            get {
                return ResourceManager.GetString("UnexpectedErrorInDBCreationReorganizationAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The DBMS is not defined for this DataView Platform &lt;{0}&gt;.
        /// </summary>
        public static string DbmsIsNotDefinedInDataViewPlatform {
            get {
                return ResourceManager.GetString("DbmsIsNotDefinedInDataViewPlatform", resourceCulture);
            }
        }
        
        public static string FormatDbmsIsNotDefinedInDataViewPlatform(object arg0) {
            return FormatDbmsIsNotDefinedInDataViewPlatform(Culture, arg0);
        }
        
        public static string FormatDbmsIsNotDefinedInDataViewPlatform(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DbmsIsNotDefinedInDataViewPlatform, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The help cannot be imported &lt;{0}&gt; because the language doesn&apos;t exist or is not defined in the Target Knowledge Base.
        /// </summary>
        public static string ImportHelpMissingLanguage {
            get {
                return ResourceManager.GetString("ImportHelpMissingLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The help cannot be imported &lt;{0}&gt; because the language doesn&apos;t exist or is not defined in the Target Knowledge Base.
        /// </summary>
        public static string FormatImportHelpMissingLanguage(object arg0) {
            return FormatImportHelpMissingLanguage(Culture, arg0);
        }
        
        public static string FormatImportHelpMissingLanguage(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportHelpMissingLanguage, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The language name &lt;{0}&gt; does not follow the required format: [A-Z]{2}(-[A-Z]{2})?.
        /// </summary>
        public static string ReservedlanguagenameFormat {
            get {
                return ResourceManager.GetString("ReservedlanguagenameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The language name &lt;{0}&gt; does not follow the required format: [A-Z]{2}(-[A-Z]{2})?.
        /// </summary>
        public static string FormatReservedlanguagenameFormat(object arg0) {
            return FormatReservedlanguagenameFormat(Culture, arg0);
        }
        
        public static string FormatReservedlanguagenameFormat(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ReservedlanguagenameFormat, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid language name &lt;{0}&gt;.
        /// </summary>
        public static string ReservedLanguageName {
            get {
                return ResourceManager.GetString("ReservedLanguageName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid language name &lt;{0}&gt;.
        /// </summary>
        public static string FormatReservedLanguageName(object arg0) {
            return FormatReservedLanguageName(Culture, arg0);
        }
        
        public static string FormatReservedLanguageName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ReservedLanguageName, arg0);
        }
        
        public static string SDTCollection {
            get {
                return ResourceManager.GetString("SDTCollection", resourceCulture);
            }
        }
        
        public static string SDTMember {
            get {
                return ResourceManager.GetString("SDTMember", resourceCulture);
            }
        }
        
        public static string SDTSubstructure {
            get {
                return ResourceManager.GetString("SDTSubstructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same guid used but different type &lt;{0}&gt;.
        /// </summary>
        public static string ImportErrorObjectsWithSameGuid {
            get {
                return ResourceManager.GetString("ImportErrorObjectsWithSameGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same guid used but different type &lt;{0}&gt;.
        /// </summary>
        public static string FormatImportErrorObjectsWithSameGuid(object arg0) {
            return FormatImportErrorObjectsWithSameGuid(Culture, arg0);
        }
        
        public static string FormatImportErrorObjectsWithSameGuid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportErrorObjectsWithSameGuid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwriting guid &lt;{0}&gt;.
        /// </summary>
        public static string ImportOverwriteGuid {
            get {
                return ResourceManager.GetString("ImportOverwriteGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwriting guid &lt;{0}&gt;.
        /// </summary>
        public static string FormatImportOverwriteGuid(object arg0) {
            return FormatImportOverwriteGuid(Culture, arg0);
        }
        
        public static string FormatImportOverwriteGuid(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportOverwriteGuid, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same name, type but no same identity &lt;{0}&gt;.
        /// </summary>
        public static string ImportErrorObjectsWithSameNameTypeButNotIdentity {
            get {
                return ResourceManager.GetString("ImportErrorObjectsWithSameNameTypeButNotIdentity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same name, type but no same identity &lt;{0}&gt;.
        /// </summary>
        public static string FormatImportErrorObjectsWithSameNameTypeButNotIdentity(object arg0) {
            return FormatImportErrorObjectsWithSameNameTypeButNotIdentity(Culture, arg0);
        }
        
        public static string FormatImportErrorObjectsWithSameNameTypeButNotIdentity(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportErrorObjectsWithSameNameTypeButNotIdentity, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwriting object &lt;{0}&gt; with same guid &lt;{1}&gt;.
        /// </summary>
        public static string ImportOverwriteObjectSameGuid {
            get {
                return ResourceManager.GetString("ImportOverwriteObjectSameGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwriting object &lt;{0}&gt; with same guid &lt;{1}&gt;.
        /// </summary>
        public static string FormatImportOverwriteObjectSameGuid(object arg0, object arg1) {
            return FormatImportOverwriteObjectSameGuid(Culture, arg0, arg1);
        }
        
        public static string FormatImportOverwriteObjectSameGuid(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ImportOverwriteObjectSameGuid, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Table Index Name &lt;{0}&gt;in table &lt;{1}&gt; conflict with an index with the same name &lt;{2}&gt; reserved for a by value collection..
        /// </summary>
        public static string ImportErrorTableIndexConflictWithOneInTheKB {
            get {
                return ResourceManager.GetString("ImportErrorTableIndexConflictWithOneInTheKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Table Index Name &lt;{0}&gt;in table &lt;{1}&gt; conflict with an index with the same name &lt;{2}&gt; reserved for a by value collection..
        /// </summary>
        public static string FormatImportErrorTableIndexConflictWithOneInTheKB(object arg0, object arg1, object arg2) {
            return FormatImportErrorTableIndexConflictWithOneInTheKB(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatImportErrorTableIndexConflictWithOneInTheKB(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ImportErrorTableIndexConflictWithOneInTheKB, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; conflicts with a system-defined index..
        /// </summary>
        public static string ImportErrorTableIndexConflictWithSystemOne {
            get {
                return ResourceManager.GetString("ImportErrorTableIndexConflictWithSystemOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt; conflicts with a system-defined index..
        /// </summary>
        public static string FormatImportErrorTableIndexConflictWithSystemOne(object arg0) {
            return FormatImportErrorTableIndexConflictWithSystemOne(Culture, arg0);
        }
        
        public static string FormatImportErrorTableIndexConflictWithSystemOne(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportErrorTableIndexConflictWithSystemOne, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index Name &lt;{0}&gt; can&apos;t be renamed due to conflict with a system-defined index (&lt;{1}&gt;).
        /// </summary>
        public static string ImportErrorCannotRenameSystemIndex {
            get {
                return ResourceManager.GetString("ImportErrorCannotRenameSystemIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index Name &lt;{0}&gt; can&apos;t be renamed due to conflict with a system-defined index (&lt;{1}&gt;).
        /// </summary>
        public static string FormatImportErrorCannotRenameSystemIndex(object arg0, object arg1) {
            return FormatImportErrorCannotRenameSystemIndex(Culture, arg0, arg1);
        }
        
        public static string FormatImportErrorCannotRenameSystemIndex(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ImportErrorCannotRenameSystemIndex, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}&gt; ignored for property &lt;{1}&gt;, error &lt;{2}&gt;.
        /// </summary>
        public static string ImportVariableHelpIgnoredEx {
            get {
                return ResourceManager.GetString("ImportVariableHelpIgnoredEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}&gt; ignored for property &lt;{1}&gt;, error &lt;{2}&gt;.
        /// </summary>
        public static string FormatImportVariableHelpIgnoredEx(object arg0, object arg1, object arg2) {
            return FormatImportVariableHelpIgnoredEx(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatImportVariableHelpIgnoredEx(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ImportVariableHelpIgnoredEx, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; ignored for property &lt;{1}&gt;.
        /// </summary>
        public static string ImportObjectHelpIgnoredEx {
            get {
                return ResourceManager.GetString("ImportObjectHelpIgnoredEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; ignored for property &lt;{1}&gt;.
        /// </summary>
        public static string FormatImportObjectHelpIgnoredEx(object arg0, object arg1) {
            return FormatImportObjectHelpIgnoredEx(Culture, arg0, arg1);
        }
        
        public static string FormatImportObjectHelpIgnoredEx(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ImportObjectHelpIgnoredEx, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SDT Structure can&apos;t be empty.
        /// </summary>
        public static string SDTStructureCannotBeEmpty {
            get {
                return ResourceManager.GetString("SDTStructureCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}, {1} &gt; not imported to knowledge base due to conflict(s) above..
        /// </summary>
        public static string ImportVariableHelpIssues {
            get {
                return ResourceManager.GetString("ImportVariableHelpIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable &lt;{0}, {1} &gt; not imported to knowledge base due to conflict(s) above..
        /// </summary>
        public static string FormatImportVariableHelpIssues(object arg0, object arg1) {
            return FormatImportVariableHelpIssues(Culture, arg0, arg1);
        }
        
        public static string FormatImportVariableHelpIssues(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ImportVariableHelpIssues, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; not imported to knowledge base due to conflicts(s) above..
        /// </summary>
        public static string ImportObjectHelpIssues {
            get {
                return ResourceManager.GetString("ImportObjectHelpIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; not imported to knowledge base due to conflicts(s) above..
        /// </summary>
        public static string FormatImportObjectHelpIssues(object arg0) {
            return FormatImportObjectHelpIssues(Culture, arg0);
        }
        
        public static string FormatImportObjectHelpIssues(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportObjectHelpIssues, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown help variable: &lt;{0}&gt;.
        /// </summary>
        public static string UnknownVariable {
            get {
                return ResourceManager.GetString("UnknownVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown help variable: &lt;{0}&gt;.
        /// </summary>
        public static string FormatUnknownVariable(object arg0) {
            return FormatUnknownVariable(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown help variable: &lt;{0}&gt;.
        /// </summary>
        public static string FormatUnknownVariable(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, UnknownVariable, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Attribute.
        /// </summary>
        public static string UnknownAttribute {
            get {
                return ResourceManager.GetString("UnknownAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Attribute.
        /// </summary>
        public static string FormatUnknownAttribute(object arg0) {
            return FormatUnknownAttribute(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Attribute.
        /// </summary>
        public static string FormatUnknownAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, UnknownAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PropertiesBag is not implements IPropertyManager interfaces.
        /// </summary>
        public static string PropertyBagIsNotPropertyManager {
            get {
                return ResourceManager.GetString("PropertyBagIsNotPropertyManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; belongs to no structure, can&apos;t be deleted.
        /// </summary>
        public static string AttributeNoStructure {
            get {
                return ResourceManager.GetString("AttributeNoStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; belongs to no structure, can&apos;t be deleted.
        /// </summary>
        public static string FormatAttributeNoStructure(object arg0) {
            return FormatAttributeNoStructure(Culture, arg0);
        }
        
        public static string FormatAttributeNoStructure(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AttributeNoStructure, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is already defined in &lt;{1}&gt;, provide a new name..
        /// </summary>
        public static string SubroutineAlreadyDefined {
            get {
                return ResourceManager.GetString("SubroutineAlreadyDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is already defined in &lt;{1}&gt;, provide a new name..
        /// </summary>
        public static string FormatSubroutineAlreadyDefined(object arg0, object arg1) {
            return FormatSubroutineAlreadyDefined(Culture, arg0, arg1);
        }
        
        public static string FormatSubroutineAlreadyDefined(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SubroutineAlreadyDefined, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is already defined in &lt;{1}&gt;.
        /// </summary>
        public static string SubroutineAlreadyDefinedEnvironment {
            get {
                return ResourceManager.GetString("SubroutineAlreadyDefinedEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is already defined in &lt;{1}&gt;.
        /// </summary>
        public static string FormatSubroutineAlreadyDefinedEnvironment(object arg0, object arg1, object arg2) {
            return FormatSubroutineAlreadyDefinedEnvironment(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatSubroutineAlreadyDefinedEnvironment(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, SubroutineAlreadyDefinedEnvironment, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not defined..
        /// </summary>
        public static string SubroutineNotDefined {
            get {
                return ResourceManager.GetString("SubroutineNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not defined..
        /// </summary>
        public static string FormatSubroutineNotDefined(object arg0) {
            return FormatSubroutineNotDefined(Culture, arg0);
        }
        
        public static string FormatSubroutineNotDefined(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SubroutineNotDefined, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not defined in &lt;{1}&gt;.
        /// </summary>
        public static string SubroutineNotDefinedEnvironment {
            get {
                return ResourceManager.GetString("SubroutineNotDefinedEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not defined in &lt;{1}&gt;.
        /// </summary>
        public static string FormatSubroutineNotDefinedEnvironment(object arg0, object arg1) {
            return FormatSubroutineNotDefinedEnvironment(Culture, arg0, arg1);
        }
        
        public static string FormatSubroutineNotDefinedEnvironment(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SubroutineNotDefinedEnvironment, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is defined but is not used anywhere..
        /// </summary>
        public static string SubroutineUnused {
            get {
                return ResourceManager.GetString("SubroutineUnused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is defined but is not used anywhere..
        /// </summary>
        public static string FormatSubroutineUnused(object arg0) {
            return FormatSubroutineUnused(Culture, arg0);
        }
        
        public static string FormatSubroutineUnused(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SubroutineUnused, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is defined in &lt;{1}&gt; but is not used anywhere..
        /// </summary>
        public static string SubroutineUnusedEnvironment {
            get {
                return ResourceManager.GetString("SubroutineUnusedEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is defined in &lt;{1}&gt; but is not used anywhere..
        /// </summary>
        public static string FormatSubroutineUnusedEnvironment(object arg0, object arg1) {
            return FormatSubroutineUnusedEnvironment(Culture, arg0, arg1);
        }
        
        public static string FormatSubroutineUnusedEnvironment(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SubroutineUnusedEnvironment, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The table reorganization was canceled by the user..
        /// </summary>
        public static string ReorganizationCanceled {
            get {
                return ResourceManager.GetString("ReorganizationCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard variable &lt;{0}&gt; is not allowed as Data Selector parameter or output..
        /// </summary>
        public static string StandardVarCannotBeDSParameter {
            get {
                return ResourceManager.GetString("StandardVarCannotBeDSParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard variable &lt;{0}&gt; is not allowed as Data Selector parameter or output..
        /// </summary>
        public static string FormatStandardVarCannotBeDSParameter(object arg0) {
            return FormatStandardVarCannotBeDSParameter(Culture, arg0);
        }
        
        public static string FormatStandardVarCannotBeDSParameter(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, StandardVarCannotBeDSParameter, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated variable &lt;{0}&gt;.
        /// </summary>
        public static string DuplicateVariable {
            get {
                return ResourceManager.GetString("DuplicateVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated variable &lt;{0}&gt;.
        /// </summary>
        public static string FormatDuplicateVariable(object arg0) {
            return FormatDuplicateVariable(Culture, arg0);
        }
        
        public static string FormatDuplicateVariable(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DuplicateVariable, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard variable &lt;{0}&gt;..
        /// </summary>
        public static string StandardVariableDefined {
            get {
                return ResourceManager.GetString("StandardVariableDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard variable &lt;{0}&gt;..
        /// </summary>
        public static string FormatStandardVariableDefined(object arg0) {
            return FormatStandardVariableDefined(Culture, arg0);
        }
        
        public static string FormatStandardVariableDefined(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, StandardVariableDefined, arg0);
        }
        
        public static string Criteria {
            get {
                return ResourceManager.GetString("Criteria", resourceCulture);
            }
        }
        
        public static string JavaClass {
            get {
                return ResourceManager.GetString("JavaClass", resourceCulture);
            }
        }
        
        public static string NetAssembly {
            get {
                return ResourceManager.GetString("NetAssembly", resourceCulture);
            }
        }
        
        public static string WSDLImport {
            get {
                return ResourceManager.GetString("WSDLImport", resourceCulture);
            }
        }
        
        public static string XMLImport {
            get {
                return ResourceManager.GetString("XMLImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; has invalid characters &lt;{1}&gt;.
        /// </summary>
        public static string ErrorInvalidCharacters {
            get {
                return ResourceManager.GetString("ErrorInvalidCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; has invalid characters &lt;{1}&gt;.
        /// </summary>
        public static string FormatErrorInvalidCharacters(object arg0, object arg1) {
            return FormatErrorInvalidCharacters(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; has invalid characters &lt;{1}&gt;.
        /// </summary>
        public static string FormatErrorInvalidCharacters(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ErrorInvalidCharacters, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Name.
        /// </summary>
        public static string LevelName {
            get {
                return ResourceManager.GetString("LevelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level Type.
        /// </summary>
        public static string LevelType {
            get {
                return ResourceManager.GetString("LevelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        public static string TrnAttribute {
            get {
                return ResourceManager.GetString("TrnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        public static string FormatTrnAttribute(object arg0) {
            return FormatTrnAttribute(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute.
        /// </summary>
        public static string FormatTrnAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction Level.
        /// </summary>
        public static string TrnLevel {
            get {
                return ResourceManager.GetString("TrnLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction Level.
        /// </summary>
        public static string FormatTrnLevel(object arg0) {
            return FormatTrnLevel(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction Level.
        /// </summary>
        public static string FormatTrnLevel(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnLevel, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type controls are not supported in Forms.
        /// </summary>
        public static string ControlTypeXnotSupportedInForms {
            get {
                return ResourceManager.GetString("ControlTypeXnotSupportedInForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; type controls are not supported in Forms.
        /// </summary>
        public static string FormatControlTypeXnotSupportedInForms(object arg0) {
            return FormatControlTypeXnotSupportedInForms(Culture, arg0);
        }
        
        public static string FormatControlTypeXnotSupportedInForms(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ControlTypeXnotSupportedInForms, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; must be the first attribute in the primary key because is in a non structured level..
        /// </summary>
        public static string TrnLevelFirstItemMustBeAttribute {
            get {
                return ResourceManager.GetString("TrnLevelFirstItemMustBeAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; must be the first attribute in the primary key because is in a non structured level..
        /// </summary>
        public static string FormatTrnLevelFirstItemMustBeAttribute(object arg0) {
            return FormatTrnLevelFirstItemMustBeAttribute(Culture, arg0);
        }
        
        public static string FormatTrnLevelFirstItemMustBeAttribute(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TrnLevelFirstItemMustBeAttribute, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; cannot make redundant relationsship &lt;{1}&gt; since none of the attributes have a reference to the structure..
        /// </summary>
        public static string AttributeWithoutReference {
            get {
                return ResourceManager.GetString("AttributeWithoutReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing &lt;{0}&gt;.
        /// </summary>
        public static string Importing {
            get {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing &lt;{0}&gt;.
        /// </summary>
        public static string FormatImporting(object arg0) {
            return FormatImporting(Culture, arg0);
        }
        
        public static string FormatImporting(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, Importing, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception thrown on event &lt;{0}&gt;: {1}.
        /// </summary>
        public static string ExceptionThrownOnEvent {
            get {
                return ResourceManager.GetString("ExceptionThrownOnEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception thrown on event &lt;{0}&gt;: {1}.
        /// </summary>
        public static string FormatExceptionThrownOnEvent(object arg0, object arg1) {
            return FormatExceptionThrownOnEvent(Culture, arg0, arg1);
        }
        
        public static string FormatExceptionThrownOnEvent(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ExceptionThrownOnEvent, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The build was canceled by the user..
        /// </summary>
        public static string BuildCanceled {
            get {
                return ResourceManager.GetString("BuildCanceled", resourceCulture);
            }
        }
        
        public static string MMObjectListCalc {
            get {
                return ResourceManager.GetString("MMObjectListCalc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some controls do not have a name.
        /// </summary>
        public static string ControlsWithoutName {
            get {
                return ResourceManager.GetString("ControlsWithoutName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control name &lt;{0}&gt; is duplicated..
        /// </summary>
        public static string DuplicateControlName {
            get {
                return ResourceManager.GetString("DuplicateControlName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control name &lt;{0}&gt; is duplicated..
        /// </summary>
        public static string FormatDuplicateControlName(object arg0) {
            return FormatDuplicateControlName(Culture, arg0);
        }
        
        public static string FormatDuplicateControlName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DuplicateControlName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index Member &lt;{0}&gt; not found in structure &lt;{1}&gt;.
        /// </summary>
        public static string IndexMemberNotFoundInStructure {
            get {
                return ResourceManager.GetString("IndexMemberNotFoundInStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index Member &lt;{0}&gt; not found in structure &lt;{1}&gt;.
        /// </summary>
        public static string FormatIndexMemberNotFoundInStructure(object arg0, object arg1) {
            return FormatIndexMemberNotFoundInStructure(Culture, arg0, arg1);
        }
        
        public static string FormatIndexMemberNotFoundInStructure(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, IndexMemberNotFoundInStructure, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translations.
        /// </summary>
        public static string ExportTranslations {
            get {
                return ResourceManager.GetString("ExportTranslations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translations.
        /// </summary>
        public static string ImportTranslations {
            get {
                return ResourceManager.GetString("ImportTranslations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get SQL sentence.
        /// </summary>
        public static string GetSQLSentence {
            get {
                return ResourceManager.GetString("GetSQLSentence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control &lt;{0}&gt; is marked as webform control but does not have a valid reference..
        /// </summary>
        public static string WebformInvalidControlReference {
            get {
                return ResourceManager.GetString("WebformInvalidControlReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control &lt;{0}&gt; is marked as webform control but does not have a valid reference..
        /// </summary>
        public static string FormatWebformInvalidControlReference(object arg0) {
            return FormatWebformInvalidControlReference(Culture, arg0);
        }
        
        public static string FormatWebformInvalidControlReference(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, WebformInvalidControlReference, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event &lt;{0}&gt;.
        /// </summary>
        public static string PositionEvent {
            get {
                return ResourceManager.GetString("PositionEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event &lt;{0}&gt;.
        /// </summary>
        public static string FormatPositionEvent(object arg0) {
            return FormatPositionEvent(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event &lt;{0}&gt;.
        /// </summary>
        public static string FormatPositionEvent(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, PositionEvent, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subroutine &lt;{0}&gt;.
        /// </summary>
        public static string PositionSubroutine {
            get {
                return ResourceManager.GetString("PositionSubroutine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subroutine &lt;{0}&gt;.
        /// </summary>
        public static string FormatPositionSubroutine(object arg0) {
            return FormatPositionSubroutine(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subroutine &lt;{0}&gt;.
        /// </summary>
        public static string FormatPositionSubroutine(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, PositionSubroutine, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt;.
        /// </summary>
        public static string IndexMenuOption {
            get {
                return ResourceManager.GetString("IndexMenuOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index &lt;{0}&gt;.
        /// </summary>
        public static string FormatIndexMenuOption(object arg0) {
            return FormatIndexMenuOption(Culture, arg0);
        }
        
        public static string FormatIndexMenuOption(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, IndexMenuOption, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred properties are disabled because the GeneXus Object does not exist..
        /// </summary>
        public static string GenexusObjectMustExist {
            get {
                return ResourceManager.GetString("GenexusObjectMustExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnecting the Knowledge Base for version control will erase all locally stored version control settings, do you really want to do it?.
        /// </summary>
        public static string ConfirmDisconnectKB {
            get {
                return ResourceManager.GetString("ConfirmDisconnectKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnecting model, all version control objects will be removed. Do you really want to continue?.
        /// </summary>
        public static string ConfirmDisconnectModel {
            get {
                return ResourceManager.GetString("ConfirmDisconnectModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing target language &apos;{0}&apos; for image &apos;{1}&apos;.
        /// </summary>
        public static string MissingLanguageReferencedByImage {
            get {
                return ResourceManager.GetString("MissingLanguageReferencedByImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing target language &apos;{0}&apos; for image &apos;{1}&apos;.
        /// </summary>
        public static string FormatMissingLanguageReferencedByImage(object arg0, object arg1) {
            return FormatMissingLanguageReferencedByImage(Culture, arg0, arg1);
        }
        
        public static string FormatMissingLanguageReferencedByImage(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MissingLanguageReferencedByImage, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme &apos;{0}&apos; for image &apos;{1}&apos;.
        /// </summary>
        public static string MissingThemeReferencedByImage {
            get {
                return ResourceManager.GetString("MissingThemeReferencedByImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme &apos;{0}&apos; for image &apos;{1}&apos;.
        /// </summary>
        public static string FormatMissingThemeReferencedByImage(object arg0, object arg1) {
            return FormatMissingThemeReferencedByImage(Culture, arg0, arg1);
        }
        
        public static string FormatMissingThemeReferencedByImage(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MissingThemeReferencedByImage, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Name is empty.
        /// </summary>
        public static string EmptyControlName {
            get {
                return ResourceManager.GetString("EmptyControlName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Name is empty &lt;{0}&gt;..
        /// </summary>
        public static string FormatEmptyControlName(object arg0) {
            return FormatEmptyControlName(Culture, arg0);
        }
        
        public static string FormatEmptyControlName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, EmptyControlName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Name &lt;{0}&gt; duplicated, renamed to &lt;{1}=&gt; in &lt;{2}&gt;.
        /// </summary>
        public static string DuplicateControlNameRenamed {
            get {
                return ResourceManager.GetString("DuplicateControlNameRenamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Name &lt;{0}&gt; duplicated, renamed to &lt;{1}=&gt; in &lt;{2}&gt;.
        /// </summary>
        public static string FormatDuplicateControlNameRenamed(object arg0, object arg1, object arg2) {
            return FormatDuplicateControlNameRenamed(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatDuplicateControlNameRenamed(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, DuplicateControlNameRenamed, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExDiagram could not be attach to more than one editor at same time..
        /// </summary>
        public static string ExDiagramNotAttachMoreThanOneEditor {
            get {
                return ResourceManager.GetString("ExDiagramNotAttachMoreThanOneEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IDS Serializer unable to serialize type &lt;{0}&gt; in node &lt;{1}&gt;. Types must be primitive (see Type.GetTypeCode).
        /// </summary>
        public static string idSerializerCannotSerializeType {
            get {
                return ResourceManager.GetString("idSerializerCannotSerializeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IDS Serializer unable to serialize type &lt;{0}&gt; in node &lt;{1}&gt;. Types must be primitive (see Type.GetTypeCode).
        /// </summary>
        public static string FormatidSerializerCannotSerializeType(object arg0, object arg1) {
            return FormatidSerializerCannotSerializeType(Culture, arg0, arg1);
        }
        
        public static string FormatidSerializerCannotSerializeType(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, idSerializerCannotSerializeType, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node type &lt;{0}&gt; unknown.
        /// </summary>
        public static string idUnknownNodeType {
            get {
                return ResourceManager.GetString("idUnknownNodeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node type &lt;{0}&gt; unknown.
        /// </summary>
        public static string FormatidUnknownNodeType(object arg0) {
            return FormatidUnknownNodeType(Culture, arg0);
        }
        
        public static string FormatidUnknownNodeType(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, idUnknownNodeType, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity &lt;{0}&gt; cannot be deleted, it is referenced by entity &lt;{1}&gt;.
        /// </summary>
        public static string EntityNotDeletedReferencedBy {
            get {
                return ResourceManager.GetString("EntityNotDeletedReferencedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity &lt;{0}&gt; cannot be deleted, it is referenced by entity &lt;{1}&gt;.
        /// </summary>
        public static string FormatEntityNotDeletedReferencedBy(object arg0, object arg1) {
            return FormatEntityNotDeletedReferencedBy(Culture, arg0, arg1);
        }
        
        public static string FormatEntityNotDeletedReferencedBy(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, EntityNotDeletedReferencedBy, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form class &lt;{0}&gt; cant be changed.
        /// </summary>
        public static string FormClassCantChange {
            get {
                return ResourceManager.GetString("FormClassCantChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form class &lt;{0}&gt; cant be changed.
        /// </summary>
        public static string FormatFormClassCantChange(object arg0) {
            return FormatFormClassCantChange(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form class &lt;{0}&gt; cant be changed.
        /// </summary>
        public static string FormatFormClassCantChange(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FormClassCantChange, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        public static string Variable {
            get {
                return ResourceManager.GetString("Variable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; references associated table which doesn&apos;t exist. Maybe it belongs to an inactive area?.
        /// </summary>
        public static string KeyAttributeXAssociatedTableDoesNotExist {
            get {
                return ResourceManager.GetString("KeyAttributeXAssociatedTableDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &lt;{0}&gt; references associated table which doesn&apos;t exist. Maybe it belongs to an inactive area?.
        /// </summary>
        public static string FormatKeyAttributeXAssociatedTableDoesNotExist(object arg0) {
            return FormatKeyAttributeXAssociatedTableDoesNotExist(Culture, arg0);
        }
        
        public static string FormatKeyAttributeXAssociatedTableDoesNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, KeyAttributeXAssociatedTableDoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute selected does not have an associated table. Select another attribute?. 
        ///Press No to cancel..
        /// </summary>
        public static string NoAssocTableForUserPrompt {
            get {
                return ResourceManager.GetString("NoAssocTableForUserPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &lt;{0}&gt; too large.
        /// </summary>
        public static string FileTooBig {
            get {
                return ResourceManager.GetString("FileTooBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &lt;{0}&gt; too large.
        /// </summary>
        public static string FormatFileTooBig(object arg0) {
            return FormatFileTooBig(Culture, arg0);
        }
        
        public static string FormatFileTooBig(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FileTooBig, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platform &lt;{0}, {1}, {2}&gt;.
        /// </summary>
        public static string IdxPlatInfo {
            get {
                return ResourceManager.GetString("IdxPlatInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Platform.
        /// </summary>
        public static string PlatInfo {
            get {
                return ResourceManager.GetString("PlatInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read only.
        /// </summary>
        public static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; cannot be deleted, it is referenced by object &lt;{1}&gt;.
        /// </summary>
        public static string ObjectNotDeletedReferencedBy {
            get {
                return ResourceManager.GetString("ObjectNotDeletedReferencedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object &lt;{0}&gt; cannot be deleted, it is referenced by object &lt;{1}&gt;.
        /// </summary>
        public static string FormatObjectNotDeletedReferencedBy(object arg0, object arg1) {
            return FormatObjectNotDeletedReferencedBy(Culture, arg0, arg1);
        }
        
        public static string FormatObjectNotDeletedReferencedBy(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ObjectNotDeletedReferencedBy, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free style.
        /// </summary>
        public static string FreeStyle {
            get {
                return ResourceManager.GetString("FreeStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        public static string ControlTypeVariable {
            get {
                return ResourceManager.GetString("ControlTypeVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle.
        /// </summary>
        public static string ControlTypeRectangle {
            get {
                return ResourceManager.GetString("ControlTypeRectangle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        public static string ControlTypeLine {
            get {
                return ResourceManager.GetString("ControlTypeLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text block.
        /// </summary>
        public static string ControlTypeTextBlock {
            get {
                return ResourceManager.GetString("ControlTypeTextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form.
        /// </summary>
        public static string ControlTypeForm {
            get {
                return ResourceManager.GetString("ControlTypeForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        public static string ControlTypeGrid {
            get {
                return ResourceManager.GetString("ControlTypeGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string ControlTypeImage {
            get {
                return ResourceManager.GetString("ControlTypeImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button.
        /// </summary>
        public static string ControlTypeButton {
            get {
                return ResourceManager.GetString("ControlTypeButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printblock.
        /// </summary>
        public static string ControlTypePrintBlock {
            get {
                return ResourceManager.GetString("ControlTypePrintBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab.
        /// </summary>
        public static string ControlTypeTab {
            get {
                return ResourceManager.GetString("ControlTypeTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab page.
        /// </summary>
        public static string ControlTypeTabPage {
            get {
                return ResourceManager.GetString("ControlTypeTabPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error viewer.
        /// </summary>
        public static string ControlTypeErrorViewer {
            get {
                return ResourceManager.GetString("ControlTypeErrorViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web component.
        /// </summary>
        public static string ControlTypeWebComponent {
            get {
                return ResourceManager.GetString("ControlTypeWebComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedded page.
        /// </summary>
        public static string ControlTypeEmbeddedPage {
            get {
                return ResourceManager.GetString("ControlTypeEmbeddedPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table.
        /// </summary>
        public static string ControlTypeTable {
            get {
                return ResourceManager.GetString("ControlTypeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data area.
        /// </summary>
        public static string ControlTypeDataArea {
            get {
                return ResourceManager.GetString("ControlTypeDataArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content place holder.
        /// </summary>
        public static string ControlTypeContentPlaceHolder {
            get {
                return ResourceManager.GetString("ControlTypeContentPlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User control.
        /// </summary>
        public static string ControlTypeUserControl {
            get {
                return ResourceManager.GetString("ControlTypeUserControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string ControlTypeGroup {
            get {
                return ResourceManager.GetString("ControlTypeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table row.
        /// </summary>
        public static string ControlTypeTableRow {
            get {
                return ResourceManager.GetString("ControlTypeTableRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table cell.
        /// </summary>
        public static string ControlTypeTableCell {
            get {
                return ResourceManager.GetString("ControlTypeTableCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown control.
        /// </summary>
        public static string ControlTypeUnknown {
            get {
                return ResourceManager.GetString("ControlTypeUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not void well known class (such as &lt;{1}&gt;), can&apos;t be empty.
        /// </summary>
        public static string ThemePredefinedClassNotFound {
            get {
                return ResourceManager.GetString("ThemePredefinedClassNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; is not void well known class (such as &lt;{1}&gt;), can&apos;t be empty.
        /// </summary>
        public static string FormatThemePredefinedClassNotFound(object arg0, object arg1) {
            return FormatThemePredefinedClassNotFound(Culture, arg0, arg1);
        }
        
        public static string FormatThemePredefinedClassNotFound(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ThemePredefinedClassNotFound, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Invalid Font Expression &lt;{0}&gt;.
        /// </summary>
        public static string ImportInvalidFontExpression {
            get {
                return ResourceManager.GetString("ImportInvalidFontExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Invalid Font Expression &lt;{0}&gt;.
        /// </summary>
        public static string FormatImportInvalidFontExpression(object arg0) {
            return FormatImportInvalidFontExpression(Culture, arg0);
        }
        
        public static string FormatImportInvalidFontExpression(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportInvalidFontExpression, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position &lt;{0},{1}&gt;.
        /// </summary>
        public static string ControlPosition {
            get {
                return ResourceManager.GetString("ControlPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position &lt;{0},{1}&gt;.
        /// </summary>
        public static string FormatControlPosition(object arg0, object arg1) {
            return FormatControlPosition(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position &lt;{0},{1}&gt;.
        /// </summary>
        public static string FormatControlPosition(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ControlPosition, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position &lt;{0}&gt;.
        /// </summary>
        public static string WinFormPosition {
            get {
                return ResourceManager.GetString("WinFormPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position &lt;{0}&gt;.
        /// </summary>
        public static string FormatWinFormPosition(object arg0) {
            return FormatWinFormPosition(Culture, arg0);
        }
        
        public static string FormatWinFormPosition(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, WinFormPosition, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Form Control.
        /// </summary>
        public static string WebForm {
            get {
                return ResourceManager.GetString("WebForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; &lt;{1}&gt; does not exist.
        /// </summary>
        public static string ObjectDoesNotExist {
            get {
                return ResourceManager.GetString("ObjectDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; &lt;{1}&gt; does not exist.
        /// </summary>
        public static string FormatObjectDoesNotExist(object arg0, object arg1) {
            return FormatObjectDoesNotExist(Culture, arg0, arg1);
        }
        
        public static string FormatObjectDoesNotExist(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ObjectDoesNotExist, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compilation.
        /// </summary>
        public static string Compilation {
            get {
                return ResourceManager.GetString("Compilation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compilation (Part &lt;{0}&gt; of &lt;{1}&gt;).
        /// </summary>
        public static string CompilationFormat {
            get {
                return ResourceManager.GetString("CompilationFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compilation (Part &lt;{0}&gt; of &lt;{1}&gt;).
        /// </summary>
        public static string FormatCompilationFormat(object arg0, object arg1) {
            return FormatCompilationFormat(Culture, arg0, arg1);
        }
        
        public static string FormatCompilationFormat(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CompilationFormat, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception &lt;{2}&gt; thrown while adding relation between &lt;{0}&gt; and &lt;{1}&gt;.
        /// </summary>
        public static string ExceptionInLevelRelations {
            get {
                return ResourceManager.GetString("ExceptionInLevelRelations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception &lt;{2}&gt; thrown while adding relation between &lt;{0}&gt; and &lt;{1}&gt;.
        /// </summary>
        public static string FormatExceptionInLevelRelations(object arg0, object arg1, object arg2) {
            return FormatExceptionInLevelRelations(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatExceptionInLevelRelations(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ExceptionInLevelRelations, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution.
        /// </summary>
        public static string Execution {
            get {
                return ResourceManager.GetString("Execution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File copied to &lt;{0}&gt; from &lt;{1}&gt;.
        /// </summary>
        public static string FileCopiedTo {
            get {
                return ResourceManager.GetString("FileCopiedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File copied to &lt;{0}&gt; from &lt;{1}&gt;.
        /// </summary>
        public static string FormatFileCopiedTo(object arg0, object arg1) {
            return FormatFileCopiedTo(Culture, arg0, arg1);
        }
        
        public static string FormatFileCopiedTo(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, FileCopiedTo, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reorganization.
        /// </summary>
        public static string Reorganization {
            get {
                return ResourceManager.GetString("Reorganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are Attributes in the formula &lt;{1}&gt; that do not belong to &lt;{0}&gt;.
        /// </summary>
        public static string AttributeInvalidInFormula {
            get {
                return ResourceManager.GetString("AttributeInvalidInFormula", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are Attributes in the formula &lt;{1}&gt; that do not belong to &lt;{0}&gt;.
        /// </summary>
        public static string FormatAttributeInvalidInFormula(object arg0, object arg1) {
            return FormatAttributeInvalidInFormula(Culture, arg0, arg1);
        }
        
        public static string FormatAttributeInvalidInFormula(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, AttributeInvalidInFormula, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Method &lt;{0}&gt; in External object ignored.
        /// </summary>
        public static string ExternalObjectDuplicateMethod {
            get {
                return ResourceManager.GetString("ExternalObjectDuplicateMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Method &lt;{0}&gt; in External object ignored.
        /// </summary>
        public static string FormatExternalObjectDuplicateMethod(object arg0) {
            return FormatExternalObjectDuplicateMethod(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Method &lt;{0}&gt; in External object ignored.
        /// </summary>
        public static string FormatExternalObjectDuplicateMethod(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExternalObjectDuplicateMethod, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Property &lt;{0}&gt;: maybe enable by rule or change in help, ignored.
        /// </summary>
        public static string ExternalObjectDuplicateProperty {
            get {
                return ResourceManager.GetString("ExternalObjectDuplicateProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Property &lt;{0}&gt;: maybe enable by rule or change in help, ignored.
        /// </summary>
        public static string FormatExternalObjectDuplicateProperty(object arg0) {
            return FormatExternalObjectDuplicateProperty(Culture, arg0);
        }
        
        public static string FormatExternalObjectDuplicateProperty(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExternalObjectDuplicateProperty, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; referenced in &lt;{1}&gt; of &lt;{2}&gt;, it doesn&apos;t belongs to any structure. Index will be cancelled..
        /// </summary>
        public static string AttributeInIndexDoesNotExist {
            get {
                return ResourceManager.GetString("AttributeInIndexDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt; referenced in &lt;{1}&gt; of &lt;{2}&gt;, it doesn&apos;t belongs to any structure. Index will be cancelled..
        /// </summary>
        public static string FormatAttributeInIndexDoesNotExist(object arg0, object arg1, object arg2) {
            return FormatAttributeInIndexDoesNotExist(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatAttributeInIndexDoesNotExist(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, AttributeInIndexDoesNotExist, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Id wasn&apos;t honored.&lt;{0}&gt;: {1}, id was not honored on variable &lt;{2}&gt;.
        /// </summary>
        public static string VariableIdWasNotHonored {
            get {
                return ResourceManager.GetString("VariableIdWasNotHonored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Id wasn&apos;t honored.&lt;{0}&gt;: {1}, id was not honored on variable &lt;{2}&gt;.
        /// </summary>
        public static string FormatVariableIdWasNotHonored(object arg0, object arg1, object arg2) {
            return FormatVariableIdWasNotHonored(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatVariableIdWasNotHonored(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, VariableIdWasNotHonored, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found the predefined property for subtype on the subtype itself: &lt;{0}&gt;. &lt;{1}&gt; won&apos;t be serialized.
        /// </summary>
        public static string SubtypeInvalidPropertyFound {
            get {
                return ResourceManager.GetString("SubtypeInvalidPropertyFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found the predefined property for subtype on the subtype itself: &lt;{0}&gt;. &lt;{1}&gt; won&apos;t be serialized.
        /// </summary>
        public static string FormatSubtypeInvalidPropertyFound(object arg0, object arg1) {
            return FormatSubtypeInvalidPropertyFound(Culture, arg0, arg1);
        }
        
        public static string FormatSubtypeInvalidPropertyFound(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SubtypeInvalidPropertyFound, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t run procedure. No startup object.
        /// </summary>
        public static string NoStartupObjectFound {
            get {
                return ResourceManager.GetString("NoStartupObjectFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot perform cloud deployment, look at the Messages Window for more info..
        /// </summary>
        public static string CloudDeployNoServiceAvailable {
            get {
                return ResourceManager.GetString("CloudDeployNoServiceAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found a wrong property during subtype import &lt;{0}.{1}&gt;.
        /// </summary>
        public static string SubtypeInvalidPropertyFixed {
            get {
                return ResourceManager.GetString("SubtypeInvalidPropertyFixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found a wrong property during subtype import &lt;{0}.{1}&gt;.
        /// </summary>
        public static string FormatSubtypeInvalidPropertyFixed(object arg0, object arg1) {
            return FormatSubtypeInvalidPropertyFixed(Culture, arg0, arg1);
        }
        
        public static string FormatSubtypeInvalidPropertyFixed(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SubtypeInvalidPropertyFixed, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not validate theme fonts.
        /// </summary>
        public static string CouldNotValidateThemeFonts {
            get {
                return ResourceManager.GetString("CouldNotValidateThemeFonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Font name &lt;{0}&gt;.
        /// </summary>
        public static string DuplicateFontName {
            get {
                return ResourceManager.GetString("DuplicateFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid data store category &lt;{0}&gt;.
        /// </summary>
        public static string DataStoreCategoryNotFound {
            get {
                return ResourceManager.GetString("DataStoreCategoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid data store category &lt;{0}&gt;.
        /// </summary>
        public static string FormatDataStoreCategoryNotFound(object arg0) {
            return FormatDataStoreCategoryNotFound(Culture, arg0);
        }
        
        public static string FormatDataStoreCategoryNotFound(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DataStoreCategoryNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font on Id &lt;{0}&gt; under &lt;{1}&gt; category not found.
        /// </summary>
        public static string FontNotFoundIn {
            get {
                return ResourceManager.GetString("FontNotFoundIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font on Id &lt;{0}&gt; under &lt;{1}&gt; category not found.
        /// </summary>
        public static string FormatFontNotFoundIn(object arg0, object arg1) {
            return FormatFontNotFoundIn(Culture, arg0, arg1);
        }
        
        public static string FormatFontNotFoundIn(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, FontNotFoundIn, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font on Id &lt;{0}&gt; not found.
        /// </summary>
        public static string FontNotFound {
            get {
                return ResourceManager.GetString("FontNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font on Id &lt;{0}&gt; not found.
        /// </summary>
        public static string FormatFontNotFound(object arg0) {
            return FormatFontNotFound(Culture, arg0);
        }
        
        public static string FormatFontNotFound(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FontNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid environment category &lt;{0}&gt;.
        /// </summary>
        public static string EnvironmentCategoryNotFound {
            get {
                return ResourceManager.GetString("EnvironmentCategoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid environment category &lt;{0}&gt;.
        /// </summary>
        public static string FormatEnvironmentCategoryNotFound(object arg0) {
            return FormatEnvironmentCategoryNotFound(Culture, arg0);
        }
        
        public static string FormatEnvironmentCategoryNotFound(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, EnvironmentCategoryNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated Object name &lt;{0}&gt; differs from GeneXus Object name &lt;{1}&gt;.
        /// </summary>
        public static string GenNameGeneration {
            get {
                return ResourceManager.GetString("GenNameGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated Object name &lt;{0}&gt; differs from GeneXus Object name &lt;{1}&gt;.
        /// </summary>
        public static string FormatGenNameGeneration(object arg0, object arg1) {
            return FormatGenNameGeneration(Culture, arg0, arg1);
        }
        
        public static string FormatGenNameGeneration(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, GenNameGeneration, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Transformation name &lt;{0}&gt;.
        /// </summary>
        public static string DuplicateTransformationName {
            get {
                return ResourceManager.GetString("DuplicateTransformationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated color name &lt;{0}&gt; or variable &lt;{0}&gt;.
        /// </summary>
        public static string ValidatePaletteColorDuplicatedName {
            get {
                return ResourceManager.GetString("ValidatePaletteColorDuplicatedName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated color name &lt;{0}&gt; or variable &lt;{0}&gt;.
        /// </summary>
        public static string FormatValidatePaletteColorDuplicatedName(object arg0) {
            return FormatValidatePaletteColorDuplicatedName(Culture, arg0);
        }
        
        public static string FormatValidatePaletteColorDuplicatedName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidatePaletteColorDuplicatedName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes are data structure elements. For each attribute, associate a data type, name, and description..
        /// </summary>
        public static string AttributeHelp {
            get {
                return ResourceManager.GetString("AttributeHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data provider object assigns temporary or permanent values to local variables or attributes..
        /// </summary>
        public static string DataProviderHelp {
            get {
                return ResourceManager.GetString("DataProviderHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Selector objects select one or more records with specific attributes..
        /// </summary>
        public static string DataSelectorHelp {
            get {
                return ResourceManager.GetString("DataSelectorHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View objects create a collection of records that combines the attributes of related tables, and optional orders for that collection..
        /// </summary>
        public static string DataViewHelp {
            get {
                return ResourceManager.GetString("DataViewHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View index objects define orders on a subset of the attributes of a View object..
        /// </summary>
        public static string DataViewIndexHelp {
            get {
                return ResourceManager.GetString("DataViewIndexHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External objects are those that, when executed, call a function in an existing program..
        /// </summary>
        public static string ExternalObjectHelp {
            get {
                return ResourceManager.GetString("ExternalObjectHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A group specifies the main attribute on which the report information is grouped and the information that is printed when grouping exists..
        /// </summary>
        public static string GroupHelp {
            get {
                return ResourceManager.GetString("GroupHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexes Define Database Access Paths on Relational databases..
        /// </summary>
        public static string IndexHelp {
            get {
                return ResourceManager.GetString("IndexHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Menubar includes options to be activated by shortcut keys and/or a Menu object..
        /// </summary>
        public static string MenubarHelp {
            get {
                return ResourceManager.GetString("MenubarHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GeneXus processes are created in visual format using predefined statements and tasks necessary to access a database, according to the corresponding access paths..
        /// </summary>
        public static string MenuHelp {
            get {
                return ResourceManager.GetString("MenuHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GeneXus processes are created in visual format using predefined statements and tasks necessary to access a database, according to the corresponding access paths..
        /// </summary>
        public static string ProcedureHelp {
            get {
                return ResourceManager.GetString("ProcedureHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report class from tasks of type Print, describing the report, criteria to access data and printing information..
        /// </summary>
        public static string ReportHelp {
            get {
                return ResourceManager.GetString("ReportHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structured Data Types are data structures useful in Web technology including complex types to define service API..
        /// </summary>
        public static string SDTHelp {
            get {
                return ResourceManager.GetString("SDTHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tables are permanent data structures in a relational database..
        /// </summary>
        public static string TableHelp {
            get {
                return ResourceManager.GetString("TableHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Themes are structured collections of style properties, available for Web Panels. GeneXus has a default theme..
        /// </summary>
        public static string ThemeHelp {
            get {
                return ResourceManager.GetString("ThemeHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction styles contain a large set of theme rules useful to configure transaction panels..
        /// </summary>
        public static string TransactionStyleHelp {
            get {
                return ResourceManager.GetString("TransactionStyleHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Panels are pages for Web Applications..
        /// </summary>
        public static string WebPanelHelp {
            get {
                return ResourceManager.GetString("WebPanelHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ideal environment for building client-side oriented rich web applications is the GeneXus Workpanel..
        /// </summary>
        public static string WorkPanelHelp {
            get {
                return ResourceManager.GetString("WorkPanelHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard / WebPanel (with mobile structure)..
        /// </summary>
        public static string DashboardHelp {
            get {
                return ResourceManager.GetString("DashboardHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SD Panel is intended for client side oriented applications.
        ///
        ///The panel is meant to be used  as a  mobile User Interface for your application, but can be thought of as a standard web panel with a different interface..
        /// </summary>
        public static string SDPanelHelp {
            get {
                return ResourceManager.GetString("SDPanelHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction objects are data collection and validation frameworks that make use of permanent data objects..
        /// </summary>
        public static string TransactionHelp {
            get {
                return ResourceManager.GetString("TransactionHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Class name &lt;{0}&gt;. This class was renamed to prevent errors. Check reference in all databases..
        /// </summary>
        public static string DuplicateClassName {
            get {
                return ResourceManager.GetString("DuplicateClassName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated Class name &lt;{0}&gt;. This class was renamed to prevent errors. Check reference in all databases..
        /// </summary>
        public static string FormatDuplicateClassName(object arg0) {
            return FormatDuplicateClassName(Culture, arg0);
        }
        
        public static string FormatDuplicateClassName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DuplicateClassName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GXAccount Sign in.
        /// </summary>
        public static string GXaccountAuthenticationCaption {
            get {
                return ResourceManager.GetString("GXaccountAuthenticationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please sign in to GXAccount in Help &gt; GXAccount Sign In. GXAccount is needed to check if you have enough GeneXus seats available.
        /// </summary>
        public static string GXaccountAuthenticationMessage {
            get {
                return ResourceManager.GetString("GXaccountAuthenticationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Pages contain HTML code that define the layout of pages and allow common functionality to propagate across the pages of a Web application..
        /// </summary>
        public static string MasterPageHelp {
            get {
                return ResourceManager.GetString("MasterPageHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Themes for Smart Devices are structured collections of style properties, available for Transactions, Work Panels and web panels..
        /// </summary>
        public static string ThemeForSmartDevicesHelp {
            get {
                return ResourceManager.GetString("ThemeForSmartDevicesHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A web component encapsulates a functionality that can be included in any GeneXus-generated Web page (WorkPanel, WebPanel, and certain types of Panel)..
        /// </summary>
        public static string WebComponentHelp {
            get {
                return ResourceManager.GetString("WebComponentHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CurrentDomain_DomainUnload.
        /// </summary>
        public static string NewDomain {
            get {
                return ResourceManager.GetString("NewDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme class &lt;{0}&gt;.
        /// </summary>
        public static string MissingThemeClass {
            get {
                return ResourceManager.GetString("MissingThemeClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme class &lt;{0}&gt;.
        /// </summary>
        public static string FormatMissingThemeClass(object arg0) {
            return FormatMissingThemeClass(Culture, arg0);
        }
        
        public static string FormatMissingThemeClass(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MissingThemeClass, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated theme class &lt;{0}&gt; between theme types, renamed to &lt;{1}&gt;.
        /// </summary>
        public static string DuplicateThemeClassBetweenThemeTypesRenamedTo {
            get {
                return ResourceManager.GetString("DuplicateThemeClassBetweenThemeTypesRenamedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated theme class &lt;{0}&gt; between theme types, renamed to &lt;{1}&gt;.
        /// </summary>
        public static string FormatDuplicateThemeClassBetweenThemeTypesRenamedTo(object arg0, object arg1, object arg2) {
            return FormatDuplicateThemeClassBetweenThemeTypesRenamedTo(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatDuplicateThemeClassBetweenThemeTypesRenamedTo(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, DuplicateThemeClassBetweenThemeTypesRenamedTo, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme transformation &lt;{0}&gt;.
        /// </summary>
        public static string MissingThemeTransformation {
            get {
                return ResourceManager.GetString("MissingThemeTransformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme transformation &lt;{0}&gt;.
        /// </summary>
        public static string FormatMissingThemeTransformation(object arg0) {
            return FormatMissingThemeTransformation(Culture, arg0);
        }
        
        public static string FormatMissingThemeTransformation(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MissingThemeTransformation, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style at Line{0} Position{1} for theme class &lt;{2}&gt;.
        /// </summary>
        public static string ThemeStylePosition {
            get {
                return ResourceManager.GetString("ThemeStylePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style at Line{0} Position{1} for theme class &lt;{2}&gt;.
        /// </summary>
        public static string FormatThemeStylePosition(object arg0, object arg1, object arg2) {
            return FormatThemeStylePosition(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatThemeStylePosition(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ThemeStylePosition, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error authenticating in GXAccount service: &lt;{0}&gt; &lt;{1}&gt;.
        /// </summary>
        public static string GXaccountServiceError {
            get {
                return ResourceManager.GetString("GXaccountServiceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error authenticating in GXAccount service: &lt;{0}&gt; &lt;{1}&gt;.
        /// </summary>
        public static string FormatGXaccountServiceError(object arg0, object arg1) {
            return FormatGXaccountServiceError(Culture, arg0, arg1);
        }
        
        public static string FormatGXaccountServiceError(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, GXaccountServiceError, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception authenticating in GXAccount service: &lt;{0}&gt;.
        /// </summary>
        public static string GXaccountServiceException {
            get {
                return ResourceManager.GetString("GXaccountServiceException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception authenticating in GXAccount service: &lt;{0}&gt;.
        /// </summary>
        public static string FormatGXaccountServiceException(object arg0) {
            return FormatGXaccountServiceException(Culture, arg0);
        }
        
        public static string FormatGXaccountServiceException(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, GXaccountServiceException, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme class &lt;{0}&gt;, superclass base &lt;{1}&gt; created on {2}.
        /// </summary>
        public static string MissingThemeClassWasCreated {
            get {
                return ResourceManager.GetString("MissingThemeClassWasCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing theme class &lt;{0}&gt;, superclass base &lt;{1}&gt; created on {2}.
        /// </summary>
        public static string FormatMissingThemeClassWasCreated(object arg0, object arg1, object arg2, object arg3) {
            return FormatMissingThemeClassWasCreated(Culture, arg0, arg1, arg2, arg3);
        }
        
        public static string FormatMissingThemeClassWasCreated(global::System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, MissingThemeClassWasCreated, arg0, arg1, arg2, arg3);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - Inherit -.
        /// </summary>
        public static string Inherit {
            get {
                return ResourceManager.GetString("Inherit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - No color -.
        /// </summary>
        public static string NoColor {
            get {
                return ResourceManager.GetString("NoColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmartDevice.
        /// </summary>
        public static string Smartdevice {
            get {
                return ResourceManager.GetString("Smartdevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web.
        /// </summary>
        public static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; does not exist.
        /// </summary>
        public static string ThemeClassDoesNotExist {
            get {
                return ResourceManager.GetString("ThemeClassDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; does not exist.
        /// </summary>
        public static string FormatThemeClassDoesNotExist(object arg0) {
            return FormatThemeClassDoesNotExist(Culture, arg0);
        }
        
        public static string FormatThemeClassDoesNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeClassDoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Transformation &lt;{0}&gt; does not exist.
        /// </summary>
        public static string ThemeTransformationDoesNotExist {
            get {
                return ResourceManager.GetString("ThemeTransformationDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Transformation &lt;{0}&gt; does not exist.
        /// </summary>
        public static string FormatThemeTransformationDoesNotExist(object arg0) {
            return FormatThemeTransformationDoesNotExist(Culture, arg0);
        }
        
        public static string FormatThemeTransformationDoesNotExist(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeTransformationDoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagrams illustrate object interdependencies visually..
        /// </summary>
        public static string DiagramHelp {
            get {
                return ResourceManager.GetString("DiagramHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; is not a predefined class and does not contain a parent.
        /// </summary>
        public static string ThemeClassNotPredefinedWithoutParent {
            get {
                return ResourceManager.GetString("ThemeClassNotPredefinedWithoutParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; is not a predefined class and does not contain a parent.
        /// </summary>
        public static string FormatThemeClassNotPredefinedWithoutParent(object arg0) {
            return FormatThemeClassNotPredefinedWithoutParent(Culture, arg0);
        }
        
        public static string FormatThemeClassNotPredefinedWithoutParent(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeClassNotPredefinedWithoutParent, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predefined Class Theme Definition cannot be deleted..
        /// </summary>
        public static string ThemeClassPredefinedCannotBeDeleted {
            get {
                return ResourceManager.GetString("ThemeClassPredefinedCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; is a predefined class and cannot be modified.
        /// </summary>
        public static string ThemeClassPredefinedCannotBeModified {
            get {
                return ResourceManager.GetString("ThemeClassPredefinedCannotBeModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme Class &lt;{0}&gt; is a predefined class and cannot be modified.
        /// </summary>
        public static string FormatThemeClassPredefinedCannotBeModified(object arg0) {
            return FormatThemeClassPredefinedCannotBeModified(Culture, arg0);
        }
        
        public static string FormatThemeClassPredefinedCannotBeModified(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeClassPredefinedCannotBeModified, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        public static string InterfaceTreeData {
            get {
                return ResourceManager.GetString("InterfaceTreeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Root.
        /// </summary>
        public static string InterfaceTreeRoot {
            get {
                return ResourceManager.GetString("InterfaceTreeRoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services.
        /// </summary>
        public static string InterfaceTreeServices {
            get {
                return ResourceManager.GetString("InterfaceTreeServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string InterfaceTreeUnknown {
            get {
                return ResourceManager.GetString("InterfaceTreeUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Interface.
        /// </summary>
        public static string InterfaceTreeUserInterface {
            get {
                return ResourceManager.GetString("InterfaceTreeUserInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string ControlTypeLayout {
            get {
                return ResourceManager.GetString("ControlTypeLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compile-time error: &lt;{0}&gt;.
        /// </summary>
        public static string TemplateCompiletimeError {
            get {
                return ResourceManager.GetString("TemplateCompiletimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compile-time error: &lt;{0}&gt;.
        /// </summary>
        public static string FormatTemplateCompiletimeError(object arg0) {
            return FormatTemplateCompiletimeError(Culture, arg0);
        }
        
        public static string FormatTemplateCompiletimeError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TemplateCompiletimeError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal error: &lt;{0}&gt;.
        /// </summary>
        public static string TemplateInternalError {
            get {
                return ResourceManager.GetString("TemplateInternalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal error: &lt;{0}&gt;.
        /// </summary>
        public static string FormatTemplateInternalError(object arg0) {
            return FormatTemplateInternalError(Culture, arg0);
        }
        
        public static string FormatTemplateInternalError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TemplateInternalError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO error: &lt;{0}&gt;.
        /// </summary>
        public static string TemplateIOError {
            get {
                return ResourceManager.GetString("TemplateIOError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IO error: &lt;{0}&gt;.
        /// </summary>
        public static string FormatTemplateIOError(object arg0) {
            return FormatTemplateIOError(Culture, arg0);
        }
        
        public static string FormatTemplateIOError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TemplateIOError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run-time error: &lt;{0}&gt;.
        /// </summary>
        public static string TemplateRuntimeError {
            get {
                return ResourceManager.GetString("TemplateRuntimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run-time error: &lt;{0}&gt;.
        /// </summary>
        public static string FormatTemplateRuntimeError(object arg0) {
            return FormatTemplateRuntimeError(Culture, arg0);
        }
        
        public static string FormatTemplateRuntimeError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, TemplateRuntimeError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid characters in name: &lt;{0}&gt;.
        /// </summary>
        public static string InvalidCharactersInName {
            get {
                return ResourceManager.GetString("InvalidCharactersInName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid characters in name: &lt;{0}&gt;.
        /// </summary>
        public static string FormatInvalidCharactersInName(object arg0) {
            return FormatInvalidCharactersInName(Culture, arg0);
        }
        
        public static string FormatInvalidCharactersInName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, InvalidCharactersInName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme rule &lt;{0}&gt; duplicated, cannot import..
        /// </summary>
        public static string DuplicateRuleName {
            get {
                return ResourceManager.GetString("DuplicateRuleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme rule &lt;{0}&gt; duplicated, cannot import..
        /// </summary>
        public static string FormatDuplicateRuleName(object arg0) {
            return FormatDuplicateRuleName(Culture, arg0);
        }
        
        public static string FormatDuplicateRuleName(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DuplicateRuleName, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty theme rule name.
        /// </summary>
        public static string EmptyRuleName {
            get {
                return ResourceManager.GetString("EmptyRuleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No rules found in style property &lt;{0}&gt;, ignoring whole style. Is it empty?.
        /// </summary>
        public static string EmptyRulesError {
            get {
                return ResourceManager.GetString("EmptyRulesError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No rules found in style property &lt;{0}&gt;, ignoring whole style. Is it empty?.
        /// </summary>
        public static string FormatEmptyRulesError(object arg0) {
            return FormatEmptyRulesError(Culture, arg0);
        }
        
        public static string FormatEmptyRulesError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, EmptyRulesError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated theme class &lt;{0}&gt;, renamed to &lt;{1}=&gt;.
        /// </summary>
        public static string DuplicateThemeClassRenamedTo {
            get {
                return ResourceManager.GetString("DuplicateThemeClassRenamedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated theme class &lt;{0}&gt;, renamed to &lt;{1}=&gt;.
        /// </summary>
        public static string FormatDuplicateThemeClassRenamedTo(object arg0, object arg1) {
            return FormatDuplicateThemeClassRenamedTo(Culture, arg0, arg1);
        }
        
        public static string FormatDuplicateThemeClassRenamedTo(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DuplicateThemeClassRenamedTo, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme class &lt;{0}&gt; does not exist in the Knowledge Base. Do you want to create it?.
        /// </summary>
        public static string ThemeClassDoesNotExistConfirmation {
            get {
                return ResourceManager.GetString("ThemeClassDoesNotExistConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme class &lt;{0}&gt; does not exist in the Knowledge Base. Do you want to create it?.
        /// </summary>
        public static string FormatThemeClassDoesNotExistConfirmation(object arg0) {
            return FormatThemeClassDoesNotExistConfirmation(Culture, arg0);
        }
        
        public static string FormatThemeClassDoesNotExistConfirmation(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeClassDoesNotExistConfirmation, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme classes &lt;{0}&gt; do not exist in the Knowledge Base. Do you want to create them?.
        /// </summary>
        public static string ThemeClassesDoNotExistConfirmation {
            get {
                return ResourceManager.GetString("ThemeClassesDoNotExistConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theme classes &lt;{0}&gt; do not exist in the Knowledge Base. Do you want to create them?.
        /// </summary>
        public static string FormatThemeClassesDoNotExistConfirmation(object arg0) {
            return FormatThemeClassesDoNotExistConfirmation(Culture, arg0);
        }
        
        public static string FormatThemeClassesDoNotExistConfirmation(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ThemeClassesDoNotExistConfirmation, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data storage category &lt;{0}&gt; could not be found. Make sure this KB has a Data Store Category with the same path name defined..
        /// </summary>
        public static string MissingDataStoreCategory {
            get {
                return ResourceManager.GetString("MissingDataStoreCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data storage category &lt;{0}&gt; could not be found. Make sure this KB has a Data Store Category with the same path name defined..
        /// </summary>
        public static string FormatMissingDataStoreCategory(object arg0) {
            return FormatMissingDataStoreCategory(Culture, arg0);
        }
        
        public static string FormatMissingDataStoreCategory(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MissingDataStoreCategory, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Generation category &lt;{0}&gt; could not be found. Make sure this KB has a Code Generation configuration with the same path name defined.
        /// </summary>
        public static string MissingGeneratorCategory {
            get {
                return ResourceManager.GetString("MissingGeneratorCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Generation category &lt;{0}&gt; could not be found. Make sure this KB has a Code Generation configuration with the same path name defined.
        /// </summary>
        public static string FormatMissingGeneratorCategory(object arg0) {
            return FormatMissingGeneratorCategory(Culture, arg0);
        }
        
        public static string FormatMissingGeneratorCategory(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MissingGeneratorCategory, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XX-Small.
        /// </summary>
        public static string ResponsiveSize_ExtraSmall {
            get {
                return ResourceManager.GetString("ResponsiveSize_ExtraSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-Small.
        /// </summary>
        public static string ResponsiveSize_Small {
            get {
                return ResourceManager.GetString("ResponsiveSize_Small", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Small.
        /// </summary>
        public static string ResponsiveSize_Medium {
            get {
                return ResourceManager.GetString("ResponsiveSize_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string ResponsiveSize_Large {
            get {
                return ResourceManager.GetString("ResponsiveSize_Large", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t load Properties for ThemeClass &lt;{0}&gt;.
        /// </summary>
        public static string CouldNotLoadPropertiesForThemeClass {
            get {
                return ResourceManager.GetString("CouldNotLoadPropertiesForThemeClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t load Properties for ThemeClass &lt;{0}&gt;.
        /// </summary>
        public static string FormatCouldNotLoadPropertiesForThemeClass(object arg0) {
            return FormatCouldNotLoadPropertiesForThemeClass(Culture, arg0);
        }
        
        public static string FormatCouldNotLoadPropertiesForThemeClass(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldNotLoadPropertiesForThemeClass, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t load Properties for ThemeTransformation &lt;{0}&gt;.
        /// </summary>
        public static string CouldNotLoadPropertiesForThemeTransformation {
            get {
                return ResourceManager.GetString("CouldNotLoadPropertiesForThemeTransformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t load Properties for ThemeTransformation &lt;{0}&gt;.
        /// </summary>
        public static string FormatCouldNotLoadPropertiesForThemeTransformation(object arg0) {
            return FormatCouldNotLoadPropertiesForThemeTransformation(Culture, arg0);
        }
        
        public static string FormatCouldNotLoadPropertiesForThemeTransformation(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldNotLoadPropertiesForThemeTransformation, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Responsive Objects and Properties.
        /// </summary>
        public static string ImportResposiveObjects {
            get {
                return ResourceManager.GetString("ImportResposiveObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start KB cross-references to export translations.
        /// </summary>
        public static string ExportTranslationsCrossReferenceStarting {
            get {
                return ResourceManager.GetString("ExportTranslationsCrossReferenceStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defining language or image reference properties for language: &lt;{0}&gt;.
        /// </summary>
        public static string ExportTranslationsDefiningLanguage {
            get {
                return ResourceManager.GetString("ExportTranslationsDefiningLanguage", resourceCulture);
            }
        }
        
        public static string FormatExportTranslationsDefiningLanguage(object arg0) {
            return FormatExportTranslationsDefiningLanguage(Culture, arg0);
        }
        
        public static string FormatExportTranslationsDefiningLanguage(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExportTranslationsDefiningLanguage, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start objects data load. Language: &lt;{0}&gt;.
        /// </summary>
        public static string ExportTranslationsObjectsDataStarting {
            get {
                return ResourceManager.GetString("ExportTranslationsObjectsDataStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start translations exportation for language &lt;{0}&gt;.
        /// </summary>
        public static string ExportTranslationsStarting {
            get {
                return ResourceManager.GetString("ExportTranslationsStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defining language or image reference properties for language: &lt;{0}&gt;.
        /// </summary>
        public static string ImportTranslationsDefiningLanguage {
            get {
                return ResourceManager.GetString("ImportTranslationsDefiningLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defining language or image reference properties for language: &lt;{0}&gt;.
        /// </summary>
        public static string FormatImportTranslationsDefiningLanguage(object arg0) {
            return FormatImportTranslationsDefiningLanguage(Culture, arg0);
        }
        
        public static string FormatImportTranslationsDefiningLanguage(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportTranslationsDefiningLanguage, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The translations file does not contain a valid target language.
        /// </summary>
        public static string ImportTranslationsNoLanguage {
            get {
                return ResourceManager.GetString("ImportTranslationsNoLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The translations file does not contain a valid target language.
        /// </summary>
        public static string FormatImportTranslationsNoLanguage(object arg0) {
            return FormatImportTranslationsNoLanguage(Culture, arg0);
        }
        
        public static string FormatImportTranslationsNoLanguage(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportTranslationsNoLanguage, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start translations import for language &lt;{0}&gt;..
        /// </summary>
        public static string ImportTranslationsStarting {
            get {
                return ResourceManager.GetString("ImportTranslationsStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Succeeded.
        /// </summary>
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated languages referenced in help part &lt;{0}&gt;.
        /// </summary>
        public static string HelpPartLanguageDuplicated {
            get {
                return ResourceManager.GetString("HelpPartLanguageDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated languages referenced in help part &lt;{0}&gt;.
        /// </summary>
        public static string FormatHelpPartLanguageDuplicated(object arg0) {
            return FormatHelpPartLanguageDuplicated(Culture, arg0);
        }
        
        public static string FormatHelpPartLanguageDuplicated(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, HelpPartLanguageDuplicated, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Unicode character &lt;{0}&gt; in tag &lt;{1}&gt; on help serialization.
        /// </summary>
        public static string InvalidCharacterDeserializingXML {
            get {
                return ResourceManager.GetString("InvalidCharacterDeserializingXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Unicode character &lt;{0}&gt; in tag &lt;{1}&gt; on help serialization.
        /// </summary>
        public static string FormatInvalidCharacterDeserializingXML(object arg0, object arg1) {
            return FormatInvalidCharacterDeserializingXML(Culture, arg0, arg1);
        }
        
        public static string FormatInvalidCharacterDeserializingXML(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, InvalidCharacterDeserializingXML, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .Net unhandled exception not raised in the KB thread... Look at the event viewer for more info.
        ///&lt;{0}&gt;.
        /// </summary>
        public static string ExceptionInfo_LookAtEventViewer {
            get {
                return ResourceManager.GetString("ExceptionInfo_LookAtEventViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .Net unhandled exception not raised in the KB thread... Look at the event viewer for more info.
        ///&lt;{0}&gt;.
        /// </summary>
        public static string FormatExceptionInfo_LookAtEventViewer(object arg0) {
            return FormatExceptionInfo_LookAtEventViewer(Culture, arg0);
        }
        
        public static string FormatExceptionInfo_LookAtEventViewer(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExceptionInfo_LookAtEventViewer, arg0);
        }
    }
}

#pragma warning restore 1591
