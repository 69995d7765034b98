#pragma warning disable 1591

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TRN
		{
			/// <summary>
			/// Members are declared in the ordinal order of their attribute strings ("1", "10" …
			/// "19", "2", "20" …), so their implicit integer values do not match the key numbers.
			/// Disabled is 0, F1 is 1, F10 is 2 and F2 is 12, while None is 25 and
			/// UseEnvironmentPropertyValue is 26. Convert through the attribute string rather than
			/// by casting to int, because inserting or reordering a member shifts these integers.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,
				[Jalnora.Common.EnumerationValue("1")]
				F1,
				[Jalnora.Common.EnumerationValue("10")]
				F10,
				[Jalnora.Common.EnumerationValue("11")]
				F11,
				[Jalnora.Common.EnumerationValue("12")]
				F12,
				[Jalnora.Common.EnumerationValue("13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue("14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue("15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue("16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue("17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue("18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue("19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue("2")]
				F2,
				[Jalnora.Common.EnumerationValue("20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue("21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue("22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue("23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue("24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue("3")]
				F3,
				[Jalnora.Common.EnumerationValue("4")]
				F4,
				[Jalnora.Common.EnumerationValue("5")]
				F5,
				[Jalnora.Common.EnumerationValue("6")]
				F6,
				[Jalnora.Common.EnumerationValue("7")]
				F7,
				[Jalnora.Common.EnumerationValue("8")]
				F8,
				[Jalnora.Common.EnumerationValue("9")]
				F9,
				/// <summary>
				/// None stores "N" and Disabled stores "0". These are two separate stored values,
				/// so a test for one does not match the other.
				/// </summary>
				[Jalnora.Common.EnumerationValue("N")]
				None,
				/// <summary>
				/// UseEnvironmentPropertyValue stores "UMPV", the same string this member stores in
				/// many of the sets in this file.
				/// </summary>
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// Has the same 27 members, strings and declaration order as RefreshKey_Enum, so a
			/// key's integer value is the same in both, e.g. F9 is 24. They are still distinct
			/// types, and moving a value between them needs an explicit cast.
			/// </summary>
			public enum RetrieveKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,
				[Jalnora.Common.EnumerationValue("1")]
				F1,
				[Jalnora.Common.EnumerationValue("10")]
				F10,
				[Jalnora.Common.EnumerationValue("11")]
				F11,
				[Jalnora.Common.EnumerationValue("12")]
				F12,
				[Jalnora.Common.EnumerationValue("13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue("14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue("15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue("16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue("17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue("18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue("19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue("2")]
				F2,
				[Jalnora.Common.EnumerationValue("20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue("21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue("22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue("23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue("24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue("3")]
				F3,
				[Jalnora.Common.EnumerationValue("4")]
				F4,
				[Jalnora.Common.EnumerationValue("5")]
				F5,
				[Jalnora.Common.EnumerationValue("6")]
				F6,
				[Jalnora.Common.EnumerationValue("7")]
				F7,
				[Jalnora.Common.EnumerationValue("8")]
				F8,
				[Jalnora.Common.EnumerationValue("9")]
				F9,
				[Jalnora.Common.EnumerationValue("N")]
				None,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			public enum ScrollableForm_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				/// <summary>
				/// Auto stores "Yes", not "Auto", so a stored "Yes" corresponds to Auto. It is
				/// declared last because members follow the order of their stored strings (No,
				/// UMPV, Yes).
				/// </summary>
				[Jalnora.Common.EnumerationValue("Yes")]
				Auto,
			}
			
			/// <summary>
			/// False and True are ordinary identifiers, because C# keywords are lower-case. Their
			/// integer values 0 and 1 happen to equal their stored digits, and
			/// UseEnvironmentPropertyValue is 2.
			/// </summary>
			public enum Searchable_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				False,
				[Jalnora.Common.EnumerationValue("1")]
				True,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// Repeats the key layout a third time. F24ShiftF12 stores "24" but has integer value
			/// 17, which again shows that the stored code and the ordinal differ.
			/// </summary>
			public enum SelectKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,
				[Jalnora.Common.EnumerationValue("1")]
				F1,
				[Jalnora.Common.EnumerationValue("10")]
				F10,
				[Jalnora.Common.EnumerationValue("11")]
				F11,
				[Jalnora.Common.EnumerationValue("12")]
				F12,
				[Jalnora.Common.EnumerationValue("13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue("14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue("15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue("16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue("17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue("18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue("19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue("2")]
				F2,
				[Jalnora.Common.EnumerationValue("20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue("21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue("22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue("23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue("24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue("3")]
				F3,
				[Jalnora.Common.EnumerationValue("4")]
				F4,
				[Jalnora.Common.EnumerationValue("5")]
				F5,
				[Jalnora.Common.EnumerationValue("6")]
				F6,
				[Jalnora.Common.EnumerationValue("7")]
				F7,
				[Jalnora.Common.EnumerationValue("8")]
				F8,
				[Jalnora.Common.EnumerationValue("9")]
				F9,
				[Jalnora.Common.EnumerationValue("N")]
				None,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// The strings are upper-case, and None stores "NONE" rather than the "N" used by the
			/// key enums, so None members of different enums do not share a stored value.
			/// </summary>
			public enum SessionType_Enum
			{
				[Jalnora.Common.EnumerationValue("NONE")]
				None,
				[Jalnora.Common.EnumerationValue("RO")]
				ReadOnly,
				[Jalnora.Common.EnumerationValue("RW")]
				ReadWrite,
			}
			
			/// <summary>
			/// Ordering by string (AFTER, BEFORE, UMPV) gives AfterStartEvent the integer 0, ahead
			/// of BeforeStartEvent at 1.
			/// </summary>
			public enum ShowForm_Enum
			{
				[Jalnora.Common.EnumerationValue("AFTER")]
				AfterStartEvent,
				[Jalnora.Common.EnumerationValue("BEFORE")]
				BeforeStartEvent,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// Uses upper-case "NO" and "YES", unlike the "No" and "Yes" of ShowWeekNumbers_Enum
			/// and others, so a case-sensitive comparison between the two spellings fails. This set
			/// has no UMPV member.
			/// </summary>
			public enum ShowInTaskbarSdi_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No,
				[Jalnora.Common.EnumerationValue("YES")]
				Yes,
			}
			
			public enum ShowWeekNumbers_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			
			/// <summary>
			/// The stored strings read as a yes/no answer: AllowNonStandardFunctions stores "No"
			/// and OnlyStandardFunctions stores "Yes". Code that writes a plain "Yes" therefore
			/// selects OnlyStandardFunctions.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				AllowNonStandardFunctions,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				OnlyStandardFunctions,
			}
			
			/// <summary>
			/// The stored strings are full identifiers with the idTRN_Attribute_ prefix. REQUIRED
			/// sorts before REQUIRESNEW, so Required is 3 and RequiresNew is 4.
			/// </summary>
			public enum TransactionAttribute_Enum
			{
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_MANDATORY")]
				Mandatory,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_NEVER")]
				Never,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_NOTSUPPORTED")]
				NotSupported,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_REQUIRED")]
				Required,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_REQUIRESNEW")]
				RequiresNew,
				[Jalnora.Common.EnumerationValue("idTRN_Attribute_SUPPORTS")]
				Supports,
			}
			
			public enum TransactionType_Enum
			{
				/// <summary>
				/// The member name Object and the stored suffix BEAN differ, so search by the
				/// stored string when tracing persisted data back to this member.
				/// </summary>
				[Jalnora.Common.EnumerationValue("idTRN_Type_BEAN")]
				Object,
				[Jalnora.Common.EnumerationValue("idTRN_Type_CONTAINER")]
				Container,
			}
			
			/// <summary>
			/// A three-way value that reuses No and Yes: WebPage stores "No", Component stores
			/// "Yes" and MasterPage stores "Master". A stored "Yes" therefore corresponds to
			/// Component.
			/// </summary>
			public enum Type_Enum
			{
				[Jalnora.Common.EnumerationValue("Master")]
				MasterPage,
				[Jalnora.Common.EnumerationValue("No")]
				WebPage,
				[Jalnora.Common.EnumerationValue("Yes")]
				Component,
			}
			
			/// <summary>
			/// This is the fourth copy of the key layout. Any change to it has to be repeated in
			/// every key enum here and in each key _Values class under VFP to keep the stored codes
			/// aligned.
			/// </summary>
			public enum UpdateKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,
				[Jalnora.Common.EnumerationValue("1")]
				F1,
				[Jalnora.Common.EnumerationValue("10")]
				F10,
				[Jalnora.Common.EnumerationValue("11")]
				F11,
				[Jalnora.Common.EnumerationValue("12")]
				F12,
				[Jalnora.Common.EnumerationValue("13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue("14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue("15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue("16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue("17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue("18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue("19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue("2")]
				F2,
				[Jalnora.Common.EnumerationValue("20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue("21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue("22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue("23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue("24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue("3")]
				F3,
				[Jalnora.Common.EnumerationValue("4")]
				F4,
				[Jalnora.Common.EnumerationValue("5")]
				F5,
				[Jalnora.Common.EnumerationValue("6")]
				F6,
				[Jalnora.Common.EnumerationValue("7")]
				F7,
				[Jalnora.Common.EnumerationValue("8")]
				F8,
				[Jalnora.Common.EnumerationValue("9")]
				F9,
				[Jalnora.Common.EnumerationValue("N")]
				None,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// There is no UseEnvironmentPropertyValue member, so "UMPV" matches no member of this
			/// set.
			/// </summary>
			public enum UrlAccess_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			
			public enum UseNativeSoap_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			
			public enum UseReadUncommited_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			
			public enum WebFormDefaults_Enum
			{
				/// <summary>
				/// Unlike every other enum here, the attribute receives the integers 0 and 1
				/// instead of strings, and these equal the members' own implicit values.
				/// </summary>
				[Jalnora.Common.EnumerationValue(0)]
				ResponsiveWebDesign,
				[Jalnora.Common.EnumerationValue(1)]
				PreviousVersionsCompatible,
			}
			
			public enum WebSecurityLevel_Enum
			{
				[Jalnora.Common.EnumerationValue("High")]
				High,
				[Jalnora.Common.EnumerationValue("Medium")]
				Medium,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			
			public enum WebServiceProtocol_Enum
			{
				[Jalnora.Common.EnumerationValue("REST")]
				ReSTProtocol,
				[Jalnora.Common.EnumerationValue("SOAP")]
				SoapProtocol,
			}
			
			public enum WebUserExperience_Enum
			{
				/// <summary>
				/// PreviousVersionsCompatible also exists in WebFormDefaults_Enum, where it is 1
				/// and takes the integer argument 1. Here it stores "COMPATIBLE" and is 0, so the
				/// two members are not interchangeable.
				/// </summary>
				[Jalnora.Common.EnumerationValue("COMPATIBLE")]
				PreviousVersionsCompatible,
				[Jalnora.Common.EnumerationValue("SMOOTH")]
				Smooth,
			}
		}

		public partial class VFP
		{
			/// <summary>
			/// Each constant is a property key, not a value. The identifier often differs from the
			/// key, e.g. FirstDayOfWeek is "FIRST_WD_DATEPICKER", and entries are ordered by key
			/// string, which puts GeneratePromptPrograms ("AutomaticPrompts") among the A entries.
			/// Being const, each string is copied into every compiled caller, so changing one
			/// requires rebuilding every assembly that references it.
			/// </summary>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			public const string AutomaticWidthScaleFactor = "AttWidthScale";
			public const string AutocenterObjectsIn00 = "AUTOCENTER";
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			public const string CalculatorOnNumericFields = "CALC";
			public const string CalendarOnDateFields = "CALENDAR";
			public const string CancelButtonAction = "CANCEL_FUNCTION";
			public const string CompatibilityConfirmation = "CONFIRM";
			/// <summary>
			/// Confirmation ("ConfirmTransaction") and CompatibilityConfirmation ("CONFIRM") are
			/// separate keys with different value sets. Confirmation_Values has All, NoFirst, None
			/// and UMPV, while CompatibilityConfirmation_Values has No, Yes and UMPV.
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			public const string EscKeyAction = "ESCAPE_FUNCTION";
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			public const string ColorInReadOnlyFields = "FC_READONLY";
			public const string FieldExit = "FIELD_EXIT";
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			public const string FormClass = "FormClassSelector";
			public const string ComboStyle = "GRID_COMBO";
			public const string ListboxStyle = "GRID_LISTBOX";
			public const string HelpKeyword = "HelpKeyword";
			/// <summary>
			/// This key mixes a lower-case "id" prefix with upper-case text, unlike its neighbours,
			/// so copy the string exactly when comparing.
			/// </summary>
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			public const string CheckIndicesExistence = "INDEX_CHK";
			public const string IsWebGenerator = "IS_WEB_GEN";
			/// <summary>
			/// The KEY_ entries from CancelKey to EnterKey each have a _Values class below that
			/// lists the same 27 codes as the TRN key enums.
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
			public const string NextRecordKey = "KEY_NEXT";
			public const string PreviousRecordKey = "KEY_PREVIOUS";
			public const string PromptKey = "KEY_PROMPT";
			public const string RefreshKey = "KEY_REFRESH";
			public const string RetrieveKey = "KEY_RETRIEVE";
			public const string SelectKey = "KEY_SELECT";
			public const string UpdateKey = "KEY_UPDATE";
			public const string ReplicationLogFileName = "LOG_FILE";
			public const string TablesToReplicateAllReplicateAllTables = "LOG_TABLES";
			public const string MainObjectsBuild = "MAIN_CALL_TYPE";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string ErrorIfControlValueInvalid = "OUT_RANGE_ERROR";
			public const string PrintMethod = "PRINT_METHOD";
			public const string ShowPrinterDialogOnReports = "PRN_DLG";
			public const string TextGridSize = "PRN_ROW_HEIGHT";
			public const string TransactionSDialogLockingScheme = "PSEUDO_CHECK";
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
			public const string ShowStatusBar = "STATUSBAR";
			public const string StandardFunctions = "STD_FUNC";
			public const string ClickToSortInGrid = "SUBFILE_ORDER";
			public const string EndTabPageAction = "TAB_PAGE_EXIT";
			public const string TempFilesEnvironmentVariable = "TMP_FILES";
			public const string CheckTypeErrors = "TYPE_ERRORS";
			public const string VisualFoxproPath = "VFPPath";
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";
			public const string MaximumWorkfileLines = "WORKFILE_LINES";
			public const string AllowColumnResizing = "WP_RESIZE";
			public const string SkipReadOnlyColumns = "WP_SKIP";
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";

			/// <summary>
			/// Each nested _Values class lists strings for the constant it is named after. They are
			/// plain string constants, so unlike the TRN enums nothing at compile time stops an
			/// unlisted string from being stored or compared.
			/// </summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			public class AutomaticWidthScaleFactor_Values
			{
				/// <summary>
				/// Identifiers cannot start with a digit, hence the V_ prefix. The stored values
				/// are just "1" and "2".
				/// </summary>
				public const string V_1x = "1";
				public const string V_2x = "2";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			public class AutocenterObjectsIn00_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			public class CalculatorOnNumericFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			public class CalendarOnDateFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			public class CancelButtonAction_Values
			{
				/// <summary>
				/// These values are lower-case, whereas EscKeyAction_Values.ExitForm stores
				/// "Exit_form". A case-sensitive comparison therefore does not treat the two
				/// ExitForm strings as equal.
				/// </summary>
				public const string ExitForm = "exit_form";
				public const string ExitLevel = "exit_level";
			}
			
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			public class Confirmation_Values
			{
				/// <summary>
				/// Here "None" is a real setting (NeverPrompt), not an absence marker, while the
				/// key sets use "N" for None.
				/// </summary>
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			public class DateFormatInCtodFunction_Values
			{
				/// <summary>
				/// The stored strings are short tags, not date patterns, so a caller has to map
				/// each tag to its layout. By the member names, the pairs that differ only by a
				/// trailing 4 (ENG/ENG4, SPA/SPA4) are the two-digit-year and four-digit-year
				/// forms.
				/// </summary>
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			}
			
			public class EscKeyAction_Values
			{
				/// <summary>
				/// The casing is mixed ("Change_level", "Exit_form"), unlike the all-lower-case
				/// CancelButtonAction_Values, so reuse these exact strings.
				/// </summary>
				public const string ChangeLevel = "Change_level";
				public const string ExitForm = "Exit_form";
				public const string None = "None";
			}
			
			public class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			public class ColorInReadOnlyFields_Values
			{
				public const string GrayedWindowsDefault = "GRAYED";
				public const string Original = "ORIGINAL";
			}
			
			public class FieldExit_Values
			{
				/// <summary>
				/// "+" and "Only+" are distinct values. A prefix or contains test for "+" would
				/// match both, so compare whole strings.
				/// </summary>
				public const string KeyDownArrowUpArrowTabShiftTab = "+";
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				public const string FoxPro26Generator = "fpw_comp";
				public const string PassingLastChar = "last_char";
				public const string KeyTabShiftTab = "Only+";
				public const string TabShiftTab = "Tab";
				public const string EnterTabShiftTab = "TabEnter";
			}
			
			public class FirstDayOfWeek_Values
			{
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			public class ComboStyle_Values
			{
				/// <summary>
				/// ComboStyle values are "DD" and "NC". The listbox values below add an _LB suffix,
				/// so the two sets cannot stand in for each other even though their member names
				/// match.
				/// </summary>
				public const string ShowValuesAndDescriptions = "DD";
				public const string ShowDescriptionsOnly = "NC";
			}
			
			public class ListboxStyle_Values
			{
				public const string ShowValuesAndDescriptions = "DD_LB";
				public const string ShowDescriptionsOnly = "NC_LB";
			}
			
			public class EnableDatepicker_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			public class CheckIndicesExistence_Values
			{
				public const string No = "No";
				/// <summary>
				/// EveryTimeTheApplicationRuns stores "Yes", so the set is a No/Yes switch under a
				/// longer name.
				/// </summary>
				public const string EveryTimeTheApplicationRuns = "Yes";
			}
			
			/// <summary>
			/// Holds the same 27 codes as the TRN key enums, but as strings only, so there is no
			/// ordinal to go wrong. "2" and "20" are simply different strings, and None ("N") stays
			/// separate from Disabled ("0").
			/// </summary>
			public class CancelKey_Values
			{
				public const string Disabled = "0";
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
			/// Repeats CancelKey_Values exactly, so a stored string such as "14" means F14ShiftF2
			/// in either set.
			/// </summary>
			public class CheckKey_Values
			{
				public const string Disabled = "0";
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
			/// Another copy of the key codes. Keep it identical to the other key classes and enums
			/// when a code is added or changed.
			/// </summary>
			public class DeleteKey_Values
			{
				public const string Disabled = "0";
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
			/// Same codes again. Values such as "13" to "24" name a high function key and its Shift
			/// pairing together, as in the enums.
			/// </summary>
			public class DisplayKey_Values
			{
				public const string Disabled = "0";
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
			/// The last key value class. Its codes must stay identical to CancelKey_Values and to
			/// the TRN key enums' attribute strings, or stored settings will match one set and not
			/// another.
			/// </summary>
			public class EnterKey_Values
			{
				public const string Disabled = "0";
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
		}
	}
}
