/*
 * Exposes strings from the DbmsMessages resource set as static read-only properties. Each property
 * asks the shared ResourceManager for one key and passes the class-wide culture, so every lookup
 * goes through the same CachingResourceManager, which is created on the first read. Setting
 * Culture before reading a property changes the culture for every later lookup in this class.
 * While Culture is unset, null is passed through to the manager, which then decides the culture.
 * The class keeps no other state.
 */
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Jalnora.Common.Localization;

namespace Jalnora.LibraryDeployer.Resources {
    public static class DbmsMessages {
        
        /// <summary>
        /// Starts as null and is filled on the first read of ResourceManager. Later reads reuse it,
        /// and because it is static, all callers share it.
        /// </summary>
        private static CachingResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is assigned. Every property passes it unchanged to GetString,
        /// so one assignment affects all later lookups.
        /// </summary>
        private static CultureInfo resourceCulture;
        
        /// <summary>
        /// Built lazily. The base name must match the name of the embedded resource exactly, and
        /// typeof(DbmsMessages).Assembly selects the assembly to search, so moving the class to
        /// another assembly or namespace would break every lookup.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager is built into a local first and then stored, so the field only
                    // ever holds a fully constructed instance.
                    CachingResourceManager temp = new CachingResourceManager("Jalnora.LibraryDeployer.Resources.DbmsMessages", typeof(DbmsMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Plain get/set over resourceCulture with no validation. Assigning null restores the
        /// behaviour the class has before Culture is ever set.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// From here on, each property reads the key that matches its own name, with the one
        /// exception of SQLiteVer_3 further down.
        /// </summary>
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
        
        public static string SQLite {
            get {
                return ResourceManager.GetString("SQLite", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key looked up here is SQLiteVer3, without the underscore in the property name. A
        /// rename that assumes the names match would change which resource is read.
        /// </summary>
        public static string SQLiteVer_3 {
            get {
                return ResourceManager.GetString("SQLiteVer3", resourceCulture);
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
        
        /// <summary>
        /// The SqlServer properties follow the same pattern, a product key followed by separate
        /// version keys, each resolved independently.
        /// </summary>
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
