namespace Jalnora.Packages.Comparer.UI.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {

        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.Comparer.UI.Resources.Messages", typeof(Messages).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Comparer.
        /// </summary>
        public static string Comparer {
            get {
                return ResourceManager.GetString("Comparer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} merge.
        /// </summary>
        public static string MergeUsingReference {
            get {
                return ResourceManager.GetString("MergeUsingReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} merge..
        /// </summary>
        public static string FormatMergeUsingReference(object arg0) {
            return FormatMergeUsingReference(Culture, arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} merge..
        /// </summary>
        public static string FormatMergeUsingReference(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MergeUsingReference, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare selected objects.
        /// </summary>
        public static string MMCompareSelectedObjects {
            get {
                return ResourceManager.GetString("MMCompareSelectedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare selected versions.
        /// </summary>
        public static string MMCompareSelectedVersions {
            get {
                return ResourceManager.GetString("MMCompareSelectedVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with active version...
        /// </summary>
        public static string MMCompareWithActiveVersion {
            get {
                return ResourceManager.GetString("MMCompareWithActiveVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with current revision.
        /// </summary>
        public static string MMCompareWithCurrentRevision {
            get {
                return ResourceManager.GetString("MMCompareWithCurrentRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with &apos;{0}&apos;.
        /// </summary>
        public static string MMCompareWithOtherSelected {
            get {
                return ResourceManager.GetString("MMCompareWithOtherSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with &apos;{0}&apos;.
        /// </summary>
        public static string FormatMMCompareWithOtherSelected(object arg0) {
            return FormatMMCompareWithOtherSelected(Culture, arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to Compare with &apos;{0}&apos;.
        /// </summary>
        public static string FormatMMCompareWithOtherSelected(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MMCompareWithOtherSelected, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with other version...
        /// </summary>
        public static string MMCompareWithOtherVersion {
            get {
                return ResourceManager.GetString("MMCompareWithOtherVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare with other version...{0}.
        /// </summary>
        public static string FormatMMCompareWithOtherVersion(object arg0) {
            return FormatMMCompareWithOtherVersion(Culture, arg0);
        }

        /// <summary>
        ///   Looks up a localized string similar to Compare with other version...{0}.
        /// </summary>
        public static string FormatMMCompareWithOtherVersion(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, MMCompareWithOtherVersion, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revision of &apos;{0}&apos; made by {1}.
        /// </summary>
        public static string MMRevisionLastModification {
            get {
                return ResourceManager.GetString("MMRevisionLastModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revision of &apos;{0}&apos; made by {1}.
        /// </summary>
        public static string FormatMMRevisionLastModification(object arg0, object arg1) {
            return FormatMMRevisionLastModification(Culture, arg0, arg1);
        }

        /// <summary>
        ///   Looks up a localized string similar to Revision of &apos;{0}&apos; made by {1}.
        /// </summary>
        public static string FormatMMRevisionLastModification(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MMRevisionLastModification, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select left side to compare...
        /// </summary>
        public static string MMSelectLeftSideToCompare {
            get {
                return ResourceManager.GetString("MMSelectLeftSideToCompare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge versions..
        /// </summary>
        public static string MMMergeVersions {
            get {
                return ResourceManager.GetString("MMMergeVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t close the document..
        /// </summary>
        public static string CouldNotCloseDocuments {
            get {
                return ResourceManager.GetString("CouldNotCloseDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed Back Color.
        /// </summary>
        public static string OptionChangedBackColor {
            get {
                return ResourceManager.GetString("OptionChangedBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed code background highlighting color.
        /// </summary>
        public static string OptionChangedBackColorDescription {
            get {
                return ResourceManager.GetString("OptionChangedBackColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Back Color.
        /// </summary>
        public static string OptionDeletedBackColor {
            get {
                return ResourceManager.GetString("OptionDeletedBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted code background highlighting color.
        /// </summary>
        public static string OptionDeletedBackColorDescription {
            get {
                return ResourceManager.GetString("OptionDeletedBackColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted Back Color.
        /// </summary>
        public static string OptionInsertedBackColor {
            get {
                return ResourceManager.GetString("OptionInsertedBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted code background highlighting color.
        /// </summary>
        public static string OptionInsertedBackColorDescription {
            get {
                return ResourceManager.GetString("OptionInsertedBackColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed Fore Color.
        /// </summary>
        public static string OptionChangedForeColor {
            get {
                return ResourceManager.GetString("OptionChangedForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed code text color.
        /// </summary>
        public static string OptionChangedForeColorDescription {
            get {
                return ResourceManager.GetString("OptionChangedForeColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Fore Color.
        /// </summary>
        public static string OptionDeletedForeColor {
            get {
                return ResourceManager.GetString("OptionDeletedForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted code text color.
        /// </summary>
        public static string OptionDeletedForeColorDescription {
            get {
                return ResourceManager.GetString("OptionDeletedForeColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted Fore Color.
        /// </summary>
        public static string OptionInsertedForeColor {
            get {
                return ResourceManager.GetString("OptionInsertedForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted code text color.
        /// </summary>
        public static string OptionInsertedForeColorDescription {
            get {
                return ResourceManager.GetString("OptionInsertedForeColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color.
        /// </summary>
        public static string BackColor {
            get {
                return ResourceManager.GetString("BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fore Color.
        /// </summary>
        public static string ForeColor {
            get {
                return ResourceManager.GetString("ForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparing {0} vs {1}.
        /// </summary>
        public static string ComparingObjects {
            get {
                return ResourceManager.GetString("ComparingObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comparing {0} vs {1}.
        /// </summary>
        public static string FormatComparingObjects(object arg0, object arg1) {
            return FormatComparingObjects(Culture, arg0, arg1);
        }

        /// <summary>
        ///   Looks up a localized string similar to Comparing {0} vs {1}.
        /// </summary>
        public static string FormatComparingObjects(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ComparingObjects, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to category.
        /// </summary>
        public static string CategoriesSeparator {
            get {
                return ResourceManager.GetString("CategoriesSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to properties.
        /// </summary>
        public static string PropertiesSeparator {
            get {
                return ResourceManager.GetString("PropertiesSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working Version.
        /// </summary>
        public static string InMemoryRevision {
            get {
                return ResourceManager.GetString("InMemoryRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objects of DataStores.
        /// </summary>
        public static string DataStores {
            get {
                return ResourceManager.GetString("DataStores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objects of Environments.
        /// </summary>
        public static string Environments {
            get {
                return ResourceManager.GetString("Environments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare selected objects of a Version.
        /// </summary>
        public static string CompareSelectedObjects {
            get {
                return ResourceManager.GetString("CompareSelectedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No changes.
        /// </summary>
        public static string NoChanges {
            get {
                return ResourceManager.GetString("NoChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Added.
        /// </summary>
        public static string Added {
            get {
                return ResourceManager.GetString("Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed.
        /// </summary>
        public static string Changed {
            get {
                return ResourceManager.GetString("Changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed.
        /// </summary>
        public static string Removed {
            get {
                return ResourceManager.GetString("Removed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include.
        /// </summary>
        public static string Include {
            get {
                return ResourceManager.GetString("Include", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected objects {0}/{1}.
        /// </summary>
        public static string SelectedItemsCount {
            get {
                return ResourceManager.GetString("SelectedItemsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected objects {0}/{1}.
        /// </summary>
        public static string FormatSelectedItemsCount(object arg0, object arg1) {
            return FormatSelectedItemsCount(Culture, arg0, arg1);
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected objects {0}/{1}.
        /// </summary>
        public static string FormatSelectedItemsCount(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, SelectedItemsCount, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge differences of [{0}] with [{1}].
        /// </summary>
        public static string ToolwindowMergeVersionsTitle {
            get {
                return ResourceManager.GetString("ToolwindowMergeVersionsTitle", resourceCulture);
            }
        }
    }
}
