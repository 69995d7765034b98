/*
 * Defines the allowed settings of a C# generator configuration as two groups nested under
 * Properties. The CSHARP group holds enums whose members each carry an EnumerationValue attribute
 * giving the code for that choice. Most codes are short strings such as "Yes", "N" or "UMPV"; two
 * enums use integers. The CSHARPCF group holds string constants that are property keys, and
 * several keys are followed by a nested _Values class whose constants are the codes that key
 * accepts. The types only supply names and codes. Some code sets appear in both groups with
 * identical strings, so changing one set without the other makes them disagree.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CSHARP
		{
			/// <summary>
			/// Members are listed in the string order of their codes ("0", "1", "10", "11", ...),
			/// not numeric order, and have no explicit underlying values, so each member's integer
			/// is its position. F10 is therefore 2 and F2 is 12, while their codes are "10" and
			/// "2". A cast such as (PromptKey_Enum)2 gives F10, so mapping between key numbers and
			/// members has to go through the attribute codes. Inserting a member shifts the integer
			/// of every member after it.
			/// </summary>
			public enum PromptKey_Enum
			{
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				/// <summary>
				/// F13ShiftF1 through F24ShiftF12 carry codes "13" to "24". Each name pairs a
				/// function key with the Shift key plus the key twelve lower: F17ShiftF5 has code
				/// "17", and 17 minus 12 is 5.
				/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1,
				[EnumerationValue("14")]
				F14ShiftF2,
				[EnumerationValue("15")]
				F15ShiftF3,
				[EnumerationValue("16")]
				F16ShiftF4,
				[EnumerationValue("17")]
				F17ShiftF5,
				[EnumerationValue("18")]
				F18ShiftF6,
				[EnumerationValue("19")]
				F19ShiftF7,
				[EnumerationValue("2")]
				F2,
				[EnumerationValue("20")]
				F20ShiftF8,
				[EnumerationValue("21")]
				F21ShiftF9,
				[EnumerationValue("22")]
				F22ShiftF10,
				[EnumerationValue("23")]
				F23ShiftF11,
				[EnumerationValue("24")]
				F24ShiftF12,
				[EnumerationValue("3")]
				F3,
				[EnumerationValue("4")]
				F4,
				[EnumerationValue("5")]
				F5,
				[EnumerationValue("6")]
				F6,
				[EnumerationValue("7")]
				F7,
				[EnumerationValue("8")]
				F8,
				[EnumerationValue("9")]
				F9,
				/// <summary>
				/// None has the letter code "N", which is separate from Disabled's "0"; the two
				/// stay distinct choices.
				/// </summary>
				[EnumerationValue("N")]
				None,
				/// <summary>
				/// The code "UMPV" is used for every UseEnvironmentPropertyValue member and
				/// constant in this file.
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// These are three choices in code order "No", "UMPV", "Yes", so No has the underlying
			/// value 0 and Yes has 2.
			/// </summary>
			public enum ReadUncommitedForBusinessComponent_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// This enum has the same codes and order as the business component enum above, but it
			/// is a separate type, so a value of one cannot be assigned to the other without a
			/// conversion.
			/// </summary>
			public enum ReadUncommitedForDataProvider_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// This enum has the same 27 codes as PromptKey_Enum in the same order, so a member
			/// name such as F2 has the same code and the same integer (12) in every key enum here.
			/// The RefreshKey key below ("KEY_REFRESH") has no _Values class of its own.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				[EnumerationValue("13")]
				F13ShiftF1,
				[EnumerationValue("14")]
				F14ShiftF2,
				[EnumerationValue("15")]
				F15ShiftF3,
				[EnumerationValue("16")]
				F16ShiftF4,
				[EnumerationValue("17")]
				F17ShiftF5,
				[EnumerationValue("18")]
				F18ShiftF6,
				[EnumerationValue("19")]
				F19ShiftF7,
				[EnumerationValue("2")]
				F2,
				[EnumerationValue("20")]
				F20ShiftF8,
				[EnumerationValue("21")]
				F21ShiftF9,
				[EnumerationValue("22")]
				F22ShiftF10,
				[EnumerationValue("23")]
				F23ShiftF11,
				[EnumerationValue("24")]
				F24ShiftF12,
				[EnumerationValue("3")]
				F3,
				[EnumerationValue("4")]
				F4,
				[EnumerationValue("5")]
				F5,
				[EnumerationValue("6")]
				F6,
				[EnumerationValue("7")]
				F7,
				[EnumerationValue("8")]
				F8,
				[EnumerationValue("9")]
				F9,
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// The codes "Published" and "Subscribed" do not match the member names
			/// YesPublishedDatabase and YesSubscribedDatabase. ReorganizeServerTables_Values under
			/// the "CS_REORG" key holds the same four codes.
			/// </summary>
			public enum ReorganizeServerTables_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Published")]
				YesPublishedDatabase,
				[EnumerationValue("Subscribed")]
				YesSubscribedDatabase,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// This enum has the same code layout as PromptKey_Enum: Disabled is 0, F2 is 12 with
			/// code "2", and UseEnvironmentPropertyValue is 26.
			/// </summary>
			public enum RetrieveKey_Enum
			{
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				[EnumerationValue("13")]
				F13ShiftF1,
				[EnumerationValue("14")]
				F14ShiftF2,
				[EnumerationValue("15")]
				F15ShiftF3,
				[EnumerationValue("16")]
				F16ShiftF4,
				[EnumerationValue("17")]
				F17ShiftF5,
				[EnumerationValue("18")]
				F18ShiftF6,
				[EnumerationValue("19")]
				F19ShiftF7,
				[EnumerationValue("2")]
				F2,
				[EnumerationValue("20")]
				F20ShiftF8,
				[EnumerationValue("21")]
				F21ShiftF9,
				[EnumerationValue("22")]
				F22ShiftF10,
				[EnumerationValue("23")]
				F23ShiftF11,
				[EnumerationValue("24")]
				F24ShiftF12,
				[EnumerationValue("3")]
				F3,
				[EnumerationValue("4")]
				F4,
				[EnumerationValue("5")]
				F5,
				[EnumerationValue("6")]
				F6,
				[EnumerationValue("7")]
				F7,
				[EnumerationValue("8")]
				F8,
				[EnumerationValue("9")]
				F9,
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// This is the only member, with underlying value 0, so default(SearchEngine_Enum) is
			/// Lucene.
			/// </summary>
			public enum SearchEngine_Enum
			{
				[EnumerationValue("SEARCH_ENGINE_LUCENE")]
				Lucene
			}
			/// <summary>
			/// A true/false choice is encoded as "0" and "1", plus a third UMPV choice. The
			/// underlying values are False 0, True 1 and UseEnvironmentPropertyValue 2.
			/// </summary>
			public enum Searchable_Enum
			{
				[EnumerationValue("0")]
				False,
				[EnumerationValue("1")]
				True,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// This enum has the same 27-code layout as the other key enums, so members cannot be
			/// found by casting a key number.
			/// </summary>
			public enum SelectKey_Enum
			{
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				[EnumerationValue("13")]
				F13ShiftF1,
				[EnumerationValue("14")]
				F14ShiftF2,
				[EnumerationValue("15")]
				F15ShiftF3,
				[EnumerationValue("16")]
				F16ShiftF4,
				[EnumerationValue("17")]
				F17ShiftF5,
				[EnumerationValue("18")]
				F18ShiftF6,
				[EnumerationValue("19")]
				F19ShiftF7,
				[EnumerationValue("2")]
				F2,
				[EnumerationValue("20")]
				F20ShiftF8,
				[EnumerationValue("21")]
				F21ShiftF9,
				[EnumerationValue("22")]
				F22ShiftF10,
				[EnumerationValue("23")]
				F23ShiftF11,
				[EnumerationValue("24")]
				F24ShiftF12,
				[EnumerationValue("3")]
				F3,
				[EnumerationValue("4")]
				F4,
				[EnumerationValue("5")]
				F5,
				[EnumerationValue("6")]
				F6,
				[EnumerationValue("7")]
				F7,
				[EnumerationValue("8")]
				F8,
				[EnumerationValue("9")]
				F9,
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// This is a two-choice enum with no UMPV member; No is 0 and therefore the default.
			/// </summary>
			public enum ShowPrinterDialogOnReports_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// The codes are "No", "UMPV" and "Yes". The matching key ShowWeekNumbers below is
			/// "WNUM_DATEPICKER" and has no _Values class.
			/// </summary>
			public enum ShowWeekNumbers_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// The codes are the plain "No" and "Yes", but the members are named
			/// AllowsNonStandardFunctionsWhenSpecifying and
			/// ErrorOnNonStandardFunctionsWhenSpecifying. Code written against the strings must
			/// read "Yes" as the second of these. The StandardFunctions key ("STD_FUNC") has no
			/// _Values class.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue("No")]
				AllowsNonStandardFunctionsWhenSpecifying,
				[EnumerationValue("Yes")]
				ErrorOnNonStandardFunctionsWhenSpecifying
			}
			/// <summary>
			/// Unlike the string-coded enums, this one passes integers to the attribute and sets
			/// each underlying value equal to its code (NetFramework 1, NetCompactFramework 2). No
			/// member is 0, so default(TargetFramework_Enum) is an unnamed value.
			/// </summary>
			public enum TargetFramework_Enum
			{
				[EnumerationValue(1)]
				NetFramework = 1,
				[EnumerationValue(2)]
				NetCompactFramework = 2
			}
			/// <summary>
			/// The codes "GX", "No" and "Yes" map to AllFilesExceptDataViews, NoFiles and AllFiles.
			/// TransactionalIntegrity_Values under the "COMMITMENT" key holds the same three
			/// strings.
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
				[EnumerationValue("GX")]
				AllFilesExceptDataViews,
				[EnumerationValue("No")]
				NoFiles,
				[EnumerationValue("Yes")]
				AllFiles
			}
			/// <summary>
			/// This enum has the same layout as the other key enums: "0" through "24", then "N" and
			/// "UMPV".
			/// </summary>
			public enum UpdateKey_Enum
			{
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				[EnumerationValue("13")]
				F13ShiftF1,
				[EnumerationValue("14")]
				F14ShiftF2,
				[EnumerationValue("15")]
				F15ShiftF3,
				[EnumerationValue("16")]
				F16ShiftF4,
				[EnumerationValue("17")]
				F17ShiftF5,
				[EnumerationValue("18")]
				F18ShiftF6,
				[EnumerationValue("19")]
				F19ShiftF7,
				[EnumerationValue("2")]
				F2,
				[EnumerationValue("20")]
				F20ShiftF8,
				[EnumerationValue("21")]
				F21ShiftF9,
				[EnumerationValue("22")]
				F22ShiftF10,
				[EnumerationValue("23")]
				F23ShiftF11,
				[EnumerationValue("24")]
				F24ShiftF12,
				[EnumerationValue("3")]
				F3,
				[EnumerationValue("4")]
				F4,
				[EnumerationValue("5")]
				F5,
				[EnumerationValue("6")]
				F6,
				[EnumerationValue("7")]
				F7,
				[EnumerationValue("8")]
				F8,
				[EnumerationValue("9")]
				F9,
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// The codes are spelled "NO" and "YES" in capitals, unlike the "No" and "Yes" of most
			/// sets here; GenerateDeveloperMenuMakefile_Values is the other capitalised pair.
			/// </summary>
			public enum UseClientLoginAsUseridServer_Enum
			{
				[EnumerationValue("NO")]
				No,
				[EnumerationValue("YES")]
				Yes
			}
			/// <summary>
			/// This is a two-choice enum with "No" and "Yes" codes and no UMPV member; No is 0.
			/// </summary>
			public enum UseNativeSoap_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			public enum UseNetControls_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// The only member has underlying value 2010, equal to its integer code, so the enum's
			/// zero value is unnamed.
			/// </summary>
			public enum VsVersion_Enum
			{
				[EnumerationValue(2010)]
				V_2010 = 2010
			}
			/// <summary>
			/// The codes share the prefix "idWebServer_", and member names do not follow the
			/// suffix. For example, "idWebServer_WEBRICK" is ThinHttpServer and
			/// "idWebServer_WEBDEV2" is WebDevWebServer2. Members follow code order, so
			/// ApacheHttpServer is 0.
			/// </summary>
			public enum WebServer_Enum
			{
				[EnumerationValue("idWebServer_APACHE")]
				ApacheHttpServer,
				[EnumerationValue("idWebServer_IIS")]
				InternetInformationServer,
				[EnumerationValue("idWebServer_WEBDEV")]
				AspNetDevelopmentWebServer,
				[EnumerationValue("idWebServer_WEBDEV2")]
				WebDevWebServer2,
				[EnumerationValue("idWebServer_WEBRICK")]
				ThinHttpServer
			}
		}
		public partial class CSHARPCF
		{
			/// <summary>
			/// Each constant outside a _Values class is a property key, and the key text is not
			/// derived from the constant name. AssembliesStructure is "ASSEMBLIES_STRUCTURE", but
			/// LogLevel is "threshold". Being const, these strings are embedded in referencing
			/// assemblies at compile time, so changing a key needs those assemblies rebuilt.
			/// </summary>
			public const string AssembliesStructure = "ASSEMBLIES_STRUCTURE";
			/// <summary>
			/// _Values classes hold string constants rather than enum members, so a setting stays a
			/// plain string and the compiler does not limit it to the listed codes.
			/// </summary>
			public class AssembliesStructure_Values 
			{	 public const string ByFolder = "FOLDERS";
				 public const string ByMain = "MAIN";
			}
			 
			public const string AssemblyVersionNumber = "ASSEMBLY_VERSION";
			 
			/// <summary>
			/// This key accepts the common three-way No/UMPV/Yes set.
			/// </summary>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			public class AssignFunctionKeysToStandardEvents_Values 
			{	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			/// <summary>
			/// The key "AttWidthScale" is in mixed case. The values V_1x and V_2x are the bare
			/// digits "1" and "2".
			/// </summary>
			public const string AutomaticWidthScaleFactor = "AttWidthScale";

			public class AutomaticWidthScaleFactor_Values 
			{	 public const string V_1x = "1";
				 public const string V_2x = "2";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			/// <summary>
			/// The key "AutomaticPrompts" shares no word with the constant name
			/// GeneratePromptPrograms, so a search by constant name will not find the key text.
			/// </summary>
			public const string GeneratePromptPrograms = "AutomaticPrompts";

			public class GeneratePromptPrograms_Values 
			{	 public const string No = "No";
				 public const string Yes = "Yes";
			}
			 
			/// <summary>
			/// Auto is stored as the code "Yes", so a read value of "Yes" means Auto for this key.
			/// </summary>
			public const string ScrollableForm = "AUTOSCROLL_FORM";
			public class ScrollableForm_Values
			 {	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Auto = "Yes";
			}
			 
			public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";
			 
			/// <summary>
			/// This setting uses "0" and "1" rather than "No" and "Yes"; DeployRequiredSdks_Values
			/// does the same.
			/// </summary>
			public const string EnableDatabaseAccessCaching = "CACHING";
			public class EnableDatabaseAccessCaching_Values 
			{	 public const string No = "0";
				 public const string Yes = "1";
			}
			 
			public const string DeviceInstallationDirectory = "CF_DEVICE_BASEDIR";
			 
			/// <summary>
			/// The values match TransactionalIntegrity_Enum's codes one for one.
			/// </summary>
			public const string TransactionalIntegrity = "COMMITMENT";
			public class TransactionalIntegrity_Values
			 {	 public const string AllFilesExceptDataViews = "GX";
				 public const string NoFiles = "No";
				 public const string AllFiles = "Yes";
			}
			 
			public const string CompilerPath = "Compiler";
			/// <summary>
			/// The key "CONFIRM" is a different setting from Confirmation's "ConfirmTransaction"
			/// below.
			/// </summary>
			public const string CompatibilityConfirmation = "CONFIRM";
			public class CompatibilityConfirmation_Values
			 {	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			/// <summary>
			/// The four codes are "All", "NoFirst", "None" and "UMPV". Here "None" is NeverPrompt,
			/// unlike the "N" that None uses in the key sets.
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";
			public class Confirmation_Values
			 {	 public const string AlwaysPrompt = "All";
				 public const string DoNotPromptOnFirstLevel = "NoFirst";
				 public const string NeverPrompt = "None";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			public const string CreateDatabaseOptions = "CreateDataBaseOptions";
			 
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";
			 
			/// <summary>
			/// The keys from here through Publisher all begin with "CS_PUB" and come in user id and
			/// password pairs for the publisher, the distributor and the internet publication.
			/// </summary>
			public const string PublisherDatabase = "CS_PUB_DB";
			 
			public const string Distributor = "CS_PUB_DISTR";
			 
			public const string DistributorUserPassword = "CS_PUB_DISTR_PASS";
			 
			public const string DistributorUserId = "CS_PUB_DISTR_USER";
			 
			public const string PublicationInternetUserPassowrd = "CS_PUB_INTPASS";
			 
			public const string PublicationInternetUserId = "CS_PUB_INTUSER";
			 
			public const string PublicationName = "CS_PUB_NAME";
			 
			public const string PublisherUserPassowrd = "CS_PUB_PASS";
			 
			public const string PublisherInternetUrl = "CS_PUB_URL";
			 
			public const string PublisherUserId = "CS_PUB_USER";
			 
			public const string Publisher = "CS_PUBLISHER";
			 
			/// <summary>
			/// This is the "CS_REORG" key; its four codes equal those of
			/// ReorganizeServerTables_Enum.
			/// </summary>
			public const string ReorganizeServerTables = "CS_REORG";
			public class ReorganizeServerTables_Values 
			{	 public const string No = "No";
				 public const string YesPublishedDatabase = "Published";
				 public const string YesSubscribedDatabase = "Subscribed";
				 public const string Yes = "Yes";
			}

			public const string CompilerFlags = "CSHARP_COMPILER_FLAGS";
			 
			public const string NetApplicationNamespace = "CSHARP_NAME_SPACE";
			 
			/// <summary>
			/// Each two-digit-year member has a four-digit-year partner whose code adds "4": MmDdYy
			/// is "ENG" and MmDdYyyy is "ENG4", DdMmYy is "SPA" and DdMmYyyy is "SPA4".
			/// LanguageDependent is "L".
			/// </summary>
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			public class DateFormatInCtodFunction_Values 
			{	 public const string MmDdYy = "ENG";
				 public const string MmDdYyyy = "ENG4";
				 public const string LanguageDependent = "L";
				 public const string DdMmYy = "SPA";
				 public const string DdMmYyyy = "SPA4";
				 public const string YyyyMmDd = "Y4MD";
				 public const string YyMmDd = "YMD";
			}
			 
			/// <summary>
			/// "No" means JoinTablesOnTheClient and "Yes" means JoinTablesOnTheServer, so the code
			/// alone does not tell where the join runs.
			/// </summary>
			public const string JoinManagement = "DBMS_JOINS";
			public class JoinManagement_Values 
			{	 public const string JoinTablesOnTheClient = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string JoinTablesOnTheServer = "Yes";
			}
			 
			public const string DeployRequiredSdks = "DEPLOY_MOBILE_SDK";
			public class DeployRequiredSdks_Values 
			{	
				 public const string No = "0";
				 public const string Yes = "1";
			}
			 
			public const string Device = "Device";
			 
			/// <summary>
			/// The codes are capitalised "NO" and "YES", like UseClientLoginAsUseridServer_Enum.
			/// </summary>
			public const string GenerateDeveloperMenuMakefile = "DMENU_MAK";
			public class GenerateDeveloperMenuMakefile_Values 
			{	 public const string No = "NO";
				 public const string Yes = "YES";
			}
			 
			/// <summary>
			/// The codes mix case and underscores exactly as written: "Change_level", "Exit_form",
			/// "None".
			/// </summary>
			public const string EscKeyAction = "ESCAPE_FUNCTION";
			public class EscKeyAction_Values 
			{	 public const string ChangeLevel = "Change_level";
				 public const string ExitForm = "Exit_form";
				 public const string None = "None";
			}
			 
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			public class ExpandDynamicCalls_Values 
			{	 public const string No = "No";
				 public const string Yes = "Yes";
			}
			 
			/// <summary>
			/// The key is "FC_READONLY" and the codes are the capitalised words "GRAYED" and
			/// "ORIGINAL".
			/// </summary>
			public const string ColorInReadOnlyFields = "FC_READONLY";
			public class ColorInReadOnlyFields_Values 
			{	 public const string GrayedWindowsDefault = "GRAYED";
				 public const string Original = "ORIGINAL";
			}
			 
			/// <summary>
			/// Seven codes, some not words. KeyDownArrowUpArrowTabShiftTab is "+" while
			/// KeyTabShiftTab is "Only+". EnterDownArrowUpArrowTabShiftTab is "Enter" while
			/// EnterTabShiftTab is "TabEnter".
			/// </summary>
			public const string FieldExit = "FIELD_EXIT";
			public class FieldExit_Values 
			{	 public const string KeyDownArrowUpArrowTabShiftTab = "+";
				 public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				 public const string FoxPro26Generator = "fpw_comp";
				 public const string PassingLastChar = "last_char";
				 public const string KeyTabShiftTab = "Only+";
				 public const string TabShiftTab = "Tab";
				 public const string EnterTabShiftTab = "TabEnter";
			}
			 
			/// <summary>
			/// The key text "FIELD_TO_FIELD" differs from the constant name ClientSideValidation.
			/// </summary>
			public const string ClientSideValidation = "FIELD_TO_FIELD";
			public class ClientSideValidation_Values
			 {	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			/// <summary>
			/// The codes are the day names "Monday" and "Sunday", plus "UMPV".
			/// </summary>
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			public class FirstDayOfWeek_Values 
			{	 public const string Monday = "Monday";
				 public const string Sunday = "Sunday";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			public const string HardlyEverTtlMins = "HARDLY_EVER_TTL";
			 
			/// <summary>
			/// The only two codes are "WEBHTML" and "WINHTML"; there is no UMPV option.
			/// </summary>
			public const string HelpMode = "HELP_MODE";
			public class HelpMode_Values
			 {	 public const string WebHtmlHelp = "WEBHTML";
				 public const string WindowsHtmlHelp = "WINHTML";
			}
			 
			public const string HelpKeyword = "HelpKeyword";
			 
			/// <summary>
			/// The key "Hint_firstrows" mixes case and underscore.
			/// </summary>
			public const string FastFirstRows = "Hint_firstrows";
			public class FastFirstRows_Values
			 {	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			public class EnableDatepicker_Values 
			{	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
			public class InitializeNotReferencedAttributes_Values 
			{	 public const string No = "No";
				 public const string UseEnvironmentPropertyValue = "UMPV";
				 public const string Yes = "Yes";
			}
			 
			public const string IsWebGenerator = "IS_WEB_GEN";
			 
			/// <summary>
			/// The codes are two letters: "CR" for ReadCommitted and "UR" for ReadUncommitted;
			/// there is no UMPV choice.
			/// </summary>
			public const string IsolationLevel = "ISOLATION_LEVEL";
			public class IsolationLevel_Values 
			{	 public const string ReadCommitted = "CR";
				 public const string ReadUncommitted = "UR";
			}
			 
			/// <summary>
			/// "Default" (UseDefaultForServer) is a separate code from "UMPV", so the two are
			/// separate options.
			/// </summary>
			public const string JoinType = "JOIN_TYPE";
			public class JoinType_Values 
			{	 public const string UseDefaultForServer = "Default";
				 public const string NaturalJoin = "Natural";
				 public const string OuterJoin = "Outer";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			/// <summary>
			/// These are the same 27 codes as the key enums in CSHARP, as strings; for example,
			/// F13ShiftF1 is "13" and None is "N". As constants, their order has no effect on their
			/// values.
			/// </summary>
			public const string CancelKey = "KEY_CANCEL";
			public class CancelKey_Values
			 {	 public const string Disabled = "0";
				 public const string F1 = "1";
				 public const string F10 = "10";
				 public const string F11 = "11";
				 public const string F12 = "12";
				 public const string F13ShiftF1 = "13";
				 public const string F14ShiftF2 = "14";
				 public const string F15ShiftF3 = "15";
				 public const string F16ShiftF4 = "16";
				 public const string F17ShiftF5 = "17";
				 public const string F18ShiftF6 = "18";
				 public const string F19ShiftF7 = "19";
				 public const string F2 = "2";
				 public const string F20ShiftF8 = "20";
				 public const string F21ShiftF9 = "21";
				 public const string F22ShiftF10 = "22";
				 public const string F23ShiftF11 = "23";
				 public const string F24ShiftF12 = "24";
				 public const string F3 = "3";
				 public const string F4 = "4";
				 public const string F5 = "5";
				 public const string F6 = "6";
				 public const string F7 = "7";
				 public const string F8 = "8";
				 public const string F9 = "9";
				 public const string None = "N";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			/// <summary>
			/// This list is identical to CancelKey_Values, but the classes are independent, so
			/// editing one does not change the other.
			/// </summary>
			public const string EnterKey = "KEY_ENTER";
			public class EnterKey_Values
			 {	 public const string Disabled = "0";
				 public const string F1 = "1";
				 public const string F10 = "10";
				 public const string F11 = "11";
				 public const string F12 = "12";
				 public const string F13ShiftF1 = "13";
				 public const string F14ShiftF2 = "14";
				 public const string F15ShiftF3 = "15";
				 public const string F16ShiftF4 = "16";
				 public const string F17ShiftF5 = "17";
				 public const string F18ShiftF6 = "18";
				 public const string F19ShiftF7 = "19";
				 public const string F2 = "2";
				 public const string F20ShiftF8 = "20";
				 public const string F21ShiftF9 = "21";
				 public const string F22ShiftF10 = "22";
				 public const string F23ShiftF11 = "23";
				 public const string F24ShiftF12 = "24";
				 public const string F3 = "3";
				 public const string F4 = "4";
				 public const string F5 = "5";
				 public const string F6 = "6";
				 public const string F7 = "7";
				 public const string F8 = "8";
				 public const string F9 = "9";
				 public const string None = "N";
				 public const string UseEnvironmentPropertyValue = "UMPV";
			}
			 
			/// <summary>
			/// HelpKey and RefreshKey have no _Values class; RefreshKey_Enum above carries the key
			/// codes.
			/// </summary>
			public const string HelpKey = "KEY_HELP";
			 
			public const string RefreshKey = "KEY_REFRESH";
			 
			public const string LogOutput = "LOG_OUTPUT";
			 
			public const string MainDbms = "MAIN_DBMS";
			 
			public const string MainGenerator = "MAIN_GEN";
			 
			public const string MaximumCachedCursorsPerConnection = "MAX_CURSOR";
			 
			/// <summary>
			/// The key text "MOBILE_VERSION" differs from the constant name TargetPlatform.
			/// </summary>
			public const string TargetPlatform = "MOBILE_VERSION";
			 
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
			 
			public const string OkButton = "OKBUT";
			 
			public const string CopyTableGroups = "Optimize_copy";
			 
			public const string ReorganizationOptions = "ReorganizationOptions";
			 
			public const string ShowForm = "SHOW_FRM";
			 
			public const string SimpleInputPanelActivation = "SIP_ACTIVATION";
			 
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			 
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			 
			public const string ShowStatusBar = "STATUSBAR";
			 
			/// <summary>
			/// The codes for "STD_FUNC" are those of StandardFunctions_Enum.
			/// </summary>
			public const string StandardFunctions = "STD_FUNC";
			 
			public const string GenerateStrongNamedAssemblies = "STRONG_NAMED_ASSEMBLY";
			 
			public const string ClickToSortInGrid = "SUBFILE_ORDER";
			 
			/// <summary>
			/// "threshold" is the only all-lowercase key here.
			/// </summary>
			public const string LogLevel = "threshold";
			 
			public const string TimeToTimeTtlMins = "TIME_TO_TIME_TTL";
			 
			public const string LogFile = "TRACE_FILE";
			 
			public const string CheckTypeErrors = "TYPE_ERRORS";
			 
			/// <summary>
			/// The codes for "WNUM_DATEPICKER" are those of ShowWeekNumbers_Enum.
			/// </summary>
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";
			 
			/// <summary>
			/// The key "YEAR_LIMIT" has no _Values class.
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";

		}
	}
}
