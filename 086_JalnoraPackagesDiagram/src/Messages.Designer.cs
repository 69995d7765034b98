namespace Jalnora.Packages.Diagram {
    using Jalnora.Common.Localization;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static CachingResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    CachingResourceManager temp = new CachingResourceManager("Jalnora.Packages.Diagram.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string PauseEventsCounterMismatch {
            get {
                return ResourceManager.GetString("PauseEventsCounterMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C&lt;u&gt;l&lt;/u&gt;ick to expand or collapse node.
        /// </summary>
        public static string ClicktoExpandorCollapse {
            get {
                return ResourceManager.GetString("ClicktoExpandorCollapse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Related.
        /// </summary>
        public static string idAddRelated {
            get {
                return ResourceManager.GetString("idAddRelated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Subordinated.
        /// </summary>
        public static string idAddSubordinated {
            get {
                return ResourceManager.GetString("idAddSubordinated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Superordinated.
        /// </summary>
        public static string idAddSuperordinated {
            get {
                return ResourceManager.GetString("idAddSuperordinated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Double-click to open object definition..
        /// </summary>
        public static string Doubleclicktoopenobject {
            get {
                return ResourceManager.GetString("Doubleclicktoopenobject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add All Related.
        /// </summary>
        public static string idAddAllRelated {
            get {
                return ResourceManager.GetString("idAddAllRelated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rearrange All.
        /// </summary>
        public static string idArrangeNodes {
            get {
                return ResourceManager.GetString("idArrangeNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot serialize type: {0}.
        /// </summary>
        public static string idCannotSerializeType {
            get {
                return ResourceManager.GetString("idCannotSerializeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot serialize type: {0}.
        /// </summary>
        public static string FormatidCannotSerializeType(object arg0) {
            return String.Format(Culture, idCannotSerializeType,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot serialize type: {0}.
        /// </summary>
        public static string FormatidCannotSerializeType(IFormatProvider provider, object arg0) {
            return String.Format(provider, idCannotSerializeType,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load object whith KBObjectId: {0}.
        /// </summary>
        public static string idInvalidKBObjectId {
            get {
                return ResourceManager.GetString("idInvalidKBObjectId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load object whith KBObjectId: {0}.
        /// </summary>
        public static string FormatidInvalidKBObjectId(object arg0) {
            return String.Format(Culture, idInvalidKBObjectId,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load object whith KBObjectId: {0}.
        /// </summary>
        public static string FormatidInvalidKBObjectId(IFormatProvider provider, object arg0) {
            return String.Format(provider, idInvalidKBObjectId,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy bitmap to clipboard.
        /// </summary>
        public static string idCopyBitmapToClipboard {
            get {
                return ResourceManager.GetString("idCopyBitmapToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as Image....
        /// </summary>
        public static string idSaveAsImage {
            get {
                return ResourceManager.GetString("idSaveAsImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended.
        /// </summary>
        public static string idAddExtended {
            get {
                return ResourceManager.GetString("idAddExtended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add All References.
        /// </summary>
        public static string idAddAllReferences {
            get {
                return ResourceManager.GetString("idAddAllReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add All Sub Modules.
        /// </summary>
        public static string idAddAllSubModules {
            get {
                return ResourceManager.GetString("idAddAllSubModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add References.
        /// </summary>
        public static string idAddReferences {
            get {
                return ResourceManager.GetString("idAddReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Sub Modules.
        /// </summary>
        public static string idAddSubModules {
            get {
                return ResourceManager.GetString("idAddSubModules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal.
        /// </summary>
        public static string InterfaceInternal {
            get {
                return ResourceManager.GetString("InterfaceInternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Private.
        /// </summary>
        public static string InterfacePrivate {
            get {
                return ResourceManager.GetString("InterfacePrivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Public.
        /// </summary>
        public static string InterfacePublic {
            get {
                return ResourceManager.GetString("InterfacePublic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References from {0}.
        /// </summary>
        public static string ModuleReferencesFrom {
            get {
                return ResourceManager.GetString("ModuleReferencesFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References from {0}.
        /// </summary>
        public static string FormatModuleReferencesFrom(object arg0) {
            return String.Format(Culture, ModuleReferencesFrom,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References from {0}.
        /// </summary>
        public static string FormatModuleReferencesFrom(IFormatProvider provider, object arg0) {
            return String.Format(provider, ModuleReferencesFrom,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References to {0}.
        /// </summary>
        public static string ModuleReferencesTo {
            get {
                return ResourceManager.GetString("ModuleReferencesTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References to {0}.
        /// </summary>
        public static string FormatModuleReferencesTo(object arg0) {
            return String.Format(Culture, ModuleReferencesTo,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module References to {0}.
        /// </summary>
        public static string FormatModuleReferencesTo(IFormatProvider provider, object arg0) {
            return String.Format(provider, ModuleReferencesTo,arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Descriptions.
        /// </summary>
        public static string idShowDescriptions {
            get {
                return ResourceManager.GetString("idShowDescriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Only Descriptions.
        /// </summary>
        public static string idShowOnlyDescriptions {
            get {
                return ResourceManager.GetString("idShowOnlyDescriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagrams.
        /// </summary>
        public static string CategoryDiagrams {
            get {
                return ResourceManager.GetString("CategoryDiagrams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls whether to show descriptions or not in diagrams..
        /// </summary>
        public static string ShowDescriptionsDesc {
            get {
                return ResourceManager.GetString("ShowDescriptionsDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Descriptions in Diagrams.
        /// </summary>
        public static string ShowDescriptionsName {
            get {
                return ResourceManager.GetString("ShowDescriptionsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no object referenced by all the others.
        /// </summary>
        public static string NoReferencedObjects {
            get {
                return ResourceManager.GetString("NoReferencedObjects", resourceCulture);
            }
        }
    }
}
