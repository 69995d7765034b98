/*
 * Declares the fixed string codes for a set of configuration properties. The VFP part holds enums
 * whose members each carry an EnumerationValue tag, the code that stands for that choice. The
 * VFPCS part holds the property keys as string constants. Where a key has a fixed set of choices,
 * a nested _Values class of string constants sits next to it. Several VFPCS keys share their name
 * with a VFP enum, such as PrintMethod and PrintMethod_Enum, so the key string and the enum of its
 * values are found by the same name in the two classes.
 */
using System.Xml.Serialization;
using Jalnora.Common;

namespace CaldaTro.Common
{
	#region Constants

	public partial class Properties
	{
		public partial class VFP
		{
			/// <summary>
			/// Members are ordered by the text of their tags ("0", "1", "10", "11", … "2", "20",
			/// …), not by key number, so the implicit integer values don't match the key numbers.
			/// Traced: Disabled is 0, F1 is 1, F10 is 2, F19ShiftF7 is 11, F2 is 12, F24ShiftF12 is
			/// 17, F3 is 18, F9 is 24. Inserting or reordering members shifts every later integer,
			/// so any stored integer form of this enum would change meaning. An unset field of this
			/// type is Disabled.
			/// </summary>
			public enum NextRecordKey_Enum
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
				/// The tags "13" to "24" run on past F12, and each of these member names also gives
				/// Shift plus F1 to F12 for the same tag.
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
				/// "N" and "0" are separate tags, so None and Disabled are two distinct choices.
				/// UseEnvironmentPropertyValue comes last, with integer 26.
				/// </summary>
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			};

			/// <summary>
			/// Same members, tags and order as NextRecordKey_Enum but a separate type. A cast
			/// between the two lands on the same-named member only while both keep this exact
			/// order.
			/// </summary>
			public enum PreviousRecordKey_Enum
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
			};

			/// <summary>
			/// Its tags are words of mixed case rather than numbers. UseDll is first, so it is the
			/// integer 0 and the default of an unset field.
			/// </summary>
			public enum PrintMethod_Enum
			{
				[EnumerationValue("DLL")]
				UseDll,
				[EnumerationValue("Native")]
				NativePrinting,
				[EnumerationValue("RV")]
				ReportViewer
			};

			/// <summary>
			/// Same member list and tag order as NextRecordKey_Enum, so the integer values traced
			/// there hold here as well.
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
			};

			/// <summary>
			/// Same member list and tag order as NextRecordKey_Enum; F2 is 12 and
			/// UseEnvironmentPropertyValue is 26 here too.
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
			};

			/// <summary>
			/// Same member list and tag order as NextRecordKey_Enum.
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
			};

			/// <summary>
			/// Same member list and tag order as NextRecordKey_Enum.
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
			};

			/// <summary>
			/// These tags are upper case ("OFF", "ON"). C# string equality is case-sensitive by
			/// default, so they must be kept as written.
			/// </summary>
			public enum SetExact_Enum
			{
				[EnumerationValue("OFF")]
				Off,
				[EnumerationValue("ON")]
				On
			};

			/// <summary>
			/// Tags are upper case ("AFTER", "BEFORE"), while UseEnvironmentPropertyValue shares
			/// the "UMPV" code used across this file. AfterStartEvent is 0.
			/// </summary>
			public enum ShowForm_Enum
			{
				[EnumerationValue("AFTER")]
				AfterStartEvent,
				[EnumerationValue("BEFORE")]
				BeforeStartEvent,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			};

			/// <summary>
			/// Here the codes are "NO"/"YES" in upper case, whereas ShowPrinterDialogOnReports_Enum
			/// and SkipReadOnlyColumns_Enum use "No"/"Yes". The spelling belongs to each enum and
			/// isn't interchangeable.
			/// </summary>
			public enum ShowMenuBar_Enum
			{
				[EnumerationValue("NO")]
				No,
				[EnumerationValue("YES")]
				Yes
			};

			public enum ShowPrinterDialogOnReports_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			};

			/// <summary>
			/// The codes are lower case and one contains an underscore ("when_needed"), which
			/// differs from its member name DependingOnObjectType. Always is 0.
			/// </summary>
			public enum ShowStatusBar_Enum
			{
				[EnumerationValue("always")]
				Always,
				[EnumerationValue("never")]
				Never,
				[EnumerationValue("when_needed")]
				DependingOnObjectType
			};

			public enum ShowToolbar_Enum
			{
				[EnumerationValue("NO")]
				No,
				[EnumerationValue("YES")]
				Yes
			};

			/// <summary>
			/// The tag-ordered layout puts UseEnvironmentPropertyValue between No and Yes. So No is
			/// 0, UseEnvironmentPropertyValue is 1 and Yes is 2.
			/// </summary>
			public enum ShowWeekNumbers_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			};

			public enum SkipReadOnlyColumns_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			};

			/// <summary>
			/// The code "No" selects AllowsNonStandardFunctionsWhenSpecifying and "Yes" selects
			/// ErrorOnNonStandardFunctionsWhenSpecifying. Only the tag, not the member name, says
			/// which is which.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue("No")]
				AllowsNonStandardFunctionsWhenSpecifying,
				[EnumerationValue("Yes")]
				ErrorOnNonStandardFunctionsWhenSpecifying
			};

			/// <summary>
			/// These are the codes for the key that VFPCS.TextGridSize names, whose string is
			/// "PRN_ROW_HEIGHT". CourierNew10 ("CN10") is 0.
			/// </summary>
			public enum TextGridSize_Enum
			{
				[EnumerationValue("CN10")]
				CourierNew10,
				[EnumerationValue("GXGRID")]
				GeneXusGrid
			};

			/// <summary>
			/// Three codes map as follows: "All" is PseudoConversationalAllAccessedTables, "No" is
			/// ConversationalUpdatedTablesOnly and "Yes" is PseudoConversationalUpdatedTablesOnly.
			/// Note that "No" is not the absence of a scheme.
			/// </summary>
			public enum TransactionSDialogLockingScheme_Enum
			{
				[EnumerationValue("All")]
				PseudoConversationalAllAccessedTables,
				[EnumerationValue("No")]
				ConversationalUpdatedTablesOnly,
				[EnumerationValue("Yes")]
				PseudoConversationalUpdatedTablesOnly
			};

			/// <summary>
			/// Same member list and tag order as NextRecordKey_Enum. This makes seven key enums in
			/// VFP with identical layouts.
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
			};
		}

		public partial class VFPCS
		{
			#region Constants
			/// <summary>
			/// Each entry pairs a key constant with an optional _Values class named after it,
			/// holding that key's allowed codes. The key string often differs from the constant's
			/// name, so always refer to the constant and not to a retyped string.
			/// </summary>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			/// <summary>
			/// All its members are const and so implicitly static, which means they are read
			/// through the class name, such as VFPCS.AssignFunctionKeysToStandardEvents_Values.Yes.
			/// The semicolon after the closing brace has no effect.
			/// </summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			};

			public const string AutomaticWidthScaleFactor = "AttWidthScale";
			/// <summary>
			/// C# identifiers can't begin with a digit, so the codes "1" and "2" are exposed as
			/// V_1x and V_2x.
			/// </summary>
			public class AutomaticWidthScaleFactor_Values
			{
				public const string V_1x = "1";
				public const string V_2x = "2";
				public const string UseEnvironmentPropertyValue = "UMPV";
			};

			public const string AutocenterObjectsIn00 = "AUTOCENTER";
			public class AutocenterObjectsIn00_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			};

			/// <summary>
			/// The key string "AutomaticPrompts" matches neither the constant name nor the class
			/// name GeneratePromptPrograms_Values.
			/// </summary>
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			};

			public const string CalculatorOnNumericFields = "CALC";
			public class CalculatorOnNumericFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			};

			public const string CalendarOnDateFields = "CALENDAR";
			public class CalendarOnDateFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			};

			public const string CancelButtonAction = "CANCEL_FUNCTION";
			/// <summary>
			/// These codes are all lower case ("exit_form"). EscKeyAction_Values.ExitForm is
			/// "Exit_form", so the two classes' codes differ by case and one can't stand in for the
			/// other.
			/// </summary>
			public class CancelButtonAction_Values
			{
				public const string ExitForm = "exit_form";
				public const string ExitLevel = "exit_level";
			};

			public const string TransactionalIntegrity = "COMMITMENT";
			/// <summary>
			/// This has three choices rather than a plain yes/no: "GX" is AllFilesExceptDataViews,
			/// "No" is NoFiles and "Yes" is AllFiles.
			/// </summary>
			public class TransactionalIntegrity_Values
			{
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			};

			public const string CompatibilityConfirmation = "CONFIRM";
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			};

			public const string Confirmation = "ConfirmTransaction";
			/// <summary>
			/// Unlike the Yes/No classes, the codes here are "All", "NoFirst" and "None", plus the
			/// shared "UMPV".
			/// </summary>
			public class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			};

			/// <summary>
			/// These two keys and DefaultRemoteProcedureLocation have no _Values class, so nothing
			/// in this file limits what their values may be.
			/// </summary>
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";
			public const string RpcDeclarationsPrefix = "CS_NAMESPACE_RPC400";
			public const string ReorganizeServerTables = "CS_REORG";
			/// <summary>
			/// Besides "No" and "Yes" there are two further choices, "Published" and "Subscribed",
			/// so a check that only tests for "Yes" would not cover these.
			/// </summary>
			public class ReorganizeServerTables_Values
			{
				public const string No = "No";
				public const string YesPublishedDatabase = "Published";
				public const string YesSubscribedDatabase = "Subscribed";
				public const string Yes = "Yes";
			};

			public const string DefaultRemoteProcedureLocation = "CS_RPCLOC";
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			/// <summary>
			/// The names with a four-digit year carry a code ending in "4": MmDdYy is "ENG" and
			/// MmDdYyyy is "ENG4", and DdMmYy is "SPA" and DdMmYyyy is "SPA4".
			/// </summary>
			public class DateFormatInCtodFunction_Values
			{
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			};

			public const string JoinManagement = "DBMS_JOINS";
			/// <summary>
			/// "No" selects JoinTablesOnTheClient and "Yes" selects JoinTablesOnTheServer.
			/// </summary>
			public class JoinManagement_Values
			{
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string JoinTablesOnTheServer = "Yes";
			};

			public const string EscKeyAction = "ESCAPE_FUNCTION";
			/// <summary>
			/// These codes start with a capital letter ("Change_level", "Exit_form"); compare the
			/// lower-case codes in CancelButtonAction_Values.
			/// </summary>
			public class EscKeyAction_Values
			{
				public const string ChangeLevel = "Change_level";
				public const string ExitForm = "Exit_form";
				public const string None = "None";
			};

			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			public class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			};

			public const string ColorInReadOnlyFields = "FC_READONLY";
			public class ColorInReadOnlyFields_Values
			{
				public const string GrayedWindowsDefault = "GRAYED";
				public const string Original = "ORIGINAL";
			};

			public const string FieldExit = "FIELD_EXIT";
			/// <summary>
			/// Some of these codes are symbols ("+", "Only+") and others mix case ("TabEnter",
			/// "fpw_comp"), so they must be matched exactly as written.
			/// </summary>
			public class FieldExit_Values
			{
				public const string KeyDownArrowUpArrowTabShiftTab = "+";
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				public const string FoxPro26Generator = "fpw_comp";
				public const string PassingLastChar = "last_char";
				public const string KeyTabShiftTab = "Only+";
				public const string TabShiftTab = "Tab";
				public const string EnterTabShiftTab = "TabEnter";
			};

			/// <summary>
			/// From here on, most keys are plain names without a _Values class, and some of their
			/// strings use mixed case ("idUSE_WEB_DATEPICKER", "Hint_firstrows").
			/// </summary>
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			public const string FormClass = "FormClassSelector";
			public const string ComboStyle = "GRID_COMBO";
			public const string ListboxStyle = "GRID_LISTBOX";
			public const string HelpKeyword = "HelpKeyword";
			public const string FastFirstRows = "Hint_firstrows";
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			public const string CheckIndicesExistence = "INDEX_CHK";
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
			public const string IsWebGenerator = "IS_WEB_GEN";
			public const string IsolationLevel = "ISOLATION_LEVEL";
			public const string JoinType = "JOIN_TYPE";
			/// <summary>
			/// Of the KEY_ names, NextRecordKey, PreviousRecordKey, PromptKey, RefreshKey,
			/// RetrieveKey, SelectKey and UpdateKey share a name with a VFP enum above that holds
			/// their codes.
			/// </summary>
			public const string CancelKey = "KEY_CANCEL";
			public const string CheckKey = "KEY_CHECK";
			public const string DeleteKey = "KEY_DELETE";
			public const string DisplayKey = "KEY_DISPLAY";
			public const string EnterKey = "KEY_ENTER";
			public const string ExitKey = "KEY_EXIT";
			
			public const string FirstRecordKey = "KEY_FIRST";

			public const string HelpKey = "KEY_HELP";
			public const string InsertKey = "KEY_INSERT";
			public const string LastRecordKey = "KEY_LAST";
			public const string MenuKey = "KEY_MENU";
			public const string MoreKeysKey = "KEY_MOREKEYS";
			
			/// <summary>
			/// Its values are the tags of VFP.NextRecordKey_Enum, for example "10" for F10 and "N"
			/// for None.
			/// </summary>
			public const string NextRecordKey = "KEY_NEXT";

			public const string PreviousRecordKey = "KEY_PREVIOUS";

			public const string PromptKey = "KEY_PROMPT";

			public const string RefreshKey = "KEY_REFRESH";

			public const string RetrieveKey = "KEY_RETRIEVE";

			public const string SelectKey = "KEY_SELECT";

			public const string UpdateKey = "KEY_UPDATE";
			
			public const string IndexTypeForLocalTables = "LOCAL_IDX_TYPE";
			public const string LocalTables = "LOCAL_TABLES";
			public const string MainObjectsBuild = "MAIN_CALL_TYPE";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
			public const string CopyTableGroups = "Optimize_copy";
			public const string ErrorIfControlValueInvalid = "OUT_RANGE_ERROR";
			/// <summary>
			/// Its values are the tags of VFP.PrintMethod_Enum: "DLL", "Native" or "RV".
			/// </summary>
			public const string PrintMethod = "PRINT_METHOD";

			public const string ShowPrinterDialogOnReports = "PRN_DLG";

			public const string TextGridSize = "PRN_ROW_HEIGHT";

			/// <summary>
			/// The key string "PSEUDO_CHECK" takes the "All"/"No"/"Yes" codes of
			/// VFP.TransactionSDialogLockingScheme_Enum.
			/// </summary>
			public const string TransactionSDialogLockingScheme = "PSEUDO_CHECK";

			/// <summary>
			/// These three key strings share the "RV_" prefix and have no _Values class or enum in
			/// this file.
			/// </summary>
			public const string Maximized = "RV_MAXIMIZE";
			public const string Modal = "RV_MODAL";
			public const string AlwaysOnTop = "RV_ONTOP";
			public const string SetExact = "SET_EXACT";

			public const string ShowForm = "SHOW_FRM";

			public const string ShowMenuBar = "SHOW_M";

			public const string ShowToolbar = "SHOW_T";

			public const string InterfaceSize = "SIZE_CORRECT";
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public const string TablesInServer = "SQL_TABLES";
			/// <summary>
			/// This key takes the lower-case codes of VFP.ShowStatusBar_Enum rather than a Yes/No
			/// pair.
			/// </summary>
			public const string ShowStatusBar = "STATUSBAR";

			public const string StandardFunctions = "STD_FUNC";

			public const string ClickToSortInGrid = "SUBFILE_ORDER";
			public const string EndTabPageAction = "TAB_PAGE_EXIT";
			public const string TempFilesEnvironmentVariable = "TMP_FILES";
			public const string CheckTypeErrors = "TYPE_ERRORS";
			public const string VisualFoxproPath = "VFPPath";
			/// <summary>
			/// This key takes the tags of VFP.ShowWeekNumbers_Enum, where "UMPV" lies between "No"
			/// and "Yes".
			/// </summary>
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";

			public const string MaximumWorkfileLines = "WORKFILE_LINES";
			public const string AllowColumnResizing = "WP_RESIZE";
			public const string SkipReadOnlyColumns = "WP_SKIP";

			/// <summary>
			/// This is a plain key string like the others; no range for its value is declared here.
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";
			#endregion
		}
	}
	#endregion
}
