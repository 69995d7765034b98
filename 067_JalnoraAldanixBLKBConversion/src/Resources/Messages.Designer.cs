namespace Jalnora.Aldanix.BL.KBConversion.Resources {
    
    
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
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Aldanix.BL.KBConversion.Resources.Messages", typeof(Messages).Assembly);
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
        
        public static string CommentingUnsupportedMethod {
            get {
                return ResourceManager.GetString("CommentingUnsupportedMethod", resourceCulture);
            }
        }
        
        public static string FormatCommentingUnsupportedMethod(object arg0, object arg1, object arg2) {
            return FormatCommentingUnsupportedMethod(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatCommentingUnsupportedMethod(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = CommentingUnsupportedMethod;
            object[] objArray1 = new object[3];
            objArray1[0] = arg0;
            objArray1[1] = arg1;
            objArray1[2] = arg2;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string CommentingUnsupportedProperty {
            get {
                return ResourceManager.GetString("CommentingUnsupportedProperty", resourceCulture);
            }
        }
        
        public static string FormatCommentingUnsupportedProperty(object arg0, object arg1, object arg2) {
            return FormatCommentingUnsupportedProperty(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatCommentingUnsupportedProperty(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = CommentingUnsupportedProperty;
            object[] objArray1 = new object[3];
            objArray1[0] = arg0;
            objArray1[1] = arg1;
            objArray1[2] = arg2;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string CommentingWorkflowParmRule {
            get {
                return ResourceManager.GetString("CommentingWorkflowParmRule", resourceCulture);
            }
        }
        
        public static string FormatCommentingWorkflowParmRule(object arg0) {
            return FormatCommentingWorkflowParmRule(Culture, arg0);
        }
        
        public static string FormatCommentingWorkflowParmRule(global::System.IFormatProvider provider, object arg0) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = CommentingWorkflowParmRule;
            object[] objArray1 = new object[1];
            objArray1[0] = arg0;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string ConvertingWorkflowObject {
            get {
                return ResourceManager.GetString("ConvertingWorkflowObject", resourceCulture);
            }
        }
        
        public static string FormatConvertingWorkflowObject(object arg0, object arg1) {
            return FormatConvertingWorkflowObject(Culture, arg0, arg1);
        }
        
        public static string FormatConvertingWorkflowObject(global::System.IFormatProvider provider, object arg0, object arg1) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = ConvertingWorkflowObject;
            object[] objArray1 = new object[2];
            objArray1[0] = arg0;
            objArray1[1] = arg1;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string ConvertWorkflowObjects {
            get {
                return ResourceManager.GetString("ConvertWorkflowObjects", resourceCulture);
            }
        }
        
        public static string DeleteWorkflowRuntimeObjects {
            get {
                return ResourceManager.GetString("DeleteWorkflowRuntimeObjects", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeAttributes {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeAttributes", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeDomains {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeDomains", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeFolders {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeFolders", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeGroups {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeGroups", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeObjects {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeObjects", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeProcedures {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeProcedures", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeSdts {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeSdts", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeThemes {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeThemes", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeTransactions {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeTransactions", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeWebPanels {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeWebPanels", resourceCulture);
            }
        }
        
        public static string DeletingWorkflowRuntimeWorkPanels {
            get {
                return ResourceManager.GetString("DeletingWorkflowRuntimeWorkPanels", resourceCulture);
            }
        }
        
        public static string ErrorConvertingWorkflowObject {
            get {
                return ResourceManager.GetString("ErrorConvertingWorkflowObject", resourceCulture);
            }
        }
        
        public static string FormatErrorConvertingWorkflowObject(object arg0) {
            return FormatErrorConvertingWorkflowObject(Culture, arg0);
        }
        
        public static string FormatErrorConvertingWorkflowObject(global::System.IFormatProvider provider, object arg0) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = ErrorConvertingWorkflowObject;
            object[] objArray1 = new object[1];
            objArray1[0] = arg0;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string ErrorDeletingWorkflowRuntimeObjects {
            get {
                return ResourceManager.GetString("ErrorDeletingWorkflowRuntimeObjects", resourceCulture);
            }
        }
        
        public static string ErrorDeletingWorkflowRuntimeObjRef {
            get {
                return ResourceManager.GetString("ErrorDeletingWorkflowRuntimeObjRef", resourceCulture);
            }
        }
        
        public static string FormatErrorDeletingWorkflowRuntimeObjRef(object arg0) {
            return FormatErrorDeletingWorkflowRuntimeObjRef(Culture, arg0);
        }
        
        public static string FormatErrorDeletingWorkflowRuntimeObjRef(global::System.IFormatProvider provider, object arg0) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = ErrorDeletingWorkflowRuntimeObjRef;
            object[] objArray1 = new object[1];
            objArray1[0] = arg0;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string ErrorDeletingWorkflowRuntimeObjUnexpected {
            get {
                return ResourceManager.GetString("ErrorDeletingWorkflowRuntimeObjUnexpected", resourceCulture);
            }
        }
        
        public static string FormatErrorDeletingWorkflowRuntimeObjUnexpected(object arg0) {
            return FormatErrorDeletingWorkflowRuntimeObjUnexpected(Culture, arg0);
        }
        
        public static string FormatErrorDeletingWorkflowRuntimeObjUnexpected(global::System.IFormatProvider provider, object arg0) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = ErrorDeletingWorkflowRuntimeObjUnexpected;
            object[] objArray1 = new object[1];
            objArray1[0] = arg0;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        public static string ImportWorkflowObjects {
            get {
                return ResourceManager.GetString("ImportWorkflowObjects", resourceCulture);
            }
        }
        
        public static string LoadingWorkflowRuntimeObjects {
            get {
                return ResourceManager.GetString("LoadingWorkflowRuntimeObjects", resourceCulture);
            }
        }
        
        public static string ObjectCouldNotBeDeleted {
            get {
                return ResourceManager.GetString("ObjectCouldNotBeDeleted", resourceCulture);
            }
        }
        
        public static string FormatObjectCouldNotBeDeleted(object arg0, object arg1, object arg2, object arg3) {
            return FormatObjectCouldNotBeDeleted(Culture, arg0, arg1, arg2, arg3);
        }
        
        public static string FormatObjectCouldNotBeDeleted(global::System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = ObjectCouldNotBeDeleted;
            object[] objArray1 = new object[4];
            objArray1[0] = arg0;
            objArray1[1] = arg1;
            objArray1[2] = arg2;
            objArray1[3] = arg3;
            return string.Format(provider1, str1, objArray1);
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string RenamingWorkflowDomains {
            get {
                return ResourceManager.GetString("RenamingWorkflowDomains", resourceCulture);
            }
        }
        
        public static string RenamingWorkflowDomainTo {
            get {
                return ResourceManager.GetString("RenamingWorkflowDomainTo", resourceCulture);
            }
        }
        
        public static string FormatRenamingWorkflowDomainTo(object arg0, object arg1) {
            return FormatRenamingWorkflowDomainTo(Culture, arg0, arg1);
        }
        
        public static string FormatRenamingWorkflowDomainTo(global::System.IFormatProvider provider, object arg0, object arg1) {
            global::System.IFormatProvider provider1 = provider;
            string str1 = RenamingWorkflowDomainTo;
            object[] objArray1 = new object[2];
            objArray1[0] = arg0;
            objArray1[1] = arg1;
            return string.Format(provider1, str1, objArray1);
        }
    }
}
