namespace Jalnora.Packages.Specifier.Common.Resources {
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
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.Specifier.Common.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ErrorProcessing {
            get {
                return ResourceManager.GetString("ErrorProcessing", resourceCulture);
            }
        }
        
        public static string FormatErrorProcessing(object arg0, object arg1) {
            return FormatErrorProcessing(Culture, arg0, arg1);
        }
        
        public static string FormatErrorProcessing(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ErrorProcessing, arg0, arg1);
        }
        
        public static string ErrorSaving {
            get {
                return ResourceManager.GetString("ErrorSaving", resourceCulture);
            }
        }
        
        public static string FormatErrorSaving(object arg0, object arg1) {
            return FormatErrorSaving(Culture, arg0, arg1);
        }
        
        public static string FormatErrorSaving(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ErrorSaving, arg0, arg1);
        }
        
        public static string GeneratingPrompt {
            get {
                return ResourceManager.GetString("GeneratingPrompt", resourceCulture);
            }
        }
        
        public static string FormatGeneratingPrompt(object arg0, object arg1) {
            return FormatGeneratingPrompt(Culture, arg0, arg1);
        }
        
        public static string FormatGeneratingPrompt(IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, GeneratingPrompt, arg0, arg1);
        }
    }
}
