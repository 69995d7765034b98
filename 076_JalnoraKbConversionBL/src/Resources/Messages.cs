namespace Jalnora.KbConversion.BL {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the texts the conversion writes to
    ///   its output (Messages.resx beside this file).
    /// </summary>
    internal static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.KbConversion.BL.Messages", typeof(Messages).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to normalization c-tree tables....
        /// </summary>
        internal static string ConnectingtoNormalizationCTreeTables {
            get { return ResourceManager.GetString("ConnectingtoNormalizationCTreeTables", resourceCulture); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to SQL Server database....
        /// </summary>
        internal static string ConnectingtoSQLServerDataBase {
            get { return ResourceManager.GetString("ConnectingtoSQLServerDataBase", resourceCulture); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to UDM c-tree tables....
        /// </summary>
        internal static string ConnectingtoUDMCTreeTables {
            get { return ResourceManager.GetString("ConnectingtoUDMCTreeTables", resourceCulture); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying table {0}....
        /// </summary>
        internal static string CopyingtableFormat {
            get { return ResourceManager.GetString("CopyingtableFormat", resourceCulture); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successful.
        /// </summary>
        internal static string Successful {
            get { return ResourceManager.GetString("Successful", resourceCulture); }
        }
    }
}
