/*
 * Exposes strings from the JdbcDriversMessages resource set as static properties, one per key. All
 * properties share one CachingResourceManager, created on first use, and one culture field that
 * callers can set through Culture. Every getter is a single GetString call keyed by the property's
 * own name, so the class has no logic beyond that lookup and the shared culture.
 */
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Jalnora.Common.Localization;

namespace Jalnora.LibraryDeployer.Resources {
    public static class JdbcDriversMessages {
        
        /// <summary>
        /// Null until ResourceManager is first read. After that it is reused by every property in
        /// the class.
        /// </summary>
        private static CachingResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set. It is passed as-is to each GetString call, so changing it
        /// affects all later property reads here.
        /// </summary>
        private static CultureInfo resourceCulture;
        
        /// <summary>
        /// The base name string and the assembly of JdbcDriversMessages together locate the
        /// embedded resources. Both must stay in step with the resource file's name and location.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager is assigned to the field only after construction completes, so
                    // readers never see a partly built instance.
                    CachingResourceManager temp = new CachingResourceManager("Jalnora.LibraryDeployer.Resources.JdbcDriversMessages", typeof(JdbcDriversMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Exposed for setting the lookup culture. No copy is made, so the CultureInfo object
        /// assigned here is the one every getter uses.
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
        /// Each getter uses its property name as the key, and keys are matched by exact string, so
        /// the lowercase start of iSeries_Toolbox_Type4 below is part of its key.
        /// </summary>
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
        
        /// <summary>
        /// The key keeps the lowercase leading letter of the property name.
        /// </summary>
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
