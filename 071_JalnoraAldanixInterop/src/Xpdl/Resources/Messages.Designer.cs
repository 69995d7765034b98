namespace Jalnora.Aldanix.Interop.Xpdl.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Written from XpdlExportManager's calls (the XPDL export's messages were in no file), in the form of
    ///   Deploy/Resources/Messages.Designer.cs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Aldanix.Interop.Xpdl.Resources.Messages", typeof(Messages).Assembly);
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
        ///   Looks up a localized string similar to Export to XPDL.
        /// </summary>
        public static string ExportToXpdl {
            get {
                return ResourceManager.GetString("ExportToXpdl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporting process {0}.
        /// </summary>
        public static string ExportingProcess {
            get {
                return ResourceManager.GetString("ExportingProcess", resourceCulture);
            }
        }
        
        public static string FormatExportingProcess(object arg0) {
            return string.Format(Culture, ExportingProcess, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no business process diagrams to export.
        /// </summary>
        public static string NoDiagramsToExport {
            get {
                return ResourceManager.GetString("NoDiagramsToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected error.
        /// </summary>
        public static string UnexpecetedError {
            get {
                return ResourceManager.GetString("UnexpecetedError", resourceCulture);
            }
        }
    }
}
