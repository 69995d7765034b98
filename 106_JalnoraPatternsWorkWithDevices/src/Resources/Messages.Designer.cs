namespace Jalnora.Patterns.WorkWithDevices.Resources {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Patterns.WorkWithDevices.Resources.Messages", typeof(Messages).Assembly);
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
        
        public static string ActionNeedsObject {
            get {
                return ResourceManager.GetString("ActionNeedsObject", resourceCulture);
            }
        }
        
        public static string FormatActionNeedsObject(object arg0) {
            return string.Format(Culture, ActionNeedsObject, arg0);
        }
        
        public static string FormatActionNeedsObject(IFormatProvider provider, object arg0) {
            return string.Format(provider, ActionNeedsObject, arg0);
        }
        
        public static string ContextVariableInvalidType {
            get {
                return ResourceManager.GetString("ContextVariableInvalidType", resourceCulture);
            }
        }
        
        public static string FormatContextVariableInvalidType(object arg0) {
            return string.Format(Culture, ContextVariableInvalidType, arg0);
        }
        
        public static string FormatContextVariableInvalidType(IFormatProvider provider, object arg0) {
            return string.Format(provider, ContextVariableInvalidType, arg0);
        }
        
        public static string DetailLayout {
            get {
                return ResourceManager.GetString("DetailLayout", resourceCulture);
            }
        }
        
        public static string ElementWithNoLevel {
            get {
                return ResourceManager.GetString("ElementWithNoLevel", resourceCulture);
            }
        }
        
        public static string FormatElementWithNoLevel(object arg0) {
            return string.Format(Culture, ElementWithNoLevel, arg0);
        }
        
        public static string FormatElementWithNoLevel(IFormatProvider provider, object arg0) {
            return string.Format(provider, ElementWithNoLevel, arg0);
        }
        
        public static string MasterLayout {
            get {
                return ResourceManager.GetString("MasterLayout", resourceCulture);
            }
        }
        
        public static string InvalidVariableType {
            get {
                return ResourceManager.GetString("InvalidVariableType", resourceCulture);
            }
        }
        
        public static string FormatInvalidVariableType(object arg0) {
            return string.Format(Culture, InvalidVariableType, arg0);
        }
        
        public static string FormatInvalidVariableType(IFormatProvider provider, object arg0) {
            return string.Format(provider, InvalidVariableType, arg0);
        }
        
        public static string ParameterConditionNeedsAttribute {
            get {
                return ResourceManager.GetString("ParameterConditionNeedsAttribute", resourceCulture);
            }
        }
        
        public static string FormatParameterConditionNeedsAttribute(object arg0) {
            return string.Format(Culture, ParameterConditionNeedsAttribute, arg0);
        }
        
        public static string FormatParameterConditionNeedsAttribute(IFormatProvider provider, object arg0) {
            return string.Format(provider, ParameterConditionNeedsAttribute, arg0);
        }
        
        public static string ParentMustBeTransaction {
            get {
                return ResourceManager.GetString("ParentMustBeTransaction", resourceCulture);
            }
        }
        
        public static string UnknownCustomType {
            get {
                return ResourceManager.GetString("UnknownCustomType", resourceCulture);
            }
        }
        
        public static string FormatUnknownCustomType(object arg0) {
            return string.Format(Culture, UnknownCustomType, arg0);
        }
        
        public static string FormatUnknownCustomType(IFormatProvider provider, object arg0) {
            return string.Format(provider, UnknownCustomType, arg0);
        }
        
        public static string ValidateDetailLayoutWithNoContent {
            get {
                return ResourceManager.GetString("ValidateDetailLayoutWithNoContent", resourceCulture);
            }
        }
        
        public static string FormatValidateDetailLayoutWithNoContent(object arg0) {
            return string.Format(Culture, ValidateDetailLayoutWithNoContent, arg0);
        }
        
        public static string FormatValidateDetailLayoutWithNoContent(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateDetailLayoutWithNoContent, arg0);
        }
        
        public static string ValidateLevelNameDuplicate {
            get {
                return ResourceManager.GetString("ValidateLevelNameDuplicate", resourceCulture);
            }
        }
        
        public static string FormatValidateLevelNameDuplicate(object arg0) {
            return string.Format(Culture, ValidateLevelNameDuplicate, arg0);
        }
        
        public static string FormatValidateLevelNameDuplicate(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateLevelNameDuplicate, arg0);
        }
        
        public static string ValidateLevelNameInvalidCharacters {
            get {
                return ResourceManager.GetString("ValidateLevelNameInvalidCharacters", resourceCulture);
            }
        }
        
        public static string FormatValidateLevelNameInvalidCharacters(object arg0) {
            return string.Format(Culture, ValidateLevelNameInvalidCharacters, arg0);
        }
        
        public static string FormatValidateLevelNameInvalidCharacters(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateLevelNameInvalidCharacters, arg0);
        }
        
        public static string ValidateSectionCodeInvalidCharacters {
            get {
                return ResourceManager.GetString("ValidateSectionCodeInvalidCharacters", resourceCulture);
            }
        }
        
        public static string FormatValidateSectionCodeInvalidCharacters(object arg0, object arg1) {
            return string.Format(Culture, ValidateSectionCodeInvalidCharacters, arg0, arg1);
        }
        
        public static string FormatValidateSectionCodeInvalidCharacters(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ValidateSectionCodeInvalidCharacters, arg0, arg1);
        }
        
        public static string ValidateUsedVariableName {
            get {
                return ResourceManager.GetString("ValidateUsedVariableName", resourceCulture);
            }
        }
        
        public static string FormatValidateUsedVariableName(object arg0, object arg1) {
            return string.Format(Culture, ValidateUsedVariableName, arg0, arg1);
        }
        
        public static string FormatValidateUsedVariableName(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ValidateUsedVariableName, arg0, arg1);
        }
        
        public static string MultiSelectionActionNoCall {
            get {
                return ResourceManager.GetString("MultiSelectionActionNoCall", resourceCulture);
            }
        }
        
        public static string FormatMultiSelectionActionNoCall(object arg0) {
            return string.Format(Culture, MultiSelectionActionNoCall, arg0);
        }
        
        public static string FormatMultiSelectionActionNoCall(IFormatProvider provider, object arg0) {
            return string.Format(provider, MultiSelectionActionNoCall, arg0);
        }
        
        public static string MultiSelectionActionNoProcedure {
            get {
                return ResourceManager.GetString("MultiSelectionActionNoProcedure", resourceCulture);
            }
        }
        
        public static string FormatMultiSelectionActionNoProcedure(object arg0, object arg1, object arg2) {
            return string.Format(Culture, MultiSelectionActionNoProcedure, arg0, arg1, arg2);
        }
        
        public static string FormatMultiSelectionActionNoProcedure(IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, MultiSelectionActionNoProcedure, arg0, arg1, arg2);
        }
        
        public static string MultiSelectionActionWrongParm {
            get {
                return ResourceManager.GetString("MultiSelectionActionWrongParm", resourceCulture);
            }
        }
        
        public static string FormatMultiSelectionActionWrongParm(object arg0, object arg1) {
            return string.Format(Culture, MultiSelectionActionWrongParm, arg0, arg1);
        }
        
        public static string FormatMultiSelectionActionWrongParm(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MultiSelectionActionWrongParm, arg0, arg1);
        }
        
        public static string ValidateLayoutMoreThanOneGrid {
            get {
                return ResourceManager.GetString("ValidateLayoutMoreThanOneGrid", resourceCulture);
            }
        }
        
        public static string ValidateListLayoutOneGrid {
            get {
                return ResourceManager.GetString("ValidateListLayoutOneGrid", resourceCulture);
            }
        }
        
        public static string ValidatePlatformRequired {
            get {
                return ResourceManager.GetString("ValidatePlatformRequired", resourceCulture);
            }
        }
        
        public static string FormatValidatePlatformRequired(object arg0) {
            return string.Format(Culture, ValidatePlatformRequired, arg0);
        }
        
        public static string FormatValidatePlatformRequired(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidatePlatformRequired, arg0);
        }
        
        public static string PlatformWithoutLayoutList {
            get {
                return ResourceManager.GetString("PlatformWithoutLayoutList", resourceCulture);
            }
        }
        
        public static string PlatformWithoutLayoutSection {
            get {
                return ResourceManager.GetString("PlatformWithoutLayoutSection", resourceCulture);
            }
        }
        
        public static string ValidatePlatformInvalidProperties {
            get {
                return ResourceManager.GetString("ValidatePlatformInvalidProperties", resourceCulture);
            }
        }
        
        public static string FormatValidatePlatformInvalidProperties(object arg0) {
            return string.Format(Culture, ValidatePlatformInvalidProperties, arg0);
        }
        
        public static string FormatValidatePlatformInvalidProperties(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidatePlatformInvalidProperties, arg0);
        }
        
        public static string DPSpecCouldNotParseKey {
            get {
                return ResourceManager.GetString("DPSpecCouldNotParseKey", resourceCulture);
            }
        }
        
        public static string FormatDPSpecCouldNotParseKey(object arg0, object arg1) {
            return string.Format(Culture, DPSpecCouldNotParseKey, arg0, arg1);
        }
        
        public static string FormatDPSpecCouldNotParseKey(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DPSpecCouldNotParseKey, arg0, arg1);
        }
        
        public static string DPSpecCouldNotParseType {
            get {
                return ResourceManager.GetString("DPSpecCouldNotParseType", resourceCulture);
            }
        }
        
        public static string FormatDPSpecCouldNotParseType(object arg0) {
            return string.Format(Culture, DPSpecCouldNotParseType, arg0);
        }
        
        public static string FormatDPSpecCouldNotParseType(IFormatProvider provider, object arg0) {
            return string.Format(provider, DPSpecCouldNotParseType, arg0);
        }
        
        public static string DPSpecFileNotFound {
            get {
                return ResourceManager.GetString("DPSpecFileNotFound", resourceCulture);
            }
        }
        
        public static string FormatDPSpecFileNotFound(object arg0) {
            return string.Format(Culture, DPSpecFileNotFound, arg0);
        }
        
        public static string FormatDPSpecFileNotFound(IFormatProvider provider, object arg0) {
            return string.Format(provider, DPSpecFileNotFound, arg0);
        }
        
        public static string DPSpecMemberNotFound {
            get {
                return ResourceManager.GetString("DPSpecMemberNotFound", resourceCulture);
            }
        }
        
        public static string FormatDPSpecMemberNotFound(object arg0, object arg1) {
            return string.Format(Culture, DPSpecMemberNotFound, arg0, arg1);
        }
        
        public static string FormatDPSpecMemberNotFound(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DPSpecMemberNotFound, arg0, arg1);
        }
        
        public static string DPSpecUnknownDatatype {
            get {
                return ResourceManager.GetString("DPSpecUnknownDatatype", resourceCulture);
            }
        }
        
        public static string FormatDPSpecUnknownDatatype(object arg0, object arg1) {
            return string.Format(Culture, DPSpecUnknownDatatype, arg0, arg1);
        }
        
        public static string FormatDPSpecUnknownDatatype(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DPSpecUnknownDatatype, arg0, arg1);
        }

        public static string DefaultLayoutTemplate {
            get {
                return ResourceManager.GetString("DefaultLayoutTemplate", resourceCulture);
            }
        }
        
        public static string PlatformClickHere {
            get {
                return ResourceManager.GetString("PlatformClickHere", resourceCulture);
            }
        }
        
        public static string PlatformCreateLayout {
            get {
                return ResourceManager.GetString("PlatformCreateLayout", resourceCulture);
            }
        }
        
        public static string PlatformWithoutLayoutInherited {
            get {
                return ResourceManager.GetString("PlatformWithoutLayoutInherited", resourceCulture);
            }
        }
        
        public static string FormatPlatformWithoutLayoutInherited(object arg0) {
            return string.Format(Culture, PlatformWithoutLayoutInherited, arg0);
        }
        
        public static string FormatPlatformWithoutLayoutInherited(IFormatProvider provider, object arg0) {
            return string.Format(provider, PlatformWithoutLayoutInherited, arg0);
        }

        public static string SelectTemplateLayout {
            get {
                return ResourceManager.GetString("SelectTemplateLayout", resourceCulture);
            }
        }

        public static string FilterVariableAlreadyDefined {
            get {
                return ResourceManager.GetString("FilterVariableAlreadyDefined", resourceCulture);
            }
        }
        
        public static string FormatFilterVariableAlreadyDefined(object arg0, object arg1) {
            return string.Format(Culture, FilterVariableAlreadyDefined, arg0, arg1);
        }
        
        public static string FormatFilterVariableAlreadyDefined(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, FilterVariableAlreadyDefined, arg0, arg1);
        }

        public static string ValidateControlNameDuplicate {
            get {
                return ResourceManager.GetString("ValidateControlNameDuplicate", resourceCulture);
            }
        }
        
        public static string FormatValidateControlNameDuplicate(object arg0) {
            return string.Format(Culture, ValidateControlNameDuplicate, arg0);
        }
        
        public static string FormatValidateControlNameDuplicate(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateControlNameDuplicate, arg0);
        }

        public static string PlatformAllLayoutsAreCreated {
            get {
                return ResourceManager.GetString("PlatformAllLayoutsAreCreated", resourceCulture);
            }
        }
        
        public static string PlatformLayout {
            get {
                return ResourceManager.GetString("PlatformLayout", resourceCulture);
            }
        }
        
        public static string FormatPlatformLayout(object arg0, object arg1) {
            return string.Format(Culture, PlatformLayout, arg0, arg1);
        }
        
        public static string FormatPlatformLayout(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, PlatformLayout, arg0, arg1);
        }
        
        public static string SelectNewLayoutType {
            get {
                return ResourceManager.GetString("SelectNewLayoutType", resourceCulture);
            }
        }

        public static string ValidateEventNotFound {
            get {
                return ResourceManager.GetString("ValidateEventNotFound", resourceCulture);
            }
        }
        
        public static string FormatValidateEventNotFound(object arg0, object arg1) {
            return string.Format(Culture, ValidateEventNotFound, arg0, arg1);
        }
        
        public static string FormatValidateEventNotFound(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ValidateEventNotFound, arg0, arg1);
        }
        
        public static string WorkWithDevicesHelp {
            get {
                return ResourceManager.GetString("WorkWithDevicesHelp", resourceCulture);
            }
        }

        public static string AllSectionsContent {
            get {
                return ResourceManager.GetString("AllSectionsContent", resourceCulture);
            }
        }
        
        public static string UserControlNotFound {
            get {
                return ResourceManager.GetString("UserControlNotFound", resourceCulture);
            }
        }
        
        public static string FormatUserControlNotFound(object arg0) {
            return string.Format(Culture, UserControlNotFound, arg0);
        }
        
        public static string FormatUserControlNotFound(IFormatProvider provider, object arg0) {
            return string.Format(provider, UserControlNotFound, arg0);
        }
        
        public static string ValidateNestedActionGroups {
            get {
                return ResourceManager.GetString("ValidateNestedActionGroups", resourceCulture);
            }
        }
        
        public static string FormatValidateNestedActionGroups(object arg0) {
            return string.Format(Culture, ValidateNestedActionGroups, arg0);
        }
        
        public static string FormatValidateNestedActionGroups(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateNestedActionGroups, arg0);
        }
        
        public static string NotSupportPercentageInTableGrid {
            get {
                return ResourceManager.GetString("NotSupportPercentageInTableGrid", resourceCulture);
            }
        }
        
        public static string FormatNotSupportPercentageInTableGrid(object arg0) {
            return string.Format(Culture, NotSupportPercentageInTableGrid, arg0);
        }
        
        public static string FormatNotSupportPercentageInTableGrid(IFormatProvider provider, object arg0) {
            return string.Format(provider, NotSupportPercentageInTableGrid, arg0);
        }
        
        public static string ValidateInvalidBoundsIntersection {
            get {
                return ResourceManager.GetString("ValidateInvalidBoundsIntersection", resourceCulture);
            }
        }
        
        public static string FormatValidateInvalidBoundsIntersection(object arg0) {
            return string.Format(Culture, ValidateInvalidBoundsIntersection, arg0);
        }
        
        public static string FormatValidateInvalidBoundsIntersection(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateInvalidBoundsIntersection, arg0);
        }
        
        public static string ValidateSameBoundsNameDifferentValues {
            get {
                return ResourceManager.GetString("ValidateSameBoundsNameDifferentValues", resourceCulture);
            }
        }
        
        public static string FormatValidateSameBoundsNameDifferentValues(object arg0) {
            return string.Format(Culture, ValidateSameBoundsNameDifferentValues, arg0);
        }
        
        public static string FormatValidateSameBoundsNameDifferentValues(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateSameBoundsNameDifferentValues, arg0);
        }
        
        public static string ValidateLayoutWithInvalidId {
            get {
                return ResourceManager.GetString("ValidateLayoutWithInvalidId", resourceCulture);
            }
        }
        
        public static string FormatValidateLayoutWithInvalidId(object arg0) {
            return string.Format(Culture, ValidateLayoutWithInvalidId, arg0);
        }
        
        public static string FormatValidateLayoutWithInvalidId(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateLayoutWithInvalidId, arg0);
        }
        
        public static string ValidateControlNameReserved {
            get {
                return ResourceManager.GetString("ValidateControlNameReserved", resourceCulture);
            }
        }
        
        public static string FormatValidateControlNameReserved(object arg0) {
            return string.Format(Culture, ValidateControlNameReserved, arg0);
        }
        
        public static string FormatValidateControlNameReserved(IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateControlNameReserved, arg0);
        }
        
        public static string ValidateNavigationMustBeEqual {
            get {
                return ResourceManager.GetString("ValidateNavigationMustBeEqual", resourceCulture);
            }
        }
        
        public static string FormatValidateNavigationMustBeEqual(object arg0, object arg1) {
            return string.Format(Culture, ValidateNavigationMustBeEqual, arg0, arg1);
        }
        
        public static string FormatValidateNavigationMustBeEqual(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ValidateNavigationMustBeEqual, arg0, arg1);
        }
        
        public static string DefaultItem {
            get {
                return ResourceManager.GetString("DefaultItem", resourceCulture);
            }
        }
        
        public static string FormatDefaultItem(object arg0) {
            return string.Format(Culture, DefaultItem, arg0);
        }
        
        public static string FormatDefaultItem(IFormatProvider provider, object arg0) {
            return string.Format(provider, DefaultItem, arg0);
        }
    }
}
