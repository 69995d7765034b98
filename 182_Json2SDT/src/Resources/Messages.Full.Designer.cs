namespace Json2SDT.Resources {
    using System;
    
    
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Json2SDT.Resources.Messages", typeof(Messages).Assembly);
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
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string DuplicatedItem {
            get {
                return ResourceManager.GetString("DuplicatedItem", resourceCulture);
            }
        }
        
        public static string FormatDuplicatedItem(object arg0, object arg1, object arg2) {
            return FormatDuplicatedItem(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatDuplicatedItem(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, DuplicatedItem, arg0, arg1, arg2);
        }
        
        public static string Hello {
            get {
                return ResourceManager.GetString("Hello", resourceCulture);
            }
        }
        
        public static string FormatHello(object arg0) {
            return FormatHello(Culture, arg0);
        }
        
        public static string FormatHello(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, Hello, arg0);
        }

        public static string ItemAsLevel {
            get {
                return ResourceManager.GetString("ItemAsLevel", resourceCulture);
            }
        }
        
        public static string FormatItemAsLevel(object arg0) {
            return FormatItemAsLevel(Culture, arg0);
        }
        
        public static string FormatItemAsLevel(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ItemAsLevel, arg0);
        }
        
        public static string ItemTypeUpdate {
            get {
                return ResourceManager.GetString("ItemTypeUpdate", resourceCulture);
            }
        }
        
        public static string FormatItemTypeUpdate(object arg0, object arg1) {
            return FormatItemTypeUpdate(Culture, arg0, arg1);
        }
        
        public static string FormatItemTypeUpdate(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ItemTypeUpdate, arg0, arg1);
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        public static string ReplaceExistent {
            get {
                return ResourceManager.GetString("ReplaceExistent", resourceCulture);
            }
        }

        public static string SDTSaved {
            get {
                return ResourceManager.GetString("SDTSaved", resourceCulture);
            }
        }
        
        public static string FormatSDTSaved(object arg0, object arg1) {
            return FormatSDTSaved(Culture, arg0, arg1);
        }
        
        public static string FormatSDTSaved(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SDTSaved, arg0, arg1);
        }
        
        public static string Unknowntype {
            get {
                return ResourceManager.GetString("Unknowntype", resourceCulture);
            }
        }
        
        public static string FormatUnknowntype(object arg0, object arg1, object arg2, object arg3) {
            return FormatUnknowntype(Culture, arg0, arg1, arg2, arg3);
        }
        
        public static string FormatUnknowntype(global::System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, Unknowntype, arg0, arg1, arg2, arg3);
        }
        
        public static string UnsupportedType {
            get {
                return ResourceManager.GetString("UnsupportedType", resourceCulture);
            }
        }
        
        public static string FormatUnsupportedType(object arg0, object arg1) {
            return FormatUnsupportedType(Culture, arg0, arg1);
        }
        
        public static string FormatUnsupportedType(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, UnsupportedType, arg0, arg1);
        }
        
        public static string WarningsFound {
            get {
                return ResourceManager.GetString("WarningsFound", resourceCulture);
            }
        }
    }
}
