/*
 * Provides the localized message texts in the Messages resource set, plus helpers that fill their
 * placeholders. Each text property reads one key from a shared CachingResourceManager using the
 * class-wide culture. Its matching Format method passes that text to string.Format as the
 * template, together with the caller's arguments. The overload without a provider forwards Culture
 * as the format provider. As a result, the same culture field controls both which text is chosen
 * and how numbers and dates in the arguments are formatted.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Jalnora.Common.Localization;

namespace Jalnora.LibraryDeployer.Resources {
    
    public static class Messages {
        
        /// <summary>
        /// Null until the first ResourceManager read. After that it is shared by every text
        /// property and, through them, by every Format method.
        /// </summary>
        private static CachingResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set. Both GetString and the provider-less Format overloads use
        /// this one value.
        /// </summary>
        private static CultureInfo resourceCulture;
        
        /// <summary>
        /// Lazily creates the manager from the Messages base name in this class's assembly. The
        /// base name must match the embedded resource name exactly.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager is stored only once it has been fully constructed.
                    CachingResourceManager temp = new CachingResourceManager("Jalnora.LibraryDeployer.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting this changes both the resource culture and the default format provider. With a
        /// null provider, string.Format uses the current culture.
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

	public static string CreateTables {
            get {
                return ResourceManager.GetString("CreateTables", resourceCulture);
            }
        }

	/// <summary>
	/// Reads CreateTables through Culture and fills placeholder {0} with arg0. For example, an arg0
	/// of "lib" replaces every {0} in the template.
	/// </summary>
	public static string FormatCreateTables(object arg0) {
            return FormatCreateTables(Culture, arg0);
        }

	/// <summary>
	/// The template is read fresh on every call. If the key resolves to null, string.Format throws
	/// ArgumentNullException, and a template that refers to {1} or higher throws FormatException,
	/// because only one argument is supplied.
	/// </summary>
	public static string FormatCreateTables(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CreateTables, new object[] {
                    arg0});
        }

	public static string CurrentRuntimeVersion {
            get {
                return ResourceManager.GetString("CurrentRuntimeVersion", resourceCulture);
            }
        }

	/// <summary>
	/// Two arguments, so the template may use {0} and {1}. Any higher index makes string.Format
	/// throw FormatException.
	/// </summary>
	public static string FormatCurrentRuntimeVersion(object arg0, object arg1) {
            return FormatCurrentRuntimeVersion(Culture, arg0, arg1);
        }

	/// <summary>
	/// The arguments are put into the array in order, so arg0 fills {0} and arg1 fills {1}.
	/// </summary>
	public static string FormatCurrentRuntimeVersion(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CurrentRuntimeVersion, new object[] {
                    arg0,
                    arg1});
        }

	public static string ExecutingDataReorg {
            get {
                return ResourceManager.GetString("ExecutingDataReorg", resourceCulture);
            }
        }

	/// <summary>
	/// A single-argument helper that uses Culture as the provider for both the template lookup and
	/// the formatting.
	/// </summary>
	public static string FormatExecutingDataReorg(object arg0) {
            return FormatExecutingDataReorg(Culture, arg0);
        }

	public static string FormatExecutingDataReorg(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExecutingDataReorg, new object[] {
                    arg0});
        }

	public static string ExecutingTablesReorg {
            get {
                return ResourceManager.GetString("ExecutingTablesReorg", resourceCulture);
            }
        }

	public static string FormatExecutingTablesReorg(object arg0) {
            return FormatExecutingTablesReorg(Culture, arg0);
        }

	/// <summary>
	/// The same pattern as the other single-argument helpers: the template comes from
	/// ExecutingTablesReorg and arg0 fills {0}.
	/// </summary>
	public static string FormatExecutingTablesReorg(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExecutingTablesReorg, new object[] {
                    arg0});
        }

	/// <summary>
	/// Has no Format helper, so callers receive the text with no substitution applied.
	/// </summary>
	public static string JavaPlatform {
            get {
                return ResourceManager.GetString("JavaPlatform", resourceCulture);
            }
        }

	public static string LibraryDeployment {
            get {
                return ResourceManager.GetString("LibraryDeployment", resourceCulture);
            }
        }

	/// <summary>
	/// Forwards Culture as the provider. When Culture is null, formatting follows the current
	/// culture.
	/// </summary>
	public static string FormatLibraryDeployment(object arg0) {
            return FormatLibraryDeployment(Culture, arg0);
        }

	public static string FormatLibraryDeployment(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, LibraryDeployment, new object[] {
                    arg0});
        }

	/// <summary>
	/// Read as-is, with no companion Format method.
	/// </summary>
	public static string NetPlatform {
            get {
                return ResourceManager.GetString("NetPlatform", resourceCulture);
            }
        }

	public static string NoRuntimeVersion {
            get {
                return ResourceManager.GetString("NoRuntimeVersion", resourceCulture);
            }
        }

	public static string FormatNoRuntimeVersion(object arg0) {
            return FormatNoRuntimeVersion(Culture, arg0);
        }

	/// <summary>
	/// Fills {0} in NoRuntimeVersion. A template that uses more indexes than the one argument
	/// supplied will throw.
	/// </summary>
	public static string FormatNoRuntimeVersion(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NoRuntimeVersion, new object[] {
                    arg0});
        }

	public static string RetrieveRuntimeVersionDB {
            get {
                return ResourceManager.GetString("RetrieveRuntimeVersionDB", resourceCulture);
            }
        }

	public static string FormatRetrieveRuntimeVersionDB(object arg0) {
            return FormatRetrieveRuntimeVersionDB(Culture, arg0);
        }

	/// <summary>
	/// The template for RetrieveRuntimeVersionDB has one slot, and arg0 fills {0}.
	/// </summary>
	public static string FormatRetrieveRuntimeVersionDB(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, RetrieveRuntimeVersionDB, new object[] {
                    arg0});
        }

	/// <summary>
	/// Returned unformatted. Any braces in the text are left as they are because string.Format is
	/// never applied.
	/// </summary>
	public static string UnexpectedError {
            get {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }

	public static string UpdateStaticMetadata {
            get {
                return ResourceManager.GetString("UpdateStaticMetadata", resourceCulture);
            }
        }

	public static string FormatUpdateStaticMetadata(object arg0) {
            return FormatUpdateStaticMetadata(Culture, arg0);
        }

	/// <summary>
	/// One argument, so only {0} may appear in the UpdateStaticMetadata template.
	/// </summary>
	public static string FormatUpdateStaticMetadata(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, UpdateStaticMetadata, new object[] {
                    arg0});
        }

	public static string UpgradeTables {
            get {
                return ResourceManager.GetString("UpgradeTables", resourceCulture);
            }
        }

	/// <summary>
	/// The only helper with three arguments. arg0, arg1 and arg2 fill {0}, {1} and {2} in that
	/// order.
	/// </summary>
	public static string FormatUpgradeTables(object arg0, object arg1, object arg2) {
            return FormatUpgradeTables(Culture, arg0, arg1, arg2);
        }

	/// <summary>
	/// The order of the array decides which value lands in which slot, so swapping arguments at a
	/// call site swaps them in the message.
	/// </summary>
	public static string FormatUpgradeTables(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, UpgradeTables, new object[] {
                    arg0,
                    arg1,
                    arg2});
        }
        
        /// <summary>
        /// Plain lookup with no placeholders filled.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
