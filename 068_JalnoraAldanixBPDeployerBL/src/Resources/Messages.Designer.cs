namespace Jalnora.Aldanix.BPDeployer.BL.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalnora.Aldanix.BPDeployer.BL.Resources.Messages", typeof(Messages).Assembly);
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
        
        internal static string BusinessProcessesDeployment {
            get {
                return ResourceManager.GetString("BusinessProcessesDeployment", resourceCulture);
            }
        }
        
        internal static string CreateWFTables {
            get {
                return ResourceManager.GetString("CreateWFTables", resourceCulture);
            }
        }
        
        internal static string CurrentWFRuntimeVersion {
            get {
                return ResourceManager.GetString("CurrentWFRuntimeVersion", resourceCulture);
            }
        }
        
        internal static string DataBaseDoesNotExist {
            get {
                return ResourceManager.GetString("DataBaseDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ExecutingDataReorg {
            get {
                return ResourceManager.GetString("ExecutingDataReorg", resourceCulture);
            }
        }
        
        internal static string ExecutingTablesReorg {
            get {
                return ResourceManager.GetString("ExecutingTablesReorg", resourceCulture);
            }
        }
        
        internal static string JavaPlatform {
            get {
                return ResourceManager.GetString("JavaPlatform", resourceCulture);
            }
        }
        
        internal static string NetPlatform {
            get {
                return ResourceManager.GetString("NetPlatform", resourceCulture);
            }
        }
        
        internal static string NoWFRuntimeVersion {
            get {
                return ResourceManager.GetString("NoWFRuntimeVersion", resourceCulture);
            }
        }
        
        internal static string OperationCanceledByUser {
            get {
                return ResourceManager.GetString("OperationCanceledByUser", resourceCulture);
            }
        }
        
        internal static string RetrieveWFRuntimeVersionDB {
            get {
                return ResourceManager.GetString("RetrieveWFRuntimeVersionDB", resourceCulture);
            }
        }
        
        internal static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }
        
        internal static string UpdateStaticMetadata {
            get {
                return ResourceManager.GetString("UpdateStaticMetadata", resourceCulture);
            }
        }
        
        internal static string UpgradeWFTables {
            get {
                return ResourceManager.GetString("UpgradeWFTables", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string WFTablesDoNotExist {
            get {
                return ResourceManager.GetString("WFTablesDoNotExist", resourceCulture);
            }
        }
    }
}
