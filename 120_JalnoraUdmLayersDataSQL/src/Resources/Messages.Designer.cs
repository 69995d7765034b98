namespace Jalnora.Udm.Layers.Data.SQL.Resources {
    using System;
    
    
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
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Udm.Layers.Data.SQL.Resources.Messages", typeof(Messages).Assembly);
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
        
        public static string DonePopulating {
            get {
                return ResourceManager.GetString("DonePopulating", resourceCulture);
            }
        }
        
        public static string DoneProcessing {
            get {
                return ResourceManager.GetString("DoneProcessing", resourceCulture);
            }
        }
        
        public static string ErrorExportingFile {
            get {
                return ResourceManager.GetString("ErrorExportingFile", resourceCulture);
            }
        }
        
        public static string FormatErrorExportingFile(object arg0) {
            return String.Format(Culture, ErrorExportingFile, arg0);
        }
        public static string FormatErrorExportingFile(System.IFormatProvider provider, object arg0) {
            return String.Format(provider, ErrorExportingFile, arg0);
        }

        public static string ErrorFormat {
            get {
                return ResourceManager.GetString("ErrorFormat", resourceCulture);
            }
        }
        
        public static string FormatErrorFormat(object arg0) {
            return String.Format(Culture, ErrorFormat, arg0);
        }
        public static string FormatErrorFormat(System.IFormatProvider provider, object arg0) {
            return String.Format(provider, ErrorFormat, arg0);
        }

        public static string ErrorImportingFile {
            get {
                return ResourceManager.GetString("ErrorImportingFile", resourceCulture);
            }
        }
        
        public static string FormatErrorImportingFile(object arg0) {
            return String.Format(Culture, ErrorImportingFile, arg0);
        }
        public static string FormatErrorImportingFile(System.IFormatProvider provider, object arg0) {
            return String.Format(provider, ErrorImportingFile, arg0);
        }

        public static string Formatting {
            get {
                return ResourceManager.GetString("Formatting", resourceCulture);
            }
        }
        
        public static string ImportError {
            get {
                return ResourceManager.GetString("ImportError", resourceCulture);
            }
        }
        
        public static string IncompatibleKBSchema {
            get {
                return ResourceManager.GetString("IncompatibleKBSchema", resourceCulture);
            }
        }
        
        public static string FormatIncompatibleKBSchema(object arg0, object arg1) {
            return String.Format(Culture, IncompatibleKBSchema, arg0, arg1);
        }
        public static string FormatIncompatibleKBSchema(System.IFormatProvider provider, object arg0, object arg1) {
            return String.Format(provider, IncompatibleKBSchema, arg0, arg1);
        }

        public static string InvalidCommit {
            get {
                return ResourceManager.GetString("InvalidCommit", resourceCulture);
            }
        }
        
        public static string InvalidConnectionForCurrentThread {
            get {
                return ResourceManager.GetString("InvalidConnectionForCurrentThread", resourceCulture);
            }
        }
        
        public static string FormatInvalidConnectionForCurrentThread(object arg0) {
            return String.Format(Culture, InvalidConnectionForCurrentThread, arg0);
        }
        public static string FormatInvalidConnectionForCurrentThread(System.IFormatProvider provider, object arg0) {
            return String.Format(provider, InvalidConnectionForCurrentThread, arg0);
        }

        public static string InvalidConnectionId {
            get {
                return ResourceManager.GetString("InvalidConnectionId", resourceCulture);
            }
        }
        
        public static string FormatInvalidConnectionId(object arg0) {
            return String.Format(Culture, InvalidConnectionId, arg0);
        }
        public static string FormatInvalidConnectionId(System.IFormatProvider provider, object arg0) {
            return String.Format(provider, InvalidConnectionId, arg0);
        }

        public static string InvalidPrepareConnectionNoString {
            get {
                return ResourceManager.GetString("InvalidPrepareConnectionNoString", resourceCulture);
            }
        }
        
        public static string InvalidRollback {
            get {
                return ResourceManager.GetString("InvalidRollback", resourceCulture);
            }
        }
        
        public static string NoConnectionForCurrentThread {
            get {
                return ResourceManager.GetString("NoConnectionForCurrentThread", resourceCulture);
            }
        }
        
        public static string NoSQLFound {
            get {
                return ResourceManager.GetString("NoSQLFound", resourceCulture);
            }
        }
        
        public static string Populating {
            get {
                return ResourceManager.GetString("Populating", resourceCulture);
            }
        }
        
        public static string FormatPopulating(object arg0, object arg1) {
            return String.Format(Culture, Populating, arg0, arg1);
        }
        public static string FormatPopulating(System.IFormatProvider provider, object arg0, object arg1) {
            return String.Format(provider, Populating, arg0, arg1);
        }

        public static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        public static string FormatProcessing(object arg0, object arg1, object arg2) {
            return String.Format(Culture, Processing, arg0, arg1, arg2);
        }
        public static string FormatProcessing(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return String.Format(provider, Processing, arg0, arg1, arg2);
        }

        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
    }
}
