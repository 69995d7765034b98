namespace Jalnora.ReverseEngineering.Controls.Resources {
    using System;


    /// <summary>
    ///   Labels of the reverse engineering controls (tree nodes, rule kinds, the connection fields' labels by their resource id).
    /// </summary>
    internal class MessagesLabels {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal MessagesLabels() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Jalnora.ReverseEngineering.Controls.Resources.MessagesLabels", typeof(MessagesLabels).Assembly);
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
        ///   Looks up a localized string similar to Add relation.
        /// </summary>
        internal static string AddRelation {
            get {
                return ResourceManager.GetString("AddRelation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add rule.
        /// </summary>
        internal static string AddRule {
            get {
                return ResourceManager.GetString("AddRule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change type.
        /// </summary>
        internal static string Changetype {
            get {
                return ResourceManager.GetString("Changetype", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initializing process....
        /// </summary>
        internal static string InitializingProcess {
            get {
                return ResourceManager.GetString("InitializingProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Metadata.
        /// </summary>
        internal static string Metadata {
            get {
                return ResourceManager.GetString("Metadata", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        internal static string Rename {
            get {
                return ResourceManager.GetString("Rename", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replace.
        /// </summary>
        internal static string Replace {
            get {
                return ResourceManager.GetString("Replace", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected objects.
        /// </summary>
        internal static string SelectedObjects {
            get {
                return ResourceManager.GetString("SelectedObjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tables.
        /// </summary>
        internal static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Views.
        /// </summary>
        internal static string Views {
            get {
                return ResourceManager.GetString("Views", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Datasource.
        /// </summary>
        internal static string datasource {
            get {
                return ResourceManager.GetString("datasource", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Driver.
        /// </summary>
        internal static string odbcdriver {
            get {
                return ResourceManager.GetString("odbcdriver", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string connectiontype {
            get {
                return ResourceManager.GetString("connectiontype", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        internal static string database {
            get {
                return ResourceManager.GetString("database", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DBMS.
        /// </summary>
        internal static string dbms {
            get {
                return ResourceManager.GetString("dbms", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Java classname.
        /// </summary>
        internal static string driverClass {
            get {
                return ResourceManager.GetString("driverClass", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Datasource.
        /// </summary>
        internal static string driverDatasource {
            get {
                return ResourceManager.GetString("driverDatasource", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        internal static string informixHost {
            get {
                return ResourceManager.GetString("informixHost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service.
        /// </summary>
        internal static string informixService {
            get {
                return ResourceManager.GetString("informixService", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Java classpath.
        /// </summary>
        internal static string jdbcClasspath {
            get {
                return ResourceManager.GetString("jdbcClasspath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Driver.
        /// </summary>
        internal static string jdbcDriver {
            get {
                return ResourceManager.GetString("jdbcDriver", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string jdbcPort {
            get {
                return ResourceManager.GetString("jdbcPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to URL.
        /// </summary>
        internal static string jdbcUrl {
            get {
                return ResourceManager.GetString("jdbcUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mechanism.
        /// </summary>
        internal static string odbcMechanism {
            get {
                return ResourceManager.GetString("odbcMechanism", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string password {
            get {
                return ResourceManager.GetString("password", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        internal static string server {
            get {
                return ResourceManager.GetString("server", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string username {
            get {
                return ResourceManager.GetString("username", resourceCulture);
            }
        }
    }
}
