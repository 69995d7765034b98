namespace Jalnora.Aldanix.Utils.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class DbmsMessages {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Aldanix.Utils.Resources.DbmsMessages", typeof(DbmsMessages).Assembly);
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
        
        public static string Db2ISeries {
            get {
                return ResourceManager.GetString("Db2ISeries", resourceCulture);
            }
        }
        
        public static string Db2Udb {
            get {
                return ResourceManager.GetString("Db2Udb", resourceCulture);
            }
        }
        
        public static string Db2UdbVer_7 {
            get {
                return ResourceManager.GetString("Db2UdbVer_7", resourceCulture);
            }
        }
        
        public static string Informix {
            get {
                return ResourceManager.GetString("Informix", resourceCulture);
            }
        }
        
        public static string InformixVer_731 {
            get {
                return ResourceManager.GetString("InformixVer_731", resourceCulture);
            }
        }
        
        public static string InformixVer_9 {
            get {
                return ResourceManager.GetString("InformixVer_9", resourceCulture);
            }
        }
        
        public static string IseriesVer_V5R1 {
            get {
                return ResourceManager.GetString("IseriesVer_V5R1", resourceCulture);
            }
        }
        
        public static string IseriesVer_V5R2 {
            get {
                return ResourceManager.GetString("IseriesVer_V5R2", resourceCulture);
            }
        }
        
        public static string MySql {
            get {
                return ResourceManager.GetString("MySql", resourceCulture);
            }
        }
        
        public static string MySqlVer_4 {
            get {
                return ResourceManager.GetString("MySqlVer_4", resourceCulture);
            }
        }
        
        public static string MySqlVer_5 {
            get {
                return ResourceManager.GetString("MySqlVer_5", resourceCulture);
            }
        }
        
        public static string Oracle {
            get {
                return ResourceManager.GetString("Oracle", resourceCulture);
            }
        }
        
        public static string OracleVer_815 {
            get {
                return ResourceManager.GetString("OracleVer_815", resourceCulture);
            }
        }
        
        public static string OracleVer_9 {
            get {
                return ResourceManager.GetString("OracleVer_9", resourceCulture);
            }
        }
        
        public static string PostgreSql {
            get {
                return ResourceManager.GetString("PostgreSql", resourceCulture);
            }
        }
        
        public static string PostgreSqlVer_71 {
            get {
                return ResourceManager.GetString("PostgreSqlVer_71", resourceCulture);
            }
        }
        
        public static string PostgreSqlVer_8 {
            get {
                return ResourceManager.GetString("PostgreSqlVer_8", resourceCulture);
            }
        }
        
        public static string SqlServer {
            get {
                return ResourceManager.GetString("SqlServer", resourceCulture);
            }
        }
        
        public static string SqlServerVer_2000 {
            get {
                return ResourceManager.GetString("SqlServerVer_2000", resourceCulture);
            }
        }
        
        public static string SqlServerVer_2005 {
            get {
                return ResourceManager.GetString("SqlServerVer_2005", resourceCulture);
            }
        }
    }
}
