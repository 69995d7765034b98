namespace Jalnora.Patterns.WorkWithDevices.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Icons {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Patterns.WorkWithDevices.Resources.Icons", typeof(Icons).Assembly);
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
        
        public static System.Drawing.Icon Platforms {
            get {
                object obj = ResourceManager.GetObject("Platforms", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ToggleIn {
            get {
                object obj = ResourceManager.GetObject("ToggleIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ToggleOut {
            get {
                object obj = ResourceManager.GetObject("ToggleOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LeftSearch {
            get {
                object obj = ResourceManager.GetObject("LeftSearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RightSearch {
            get {
                object obj = ResourceManager.GetObject("RightSearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tshadowdown {
            get {
                object obj = ResourceManager.GetObject("tshadowdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tshadowdownleft {
            get {
                object obj = ResourceManager.GetObject("tshadowdownleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tshadowdownright {
            get {
                object obj = ResourceManager.GetObject("tshadowdownright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tshadowright {
            get {
                object obj = ResourceManager.GetObject("tshadowright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tshadowtopright {
            get {
                object obj = ResourceManager.GetObject("tshadowtopright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SelectParent {
            get {
                object obj = ResourceManager.GetObject("SelectParent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}


namespace Jalnora.Patterns.WorkWithDevices.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Strings {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Patterns.WorkWithDevices.Resources.Strings", typeof(Strings).Assembly);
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
        
        public static string AddActions {
            get {
                return ResourceManager.GetString("AddActions", resourceCulture);
            }
        }
        
        public static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        public static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        public static string Basic {
            get {
                return ResourceManager.GetString("Basic", resourceCulture);
            }
        }
        
        public static string Devices {
            get {
                return ResourceManager.GetString("Devices", resourceCulture);
            }
        }
        
        public static string EditActions {
            get {
                return ResourceManager.GetString("EditActions", resourceCulture);
            }
        }
        
        public static string EditListData {
            get {
                return ResourceManager.GetString("EditListData", resourceCulture);
            }
        }
        
        public static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        public static string InsertAttributeTitle {
            get {
                return ResourceManager.GetString("InsertAttributeTitle", resourceCulture);
            }
        }
        
        public static string InsertAttVarAction {
            get {
                return ResourceManager.GetString("InsertAttVarAction", resourceCulture);
            }
        }
        
        public static string FormatInsertAttVarAction(object arg0) {
            return FormatInsertAttVarAction(Culture, arg0);
        }
        
        public static string FormatInsertAttVarAction(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, InsertAttVarAction, new object[] {
                        arg0});
        }
        
        public static string InsertAttVarTitle {
            get {
                return ResourceManager.GetString("InsertAttVarTitle", resourceCulture);
            }
        }
        
        public static string InsertVariableTitle {
            get {
                return ResourceManager.GetString("InsertVariableTitle", resourceCulture);
            }
        }
        
        public static string Orders {
            get {
                return ResourceManager.GetString("Orders", resourceCulture);
            }
        }
        
        public static string SelectDetailActions {
            get {
                return ResourceManager.GetString("SelectDetailActions", resourceCulture);
            }
        }
        
        public static string SelectDetailAttributes {
            get {
                return ResourceManager.GetString("SelectDetailAttributes", resourceCulture);
            }
        }
        
        public static string SelectFilters {
            get {
                return ResourceManager.GetString("SelectFilters", resourceCulture);
            }
        }
        
        public static string SelectListActions {
            get {
                return ResourceManager.GetString("SelectListActions", resourceCulture);
            }
        }
        
        public static string SelectListAttributes {
            get {
                return ResourceManager.GetString("SelectListAttributes", resourceCulture);
            }
        }
        
        public static string SelectOrders {
            get {
                return ResourceManager.GetString("SelectOrders", resourceCulture);
            }
        }
        
        public static string Variable {
            get {
                return ResourceManager.GetString("Variable", resourceCulture);
            }
        }
        
        public static string WriteActionName {
            get {
                return ResourceManager.GetString("WriteActionName", resourceCulture);
            }
        }
        
        public static string WriteParameterName {
            get {
                return ResourceManager.GetString("WriteParameterName", resourceCulture);
            }
        }
        
        public static string AttributeVariable {
            get {
                return ResourceManager.GetString("AttributeVariable", resourceCulture);
            }
        }
        
        public static string InsertFilterAttribute {
            get {
                return ResourceManager.GetString("InsertFilterAttribute", resourceCulture);
            }
        }
        
        public static string InsertOrderAttribute {
            get {
                return ResourceManager.GetString("InsertOrderAttribute", resourceCulture);
            }
        }
        
        public static string InsertSearchAttribute {
            get {
                return ResourceManager.GetString("InsertSearchAttribute", resourceCulture);
            }
        }
        
        public static string WriteOrderName {
            get {
                return ResourceManager.GetString("WriteOrderName", resourceCulture);
            }
        }
        
        public static string WriteSectionCode {
            get {
                return ResourceManager.GetString("WriteSectionCode", resourceCulture);
            }
        }
        
        public static string BaseEditorCaption {
            get {
                return ResourceManager.GetString("BaseEditorCaption", resourceCulture);
            }
        }
        
        public static string TabPartDescription {
            get {
                return ResourceManager.GetString("TabPartDescription", resourceCulture);
            }
        }
        
        public static string InsertBreakByAttribute {
            get {
                return ResourceManager.GetString("InsertBreakByAttribute", resourceCulture);
            }
        }
        
        public static string AttributeVariableType {
            get {
                return ResourceManager.GetString("AttributeVariableType", resourceCulture);
            }
        }
        
        public static string TableType {
            get {
                return ResourceManager.GetString("TableType", resourceCulture);
            }
        }
        
        public static string ButtonType {
            get {
                return ResourceManager.GetString("ButtonType", resourceCulture);
            }
        }
        
        public static string TabType {
            get {
                return ResourceManager.GetString("TabType", resourceCulture);
            }
        }
        
        public static string GroupType {
            get {
                return ResourceManager.GetString("GroupType", resourceCulture);
            }
        }
        
        public static string GridType {
            get {
                return ResourceManager.GetString("GridType", resourceCulture);
            }
        }
        
        public static string ActionBarType {
            get {
                return ResourceManager.GetString("ActionBarType", resourceCulture);
            }
        }
        
        public static string AddLayout {
            get {
                return ResourceManager.GetString("AddLayout", resourceCulture);
            }
        }
        
        public static string DeleteLayout {
            get {
                return ResourceManager.GetString("DeleteLayout", resourceCulture);
            }
        }
        
        public static string CreatingLayout {
            get {
                return ResourceManager.GetString("CreatingLayout", resourceCulture);
            }
        }
        
        public static string DefinedLayoutCount {
            get {
                return ResourceManager.GetString("DefinedLayoutCount", resourceCulture);
            }
        }
        
        public static string FormatDefinedLayoutCount(object arg0) {
            return FormatDefinedLayoutCount(Culture, arg0);
        }
        
        public static string FormatDefinedLayoutCount(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DefinedLayoutCount, new object[] {
                        arg0});
        }
        
        public static string WriteGridLayoutName {
            get {
                return ResourceManager.GetString("WriteGridLayoutName", resourceCulture);
            }
        }
        
        public static string MTLayout {
            get {
                return ResourceManager.GetString("MTLayout", resourceCulture);
            }
        }
        
        public static string MTStyle {
            get {
                return ResourceManager.GetString("MTStyle", resourceCulture);
            }
        }
        
        public static string MMSelectListDetailOrSectionOnTheTreeToEditIt {
            get {
                return ResourceManager.GetString("MMSelectListDetailOrSectionOnTheTreeToEditIt", resourceCulture);
            }
        }
        
        public static string MTApplicationBar {
            get {
                return ResourceManager.GetString("MTApplicationBar", resourceCulture);
            }
        }
        
        public static string CanvasType {
            get {
                return ResourceManager.GetString("CanvasType", resourceCulture);
            }
        }
        
        public static string ConvertToCanvas {
            get {
                return ResourceManager.GetString("ConvertToCanvas", resourceCulture);
            }
        }
        
        public static string ConvertToTable {
            get {
                return ResourceManager.GetString("ConvertToTable", resourceCulture);
            }
        }
        
        public static string SearchType {
            get {
                return ResourceManager.GetString("SearchType", resourceCulture);
            }
        }
        
        public static string EnumType {
            get {
                return ResourceManager.GetString("EnumType", resourceCulture);
            }
        }
        
        public static string MTConditions {
            get {
                return ResourceManager.GetString("MTConditions", resourceCulture);
            }
        }
        
        public static string MTEvents {
            get {
                return ResourceManager.GetString("MTEvents", resourceCulture);
            }
        }
        
        public static string MTRules {
            get {
                return ResourceManager.GetString("MTRules", resourceCulture);
            }
        }
        
        public static string MTVariables {
            get {
                return ResourceManager.GetString("MTVariables", resourceCulture);
            }
        }
        
        public static string DefaultOrientations {
            get {
                return ResourceManager.GetString("DefaultOrientations", resourceCulture);
            }
        }
        
        public static string ConvertToResponsiveTable {
            get {
                return ResourceManager.GetString("ConvertToResponsiveTable", resourceCulture);
            }
        }
        
        public static string ConvertToTabularTable {
            get {
                return ResourceManager.GetString("ConvertToTabularTable", resourceCulture);
            }
        }
        
        public static string NoActionGroupSelected {
            get {
                return ResourceManager.GetString("NoActionGroupSelected", resourceCulture);
            }
        }
        
        public static string AddRootForm {
            get {
                return ResourceManager.GetString("AddRootForm", resourceCulture);
            }
        }
        
        public static string UserRootForm {
            get {
                return ResourceManager.GetString("UserRootForm", resourceCulture);
            }
        }
        
        public static string FreeStyleGridType {
            get {
                return ResourceManager.GetString("FreeStyleGridType", resourceCulture);
            }
        }
        
        public static string ResponsiveTableType {
            get {
                return ResourceManager.GetString("ResponsiveTableType", resourceCulture);
            }
        }
        
        public static string UseDefault {
            get {
                return ResourceManager.GetString("UseDefault", resourceCulture);
            }
        }
        
        public static string SelectParentTooltip {
            get {
                return ResourceManager.GetString("SelectParentTooltip", resourceCulture);
            }
        }
        
        public static string SelectParentClickTooltip {
            get {
                return ResourceManager.GetString("SelectParentClickTooltip", resourceCulture);
            }
        }
        
        public static string DropInsertInto {
            get {
                return ResourceManager.GetString("DropInsertInto", resourceCulture);
            }
        }
        
        public static string FormatDropInsertInto(object arg0) {
            return FormatDropInsertInto(Culture, arg0);
        }
        
        public static string FormatDropInsertInto(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DropInsertInto, new object[] {
                        arg0});
        }
        
        public static string DropMoveTo {
            get {
                return ResourceManager.GetString("DropMoveTo", resourceCulture);
            }
        }
        
        public static string FormatDropMoveTo(object arg0) {
            return FormatDropMoveTo(Culture, arg0);
        }
        
        public static string FormatDropMoveTo(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DropMoveTo, new object[] {
                        arg0});
        }
        
        public static string SectionType {
            get {
                return ResourceManager.GetString("SectionType", resourceCulture);
            }
        }
    }
}
