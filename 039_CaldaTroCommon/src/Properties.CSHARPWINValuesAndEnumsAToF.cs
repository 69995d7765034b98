/*
 * Defines the fixed set of text values that a group of settings may hold, inside the nested
 * partial classes Properties and CSHARPWIN. Each *_Values class gives those texts as string
 * constants. Each *_Enum offers the same choices as enum members and ties every member to its
 * stored text through an EnumerationValue attribute. For six properties the enum attribute reads
 * the *_Values constant, so enum and class share one text; the other enums carry their text as
 * literals. Enum members have no explicit numbers, so their integer values follow declaration
 * order and only the attribute text holds the stored value.
 */
using Jalnora.Common;
using Jalnora.Common.Framework;
using Jalnora.Common.Properties;
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CSHARPWIN
		{ 
			/// <summary>
			/// Key choices are stored as the key number in text, with "0" for Disabled. F13 through
			/// F24 are named together with Shift+F1 through Shift+F12, so F13ShiftF1 stores "13".
			/// Members sit in the text sort order of their values, so "10" to "19" come between "1"
			/// and "2".
			/// </summary>
			public class SelectKey_Values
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
				/// <summary>
				/// None stores "N" and is kept apart from Disabled, which stores "0"; both are
				/// separate choices in every key class and enum here.
				/// </summary>
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Holds the same 27 texts as SelectKey_Values. The two classes are separate, so
			/// editing one leaves the other unchanged.
			/// </summary>
			public class UpdateKey_Values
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
			/// The stored texts are appender names that differ from the member names. For example,
			/// EventViewer stores "EventLogAppender" and File stores "RollingFile".
			/// </summary>
			public class LogOutput_Values
			{
				public const string AspNetTrace = "ASPNetTraceAppender";
				public const string Console = "ConsoleAppender";
				public const string EventViewer = "EventLogAppender";
				public const string File = "RollingFile";
			}
			/// <summary>
			/// Uses upper-case "NO" and "YES", while GenerateMdiApplication_Values and most other
			/// classes here use "No" and "Yes". The texts are not interchangeable across
			/// properties, so each property's own constants give its exact spelling.
			/// </summary>
			public class UseClientLoginAsUseridServer_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			public class GenerateMdiApplication_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class UseNativeSoap_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Adds a third choice, UseEnvironmentPropertyValue. It stores "UMPV" here, as in every
			/// other class and enum in this file that has that member.
			/// </summary>
			public class GenerateNullForNullvalue_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// CopyTableGroups_Enum takes its attribute texts from these constants, so editing a
			/// value here also changes what the matching enum member stands for.
			/// </summary>
			public class CopyTableGroups_Values
			{
				public const string Always = "Alway";
				public const string IfNoUniqueIndex = "IfNoUniqueIndex";
				public const string Never = "Never";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			public class CustomizableLayout_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class ShowPrinterDialogOnReports_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Unlike the yes/no classes, the member No stores "NEVER". Each other member stores a
			/// transport name, for example "HTTP_STATELESS" for UsingStatelessHttp.
			/// </summary>
			public class MultiTierExecution_Values
			{
				public const string UsingCorba = "CORBA";
				public const string UsingDcom = "DCOM";
				public const string UsingStatefulHttp = "HTTP_STATEFUL";
				public const string UsingStatelessHttp = "HTTP_STATELESS";
				public const string No = "NEVER";
				public const string UsingNetRemoting = "REMOTING";
				public const string UsingSunSRmi = "SUN_RMI";
				public const string UsingVisiBroker = "VBROKER";
			}
			public class Maximized_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class Modal_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class AlwaysOnTop_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class ShowInTaskbarSdi_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			public class ShowForm_Values
			{
				public const string AfterStartEvent = "AFTER";
				public const string BeforeStartEvent = "BEFORE";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// The texts are lower case, and DependingOnObjectType stores "when_needed" rather than
			/// a word matching its name.
			/// </summary>
			public class ShowStatusBar_Values
			{
				public const string Always = "always";
				public const string Never = "never";
				public const string DependingOnObjectType = "when_needed";
			}
			/// <summary>
			/// The stored text answers whether non-standard functions are an error.
			/// ErrorOnNonStandardFunctionsWhenSpecifying stores "Yes" and
			/// AllowsNonStandardFunctionsWhenSpecifying stores "No".
			/// </summary>
			public class StandardFunctions_Values
			{
				public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}
			public class GenerateStrongNamedAssemblies_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// Stored as the single letters "N" and "Y", plus "UMPV". ClickToSortInGrid_Enum reads
			/// these constants, so its three members carry exactly these texts.
			/// </summary>
			public class ClickToSortInGrid_Values
			{
				public const string Disabled = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Enabled = "Y";
			}
			public class TextReportOutput_Values
			{
				public const string ReportViewer = "TEXT_RPT_OUTPUT_RV";
				public const string Text = "TEXT_RPT_OUTPUT_TXT";
			}
			/// <summary>
			/// The digit in each member name runs from V_0Off to V_6All in the order OFF, FATAL,
			/// ERROR, WARN, INFO, DEBUG, ALL. That digit exists only in the name, because the
			/// stored value is the bare level word, and the members are declared alphabetically
			/// rather than by digit.
			/// </summary>
			public class LogLevel_Values
			{
				public const string V_6All = "ALL";
				public const string V_5Debug = "DEBUG";
				public const string V_2Error = "ERROR";
				public const string V_1Fatal = "FATAL";
				public const string V_4Info = "INFO";
				public const string V_0Off = "OFF";
				public const string V_3Warn = "WARN";
			}
			public class CheckTypeErrors_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class ShowWeekNumbers_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class AllowColumnResizing_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Each attribute reads the constant from AllowColumnResizing_Values instead of a
			/// literal, so the enum and the class share one text. By declaration order, No has the
			/// integer value 0 and Yes has 1.
			/// </summary>
			public enum AllowColumnResizing_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.AllowColumnResizing_Values.No)]
				No,
				[EnumerationValue(Properties.CSHARPWIN.AllowColumnResizing_Values.Yes)]
				Yes
			}
			public enum AlwaysOnTop_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.AlwaysOnTop_Values.No)]
				No,
				[EnumerationValue(Properties.CSHARPWIN.AlwaysOnTop_Values.Yes)]
				Yes
			}
			/// <summary>
			/// No *_Values class backs this enum in this file, so its texts "FOLDERS" and "MAIN"
			/// exist only in these attributes.
			/// </summary>
			public enum AssembliesStructure_Enum
			{
				[EnumerationValue("FOLDERS")]
				ByFolder,
				[EnumerationValue("MAIN")]
				ByMain
			}
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			public enum AutocenterObjectsIn00_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// V_1x and V_2x store "1" and "2", but as integers they are 0 and 1. The scale factor
			/// therefore comes from the attribute text, not from casting the member.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum
			{
				[EnumerationValue("1")]
				V_1x,
				[EnumerationValue("2")]
				V_2x,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			public enum CalculatorOnNumericFields_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			public enum CalendarOnDateFields_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// Members follow the text sort order of their values, so integer values do not match
			/// key numbers. Disabled is 0, F1 is 1, F10 through F19ShiftF7 are 2 to 11, F2 is 12,
			/// F9 is 24, None is 25 and UseEnvironmentPropertyValue is 26. Casting F2 to int gives
			/// 12 while its stored text is "2", so only the attribute text carries the key number.
			/// </summary>
			public enum CancelKey_Enum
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
			/// Has the same 27 members and texts as CancelKey_Enum but is declared separately.
			/// Inserting a member here shifts the integer values of the later members of this enum
			/// only.
			/// </summary>
			public enum CheckKey_Enum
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
			/// Reads its texts from CheckTypeErrors_Values, so the two stay aligned on "No" and
			/// "Yes".
			/// </summary>
			public enum CheckTypeErrors_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.CheckTypeErrors_Values.No)]
				No,
				[EnumerationValue(Properties.CSHARPWIN.CheckTypeErrors_Values.Yes)]
				Yes
			}
			public enum ClickToSortInGrid_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.ClickToSortInGrid_Values.Disabled)]
				Disabled,
				[EnumerationValue(Properties.CSHARPWIN.ClickToSortInGrid_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(Properties.CSHARPWIN.ClickToSortInGrid_Values.Enabled)]
				Enabled
			}
			public enum ClientSideValidation_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// GrayedWindowsDefault stores "GRAYED" and Original stores "ORIGINAL". No
			/// UseEnvironmentPropertyValue choice is offered for this property.
			/// </summary>
			public enum ColorInReadOnlyFields_Enum
			{
				[EnumerationValue("GRAYED")]
				GrayedWindowsDefault,
				[EnumerationValue("ORIGINAL")]
				Original
			}
			public enum CompatibilityConfirmation_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// Stores prompting levels as short words. AlwaysPrompt stores "All",
			/// DoNotPromptOnFirstLevel stores "NoFirst" and NeverPrompt stores "None".
			/// </summary>
			public enum Confirmation_Enum
			{
				[EnumerationValue("All")]
				AlwaysPrompt,
				[EnumerationValue("NoFirst")]
				DoNotPromptOnFirstLevel,
				[EnumerationValue("None")]
				NeverPrompt,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Each member's text comes from CopyTableGroups_Values, so the member Always stores
			/// whatever CopyTableGroups_Values.Always holds.
			/// </summary>
			public enum CopyTableGroups_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.CopyTableGroups_Values.Always)]
				Always,
				[EnumerationValue(Properties.CSHARPWIN.CopyTableGroups_Values.IfNoUniqueIndex)]
				IfNoUniqueIndex,
				[EnumerationValue(Properties.CSHARPWIN.CopyTableGroups_Values.Never)]
				Never,
				[EnumerationValue(Properties.CSHARPWIN.CopyTableGroups_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Attribute texts come from CustomizableLayout_Values, so changing a constant there
			/// changes this enum's stored text too.
			/// </summary>
			public enum CustomizableLayout_Enum
			{
				[EnumerationValue(Properties.CSHARPWIN.CustomizableLayout_Values.No)]
				No,
				[EnumerationValue(Properties.CSHARPWIN.CustomizableLayout_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(Properties.CSHARPWIN.CustomizableLayout_Values.Yes)]
				Yes
			}
			/// <summary>
			/// Member names give field order and year width, while the stored texts are codes. ENG
			/// and ENG4 are month-day-year with two or four year digits, SPA and SPA4 are
			/// day-month-year, YMD and Y4MD put the year first, and L is LanguageDependent.
			/// </summary>
			public enum DateFormatInCtodFunction_Enum
			{
				[EnumerationValue("ENG")]
				MmDdYy,
				[EnumerationValue("ENG4")]
				MmDdYyyy,
				[EnumerationValue("L")]
				LanguageDependent,
				[EnumerationValue("SPA")]
				DdMmYy,
				[EnumerationValue("SPA4")]
				DdMmYyyy,
				[EnumerationValue("Y4MD")]
				YyyyMmDd,
				[EnumerationValue("YMD")]
				YyMmDd
			}
			/// <summary>
			/// Uses the same key texts and member order as CancelKey_Enum, so F2 is again 12 as an
			/// integer and stores "2".
			/// </summary>
			public enum DeleteKey_Enum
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
			/// Uses the same key layout as the other key enums; only the attribute text identifies
			/// the key number.
			/// </summary>
			public enum DisplayKey_Enum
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
			/// Stores "0" and "1" instead of No/Yes words. Here "0" means No, while in the key
			/// enums "0" means Disabled, so the same text reads differently per property.
			/// </summary>
			public enum EnableDatabaseAccessCaching_Enum
			{
				[EnumerationValue("0")]
				No,
				[EnumerationValue("1")]
				Yes
			}
			public enum EnableDatepicker_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// Uses upper-case "NO" and "YES", unlike the mixed-case texts of EnableDatepicker_Enum
			/// just above.
			/// </summary>
			public enum EnableManagement_Enum
			{
				[EnumerationValue("NO")]
				No,
				[EnumerationValue("YES")]
				Yes
			}
			/// <summary>
			/// Uses the same 27 key members as CancelKey_Enum; None is 25 and
			/// UseEnvironmentPropertyValue is 26 as integers.
			/// </summary>
			public enum EnterKey_Enum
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
			/// The stored texts use underscores, "Change_level" and "Exit_form". None stores the
			/// whole word "None", unlike the key enums, where None stores "N".
			/// </summary>
			public enum EscKeyAction_Enum
			{
				[EnumerationValue("Change_level")]
				ChangeLevel,
				[EnumerationValue("Exit_form")]
				ExitForm,
				[EnumerationValue("None")]
				None
			}
			/// <summary>
			/// Uses the same key members and texts as the other key enums. Reordering them would
			/// change their integer values but not their stored texts.
			/// </summary>
			public enum ExitKey_Enum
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
			public enum ExpandDynamicCalls_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			public enum FastFirstRows_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// The texts mix symbols and words. "+" stands for KeyDownArrowUpArrowTabShiftTab,
			/// "Only+" for KeyTabShiftTab, "last_char" for PassingLastChar and "TabEnter" for
			/// EnterTabShiftTab.
			/// </summary>
			public enum FieldExit_Enum
			{
				[EnumerationValue("+")]
				KeyDownArrowUpArrowTabShiftTab,
				[EnumerationValue("Enter")]
				EnterDownArrowUpArrowTabShiftTab,
				[EnumerationValue("fpw_comp")]
				FoxPro26Generator,
				[EnumerationValue("last_char")]
				PassingLastChar,
				[EnumerationValue("Only+")]
				KeyTabShiftTab,
				[EnumerationValue("Tab")]
				TabShiftTab,
				[EnumerationValue("TabEnter")]
				EnterTabShiftTab
			}
		}
	}
}
