namespace Jalnora.GXplorer.BL.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.GXplorer.BL.Resources.Messages", typeof(Messages).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Query viewer languages.
        /// </summary>
        public static string ProcessLanguageStart {
            get {
                return ResourceManager.GetString("ProcessLanguageStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The query viewer's {0} translation file was generated: {1}.
        /// </summary>
        public static string TranslationFileGenerated {
            get {
                return ResourceManager.GetString("TranslationFileGenerated", resourceCulture);
            }
        }
    }
}
