namespace Jalnora.Packages.WikiEngine.Resources {
    using System;
    using Jalnora.Common.Localization;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Strings {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.WikiEngine.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Wiki {
            get {
                return ResourceManager.GetString("Wiki", resourceCulture);
            }
        }
        
        public static string ErrorAccessingServer_0 {
            get {
                return ResourceManager.GetString("ErrorAccessingServer_0", resourceCulture);
            }
        }
        
        public static string Page_0_AlreadyExistInServer_1 {
            get {
                return ResourceManager.GetString("Page_0_AlreadyExistInServer_1", resourceCulture);
            }
        }
        
        public static string FormatErrorAccessingServer_0(object arg0) {
            return string.Format(Culture, ErrorAccessingServer_0, new object[] { arg0 });
        }
        
        public static string FormatPage_0_AlreadyExistInServer_1(object arg0, object arg1) {
            return string.Format(Culture, Page_0_AlreadyExistInServer_1, new object[] { arg0, arg1 });
        }
    }
}
