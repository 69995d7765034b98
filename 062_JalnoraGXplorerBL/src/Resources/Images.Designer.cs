namespace Jalnora.GXplorer.BL.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up images.
    /// </summary>
    public static class Images {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.GXplorer.BL.Resources.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   The icon of the Reporting category (a blank placeholder).
        /// </summary>
        public static global::System.Drawing.Icon BusinessInteligence {
            get {
                object obj = ResourceManager.GetObject("BusinessInteligence", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
