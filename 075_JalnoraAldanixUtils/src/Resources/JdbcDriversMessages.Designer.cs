namespace Jalnora.Aldanix.Utils.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class JdbcDriversMessages {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Aldanix.Utils.Resources.JdbcDriversMessages", typeof(JdbcDriversMessages).Assembly);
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
        
        public static string Db2Udb_IBM_Type4 {
            get {
                return ResourceManager.GetString("Db2Udb_IBM_Type4", resourceCulture);
            }
        }
        
        public static string Db2Udb_Merant_Type3 {
            get {
                return ResourceManager.GetString("Db2Udb_Merant_Type3", resourceCulture);
            }
        }
        
        public static string Db2Udb_Merant_Type4 {
            get {
                return ResourceManager.GetString("Db2Udb_Merant_Type4", resourceCulture);
            }
        }
        
        public static string Informix_Thin_Type4 {
            get {
                return ResourceManager.GetString("Informix_Thin_Type4", resourceCulture);
            }
        }
        
        public static string Informix_Weblogic_Type4 {
            get {
                return ResourceManager.GetString("Informix_Weblogic_Type4", resourceCulture);
            }
        }
        
        public static string iSeries_Toolbox_Type4 {
            get {
                return ResourceManager.GetString("iSeries_Toolbox_Type4", resourceCulture);
            }
        }
        
        public static string MySql_Type4 {
            get {
                return ResourceManager.GetString("MySql_Type4", resourceCulture);
            }
        }
        
        public static string Ora_Auguro_Type4 {
            get {
                return ResourceManager.GetString("Ora_Auguro_Type4", resourceCulture);
            }
        }
        
        public static string Ora_Thin_Type4 {
            get {
                return ResourceManager.GetString("Ora_Thin_Type4", resourceCulture);
            }
        }
        
        public static string PostgreSql_Type4 {
            get {
                return ResourceManager.GetString("PostgreSql_Type4", resourceCulture);
            }
        }
        
        public static string Sql_JTDS_Type4 {
            get {
                return ResourceManager.GetString("Sql_JTDS_Type4", resourceCulture);
            }
        }
        
        public static string Sql_Merant_Type4 {
            get {
                return ResourceManager.GetString("Sql_Merant_Type4", resourceCulture);
            }
        }
        
        public static string Sql_MS_Type4 {
            get {
                return ResourceManager.GetString("Sql_MS_Type4", resourceCulture);
            }
        }
        
        public static string Sql_Una_Type4 {
            get {
                return ResourceManager.GetString("Sql_Una_Type4", resourceCulture);
            }
        }
        
        public static string Sql_Weblogic_Type4 {
            get {
                return ResourceManager.GetString("Sql_Weblogic_Type4", resourceCulture);
            }
        }
    }
}
