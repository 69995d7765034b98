/*
 * Serves the GAM package's user-facing texts from an embedded resource set through one
 * ResourceManager created on first use. Each text property asks that manager for its own key in
 * the culture held by the static Culture field. Each FormatX method pair reads that text and fills
 * its numbered placeholders with string.Format. Culture therefore decides which localized text is
 * returned and, in the short overloads, how the arguments are formatted. No setup call is needed
 * before use, since the manager is built lazily.
 */
namespace Jalnora.Packages.GAM.Resources {
    using System;
    
    
    /// <summary>
    /// Typed accessors for the "Jalnora.Packages.GAM.Resources.Messages" resource set. Each
    /// property passes its own name as the resource key. Renaming a property without renaming the
    /// resource entry makes the getter return the manager's result for a missing key.
    /// </summary>
    public static class Messages {
        
        /// <summary>
        /// Null until the first read of ResourceManager; after that it holds the manager that every
        /// text property shares.
        /// </summary>
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is set; for the standard ResourceManager a null culture means the
        /// current thread's UI culture, and string.Format treats a null provider as the current
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check and the assignment are not locked, so two threads reading at once
                // may each build a manager; both use the same base name and assembly, and the
                // field keeps whichever was assigned last.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name under which the resource set is embedded
                    // for lookups to find it, and typeof(Messages).Assembly ties the lookup to the
                    // assembly that contains this class.
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.GAM.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                // Returned as the base ResourceManager type, so callers see only the standard
                // GetString surface of the caching subclass.
                return resourceMan;
            }
        }
        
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
        /// The text is fetched on every access and not stored in this class; any caching is left to
        /// the manager.
        /// </summary>
        public static string AskConfirmEnableIntegratedSecurity {
            get {
                return ResourceManager.GetString("AskConfirmEnableIntegratedSecurity", resourceCulture);
            }
        }
        
        public static string AskConfirmTablesCreation {
            get {
                return ResourceManager.GetString("AskConfirmTablesCreation", resourceCulture);
            }
        }
        
        public static string AskConfirmTablesReorganization {
            get {
                return ResourceManager.GetString("AskConfirmTablesReorganization", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fills the two placeholders {0} and {1}, passing Culture as the format provider; a null
        /// Culture formats with the current culture.
        /// </summary>
        public static string FormatAskConfirmTablesReorganization(object arg0, object arg1) {
            return FormatAskConfirmTablesReorganization(Culture, arg0, arg1);
        }
        
        /// <summary>
        /// The provider only formats the arguments, and the template itself is still chosen by the
        /// static Culture. For example,
        /// FormatAskConfirmTablesReorganization(CultureInfo.InvariantCulture, 3, 4) reads the
        /// current template and puts "3" where {0} appears and "4" where {1} appears. A {2} in that
        /// template would raise FormatException because only two arguments exist.
        /// </summary>
        public static string FormatAskConfirmTablesReorganization(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, AskConfirmTablesReorganization, arg0, arg1);
        }
        
        /// <summary>
        /// A distinct key from AskConfirmTablesCreation above; only this one has Format helpers, so
        /// the other is used as stored.
        /// </summary>
        public static string AskConfirmTablesCreationSameDSSettings {
            get {
                return ResourceManager.GetString("AskConfirmTablesCreationSameDSSettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// One argument, so the template can use only {0}; literal braces in the text must be
        /// written doubled as {{ and }} for string.Format to accept them.
        /// </summary>
        public static string FormatAskConfirmTablesCreationSameDSSettings(object arg0) {
            return FormatAskConfirmTablesCreationSameDSSettings(Culture, arg0);
        }
        
        public static string FormatAskConfirmTablesCreationSameDSSettings(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AskConfirmTablesCreationSameDSSettings, arg0);
        }
        
        /// <summary>
        /// Texts with no Format companion, such as this one, are returned unchanged, so any braces
        /// in them stay as typed.
        /// </summary>
        public static string CannotCreateApplicationFile {
            get {
                return ResourceManager.GetString("CannotCreateApplicationFile", resourceCulture);
            }
        }
        
        public static string CannotCreateApplicationPermissions {
            get {
                return ResourceManager.GetString("CannotCreateApplicationPermissions", resourceCulture);
            }
        }
        
        public static string CannotCreateConnectionFile {
            get {
                return ResourceManager.GetString("CannotCreateConnectionFile", resourceCulture);
            }
        }
        
        public static string CannotCreateUserApplicationPermissions {
            get {
                return ResourceManager.GetString("CannotCreateUserApplicationPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template takes two values; the pair below supplies arg0 as {0} and arg1 as {1}, in
        /// that order.
        /// </summary>
        public static string CannotDeleteFileEx {
            get {
                return ResourceManager.GetString("CannotDeleteFileEx", resourceCulture);
            }
        }
        
        public static string FormatCannotDeleteFileEx(object arg0, object arg1) {
            return FormatCannotDeleteFileEx(Culture, arg0, arg1);
        }
        
        public static string FormatCannotDeleteFileEx(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CannotDeleteFileEx, arg0, arg1);
        }
        
        public static string CannotGenerateApplicationPermissions {
            get {
                return ResourceManager.GetString("CannotGenerateApplicationPermissions", resourceCulture);
            }
        }
        
        public static string CannotGenerateConfigFile {
            get {
                return ResourceManager.GetString("CannotGenerateConfigFile", resourceCulture);
            }
        }
        
        public static string CannotGetAdministratorGuid {
            get {
                return ResourceManager.GetString("CannotGetAdministratorGuid", resourceCulture);
            }
        }
        
        public static string CannotRegisterApplication {
            get {
                return ResourceManager.GetString("CannotRegisterApplication", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate resource key from CannotRegisterApplication; only this one has Format
        /// helpers, so the plain key is used without arguments.
        /// </summary>
        public static string CannotRegisterApplication2 {
            get {
                return ResourceManager.GetString("CannotRegisterApplication2", resourceCulture);
            }
        }
        
        public static string FormatCannotRegisterApplication2(object arg0) {
            return FormatCannotRegisterApplication2(Culture, arg0);
        }
        
        public static string FormatCannotRegisterApplication2(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CannotRegisterApplication2, arg0);
        }
        
        public static string CannotSetDefaultPermissions {
            get {
                return ResourceManager.GetString("CannotSetDefaultPermissions", resourceCulture);
            }
        }
        
        public static string CannotSpecifyGAMPermission {
            get {
                return ResourceManager.GetString("CannotSpecifyGAMPermission", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two arguments forwarded with Culture; swapping them swaps what appears at {0} and {1}.
        /// </summary>
        public static string FormatCannotSpecifyGAMPermission(object arg0, object arg1) {
            return FormatCannotSpecifyGAMPermission(Culture, arg0, arg1);
        }
        
        public static string FormatCannotSpecifyGAMPermission(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CannotSpecifyGAMPermission, arg0, arg1);
        }
        
        public static string CreatingApplicationFile {
            get {
                return ResourceManager.GetString("CreatingApplicationFile", resourceCulture);
            }
        }
        
        public static string CreatingConnectionFile {
            get {
                return ResourceManager.GetString("CreatingConnectionFile", resourceCulture);
            }
        }
        
        public static string CreatingKBRepository {
            get {
                return ResourceManager.GetString("CreatingKBRepository", resourceCulture);
            }
        }
        
        public static string DeletingFile {
            get {
                return ResourceManager.GetString("DeletingFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-argument helper; string.Format accepts null for arg0 and renders it as an empty
        /// string at {0}.
        /// </summary>
        public static string FormatDeletingFile(object arg0) {
            return FormatDeletingFile(Culture, arg0);
        }
        
        public static string FormatDeletingFile(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DeletingFile, arg0);
        }
        
        public static string ExceptionDetail {
            get {
                return ResourceManager.GetString("ExceptionDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExceptionDetail takes one value, while MessageWithExceptionDetail below takes two;
        /// callers pick the helper matching the template they need.
        /// </summary>
        public static string FormatExceptionDetail(object arg0) {
            return FormatExceptionDetail(Culture, arg0);
        }
        
        public static string FormatExceptionDetail(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExceptionDetail, arg0);
        }
        
        public static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        public static string FeedbackCreatingTables {
            get {
                return ResourceManager.GetString("FeedbackCreatingTables", resourceCulture);
            }
        }
        
        public static string FeedbackInitializingMetadata {
            get {
                return ResourceManager.GetString("FeedbackInitializingMetadata", resourceCulture);
            }
        }
        
        public static string FeedbackRegisteringApplications {
            get {
                return ResourceManager.GetString("FeedbackRegisteringApplications", resourceCulture);
            }
        }
        
        public static string MessageWithExceptionDetail {
            get {
                return ResourceManager.GetString("MessageWithExceptionDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: FormatMessageWithExceptionDetail("Saving", "disk full") places "Saving" at {0}
        /// and "disk full" at {1} of the localized template.
        /// </summary>
        public static string FormatMessageWithExceptionDetail(object arg0, object arg1) {
            return FormatMessageWithExceptionDetail(Culture, arg0, arg1);
        }
        
        public static string FormatMessageWithExceptionDetail(global::System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, MessageWithExceptionDetail, arg0, arg1);
        }
        
        public static string NoApplicationsForRegistration {
            get {
                return ResourceManager.GetString("NoApplicationsForRegistration", resourceCulture);
            }
        }
        
        public static string RegisteringObject {
            get {
                return ResourceManager.GetString("RegisteringObject", resourceCulture);
            }
        }
        
        /// <summary>
        /// One argument; string.Format turns arg0 into text through IFormattable with Culture when
        /// it supports that, otherwise through ToString.
        /// </summary>
        public static string FormatRegisteringObject(object arg0) {
            return FormatRegisteringObject(Culture, arg0);
        }
        
        public static string FormatRegisteringObject(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, RegisteringObject, arg0);
        }
        
        /// <summary>
        /// The Section texts have no Format helpers and are returned as stored.
        /// </summary>
        public static string SectionGAMApplicationsRegistration {
            get {
                return ResourceManager.GetString("SectionGAMApplicationsRegistration", resourceCulture);
            }
        }
        
        public static string SectionGAMDataInitialization {
            get {
                return ResourceManager.GetString("SectionGAMDataInitialization", resourceCulture);
            }
        }
        
        public static string SectionGAMInitialization {
            get {
                return ResourceManager.GetString("SectionGAMInitialization", resourceCulture);
            }
        }
        
        public static string SectionGAMMetadataInitialization {
            get {
                return ResourceManager.GetString("SectionGAMMetadataInitialization", resourceCulture);
            }
        }
        
        public static string SectionGAMPermissionCreation {
            get {
                return ResourceManager.GetString("SectionGAMPermissionCreation", resourceCulture);
            }
        }
        
        public static string SectionGAMRepositoryInitialization {
            get {
                return ResourceManager.GetString("SectionGAMRepositoryInitialization", resourceCulture);
            }
        }
        
        public static string SectionGAMTablesCreation {
            get {
                return ResourceManager.GetString("SectionGAMTablesCreation", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string GamPlatformNotFound {
            get {
                return ResourceManager.GetString("GamPlatformNotFound", resourceCulture);
            }
        }
        
        public static string AskChangeSecurityLevelPropertyValue {
            get {
                return ResourceManager.GetString("AskChangeSecurityLevelPropertyValue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three arguments fill {0}, {1} and {2}; the DuplicatedClientIdAndDiffProps and
        /// WrnNoLoginObjectSetted pairs have the same three-slot shape.
        /// </summary>
        public static string FormatAskChangeSecurityLevelPropertyValue(object arg0, object arg1, object arg2) {
            return FormatAskChangeSecurityLevelPropertyValue(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatAskChangeSecurityLevelPropertyValue(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, AskChangeSecurityLevelPropertyValue, arg0, arg1, arg2);
        }
        
        public static string AskUpdateIntegratedSecuritySettings {
            get {
                return ResourceManager.GetString("AskUpdateIntegratedSecuritySettings", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Option texts are separate keys, each fetched on its own in the current
        /// Culture.
        /// </summary>
        public static string OptionAlwaysUpdate {
            get {
                return ResourceManager.GetString("OptionAlwaysUpdate", resourceCulture);
            }
        }
        
        public static string OptionNeverUpdate {
            get {
                return ResourceManager.GetString("OptionNeverUpdate", resourceCulture);
            }
        }
        
        public static string OptionPromptUpdate {
            get {
                return ResourceManager.GetString("OptionPromptUpdate", resourceCulture);
            }
        }
        
        public static string UIContinue {
            get {
                return ResourceManager.GetString("UIContinue", resourceCulture);
            }
        }
        
        public static string UIUpdate {
            get {
                return ResourceManager.GetString("UIUpdate", resourceCulture);
            }
        }
        
        public static string AskEditIntegratedSecuritySettings {
            get {
                return ResourceManager.GetString("AskEditIntegratedSecuritySettings", resourceCulture);
            }
        }
        
        public static string UIEditActions {
            get {
                return ResourceManager.GetString("UIEditActions", resourceCulture);
            }
        }
        
        public static string UIGAMEditTitle {
            get {
                return ResourceManager.GetString("UIGAMEditTitle", resourceCulture);
            }
        }
        
        public static string UIGAMUpdateTitle {
            get {
                return ResourceManager.GetString("UIGAMUpdateTitle", resourceCulture);
            }
        }
        
        public static string UIInstallationActions {
            get {
                return ResourceManager.GetString("UIInstallationActions", resourceCulture);
            }
        }
        
        public static string CannotReplicateApplicationFileToJavaServer {
            get {
                return ResourceManager.GetString("CannotReplicateApplicationFileToJavaServer", resourceCulture);
            }
        }
        
        public static string CannotReplicateConnectionFileToJavaServer {
            get {
                return ResourceManager.GetString("CannotReplicateConnectionFileToJavaServer", resourceCulture);
            }
        }
        
        public static string KbConfiguredToNotConnectWithGamDb {
            get {
                return ResourceManager.GetString("KbConfiguredToNotConnectWithGamDb", resourceCulture);
            }
        }
        
        public static string NoCreatedGamTablesWithoutConnection {
            get {
                return ResourceManager.GetString("NoCreatedGamTablesWithoutConnection", resourceCulture);
            }
        }
        
        public static string GAMTableCreationDisabled {
            get {
                return ResourceManager.GetString("GAMTableCreationDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// One value for {0}; like every short overload here, it delegates to the provider overload
        /// with Culture so the two stay consistent.
        /// </summary>
        public static string FormatGAMTableCreationDisabled(object arg0) {
            return FormatGAMTableCreationDisabled(Culture, arg0);
        }
        
        public static string FormatGAMTableCreationDisabled(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, GAMTableCreationDisabled, arg0);
        }
        
        public static string NotInitiatedGamMetadaWithoutConnection {
            get {
                return ResourceManager.GetString("NotInitiatedGamMetadaWithoutConnection", resourceCulture);
            }
        }
        
        public static string NotRegisteredGamApplicationsWithoutConnection {
            get {
                return ResourceManager.GetString("NotRegisteredGamApplicationsWithoutConnection", resourceCulture);
            }
        }
        
        public static string NotRegisteredGamPermissionsWithoutConnection {
            get {
                return ResourceManager.GetString("NotRegisteredGamPermissionsWithoutConnection", resourceCulture);
            }
        }
        
        public static string GAMReorganizeDBPropertyDescription {
            get {
                return ResourceManager.GetString("GAMReorganizeDBPropertyDescription", resourceCulture);
            }
        }
        
        public static string GAMReorganizeDBPropertyDisplayName {
            get {
                return ResourceManager.GetString("GAMReorganizeDBPropertyDisplayName", resourceCulture);
            }
        }
        
        public static string CouldNotRemoveGamCacheError {
            get {
                return ResourceManager.GetString("CouldNotRemoveGamCacheError", resourceCulture);
            }
        }
        
        /// <summary>
        /// One argument; a template that needed a second value would require another parameter
        /// here, since a placeholder index beyond the supplied arguments throws FormatException.
        /// </summary>
        public static string FormatCouldNotRemoveGamCacheError(object arg0) {
            return FormatCouldNotRemoveGamCacheError(Culture, arg0);
        }
        
        public static string FormatCouldNotRemoveGamCacheError(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldNotRemoveGamCacheError, arg0);
        }
        
        /// <summary>
        /// Looked up fresh on each access, so a change to Culture affects only texts read after the
        /// change.
        /// </summary>
        public static string UICancelButtonText {
            get {
                return ResourceManager.GetString("UICancelButtonText", resourceCulture);
            }
        }
        
        public static string UISaveButtonText {
            get {
                return ResourceManager.GetString("UISaveButtonText", resourceCulture);
            }
        }
        
        public static string UIClientId {
            get {
                return ResourceManager.GetString("UIClientId", resourceCulture);
            }
        }
        
        public static string UIClientSecret {
            get {
                return ResourceManager.GetString("UIClientSecret", resourceCulture);
            }
        }
        
        public static string UIUpdateApplicationMsg {
            get {
                return ResourceManager.GetString("UIUpdateApplicationMsg", resourceCulture);
            }
        }
        
        public static string UIUpdateClientDialogTitle {
            get {
                return ResourceManager.GetString("UIUpdateClientDialogTitle", resourceCulture);
            }
        }
        
        public static string UIRepairAction {
            get {
                return ResourceManager.GetString("UIRepairAction", resourceCulture);
            }
        }
        
        public static string SecurityUpdateClientIdAndSecret {
            get {
                return ResourceManager.GetString("SecurityUpdateClientIdAndSecret", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key takes one argument, while the _Applications and _Permissions keys below are
        /// separate entries read without arguments.
        /// </summary>
        public static string NoReorgAndImportingSomething {
            get {
                return ResourceManager.GetString("NoReorgAndImportingSomething", resourceCulture);
            }
        }
        
        public static string FormatNoReorgAndImportingSomething(object arg0) {
            return FormatNoReorgAndImportingSomething(Culture, arg0);
        }
        
        public static string FormatNoReorgAndImportingSomething(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NoReorgAndImportingSomething, arg0);
        }
        
        public static string NoReorgAndGeneratingConnectionFile {
            get {
                return ResourceManager.GetString("NoReorgAndGeneratingConnectionFile", resourceCulture);
            }
        }
        
        public static string NoReorgAndImportingSomething_Applications {
            get {
                return ResourceManager.GetString("NoReorgAndImportingSomething_Applications", resourceCulture);
            }
        }
        
        public static string NoReorgAndImportingSomething_Permissions {
            get {
                return ResourceManager.GetString("NoReorgAndImportingSomething_Permissions", resourceCulture);
            }
        }
        
        public static string DuplicatedClientIdAndDiffProps {
            get {
                return ResourceManager.GetString("DuplicatedClientIdAndDiffProps", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three arguments fill {0} through {2}, all formatted with Culture.
        /// </summary>
        public static string FormatDuplicatedClientIdAndDiffProps(object arg0, object arg1, object arg2) {
            return FormatDuplicatedClientIdAndDiffProps(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatDuplicatedClientIdAndDiffProps(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, DuplicatedClientIdAndDiffProps, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Reading this property directly returns the template without substitution; the helpers
        /// below fill it in.
        /// </summary>
        public static string WrnNoLoginObjectSetted {
            get {
                return ResourceManager.GetString("WrnNoLoginObjectSetted", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as the pair above: three values in order, with Culture as the provider.
        /// </summary>
        public static string FormatWrnNoLoginObjectSetted(object arg0, object arg1, object arg2) {
            return FormatWrnNoLoginObjectSetted(Culture, arg0, arg1, arg2);
        }
        
        public static string FormatWrnNoLoginObjectSetted(global::System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, WrnNoLoginObjectSetted, arg0, arg1, arg2);
        }
        
        public static string SDLoginObjectRequired {
            get {
                return ResourceManager.GetString("SDLoginObjectRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only helpers in this class with four arguments, filling {0} through {3}; the
        /// template may use fewer of these indexes than are supplied without error, but not more.
        /// </summary>
        public static string FormatSDLoginObjectRequired(object arg0, object arg1, object arg2, object arg3) {
            return FormatSDLoginObjectRequired(Culture, arg0, arg1, arg2, arg3);
        }
        
        public static string FormatSDLoginObjectRequired(global::System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, SDLoginObjectRequired, arg0, arg1, arg2, arg3);
        }
    }
}
