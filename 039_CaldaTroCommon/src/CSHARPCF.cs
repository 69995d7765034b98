/*
 * Defines the fixed choices for a set of configuration properties in two forms: nested classes
 * hold the raw strings as constants, and enums give the same choices as typed members, each tagged
 * with an EnumerationValue attribute that carries its string. Many enums take their attribute
 * strings from the constant classes instead of repeating literals, so a constant and its enum
 * member stay equal at compile time. CancelKey_Enum, EnterKey_Enum and HelpKey_Enum all draw on
 * HelpKey_Values. In several enums the member order does not follow the strings, so an enum's
 * numeric value says nothing about its string. There are no methods or state; the types are data
 * only.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Descriptors;
using System.ComponentModel.Design;

namespace CaldaTro.Common
{
	public partial class Properties
	{		
		#region CSHARPCF
		public partial class CSHARPCF
		{		
			#region Nested Classes
		/// <summary>
		/// String codes for a function-key setting. A key from F1 to F24 is stored as its number in
		/// decimal text, and three codes fall outside that range: "0" for Disabled, "N" for None
		/// and "UMPV" for UseEnvironmentPropertyValue. CancelKey_Enum, EnterKey_Enum and
		/// HelpKey_Enum take their attribute strings from here, so editing one constant changes all
		/// three enums.
		/// </summary>
		public class HelpKey_Values
		{
			/// <summary>
			/// A letter rather than a digit, so it cannot collide with a key number or with
			/// Disabled's "0".
			/// </summary>
			public const string None = "N";
			public const string F1 = "1";
			public const string F2 = "2";
			public const string F3 = "3";
			public const string F4 = "4";
			public const string F5 = "5";
			public const string F6 = "6";
			public const string F7 = "7";
			public const string F8 = "8";
			public const string F9 = "9";
			public const string F10 = "10";
			public const string F11 = "11";
			public const string F12 = "12";
			/// <summary>
			/// From 13 to 24 the string is the number in the first part of the name, so F13ShiftF1
			/// is "13" and F24ShiftF12 is "24".
			/// </summary>
			public const string F13ShiftF1 = "13";
			public const string F14ShiftF2 = "14";
			public const string F15ShiftF3 = "15";
			public const string F16ShiftF4 = "16";
			public const string F17ShiftF5 = "17";
			public const string F18ShiftF6 = "18";
			public const string F19ShiftF7 = "19";
			public const string F20ShiftF8 = "20";
			public const string F21ShiftF9 = "21";
			public const string F22ShiftF10 = "22";
			public const string F23ShiftF11 = "23";
			public const string F24ShiftF12 = "24";
			/// <summary>
			/// "0" lies below the key range 1 to 24, so this code never names a key, and it is
			/// distinct from None's "N".
			/// </summary>
			public const string Disabled = "0";
			/// <summary>
			/// Every UseEnvironmentPropertyValue member in this class, whether a constant or an
			/// enum member, carries this same "UMPV" code.
			/// </summary>
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Repeats HelpKey_Values string for string, but as separate constants. RefreshKey_Enum
		/// reads from here, so editing one class leaves the other unchanged.
		/// </summary>
		public class RefreshKey_Values
		{
			public const string None = "N";
			public const string F1 = "1";
			public const string F2 = "2";
			public const string F3 = "3";
			public const string F4 = "4";
			public const string F5 = "5";
			public const string F6 = "6";
			public const string F7 = "7";
			public const string F8 = "8";
			public const string F9 = "9";
			public const string F10 = "10";
			public const string F11 = "11";
			public const string F12 = "12";
			/// <summary>
			/// As in HelpKey_Values, codes 13 to 24 take the first number in the name.
			/// </summary>
			public const string F13ShiftF1 = "13";
			public const string F14ShiftF2 = "14";
			public const string F15ShiftF3 = "15";
			public const string F16ShiftF4 = "16";
			public const string F17ShiftF5 = "17";
			public const string F18ShiftF6 = "18";
			public const string F19ShiftF7 = "19";
			public const string F20ShiftF8 = "20";
			public const string F21ShiftF9 = "21";
			public const string F22ShiftF10 = "22";
			public const string F23ShiftF11 = "23";
			public const string F24ShiftF12 = "24";
			public const string Disabled = "0";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Each string differs from its constant's name: File is "RollingFile" and EventViewer is
		/// "EventLogAppender". Code that matches stored text must therefore use these strings, not
		/// the names.
		/// </summary>
		public class LogOutput_Values
		{
			public const string File = "RollingFile";
			public const string Console = "ConsoleAppender";
			public const string EventViewer = "EventLogAppender";
			public const string AspNetTrace = "ASPNetTraceAppender";
		}
		/// <summary>
		/// Two platform codes, which TargetPlatform_Enum maps one to one onto its members.
		/// </summary>
		public class TargetPlatform_Values
		{
			public const string WindowsMobileSmartphone = "PHONE2005";
			public const string WindowsMobilePocketPc = "PPC2005";
		}
		/// <summary>
		/// A mixed-case Yes/No pair plus the "UMPV" choice, unlike OkButton_Values, which uses
		/// "YES" and "NO".
		/// </summary>
		public class GenerateNullForNullvalue_Values
		{
			public const string Yes = "Yes";
			public const string No = "No";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Upper-case "YES" and "NO", which are not equal under an ordinal comparison to the
		/// mixed-case "Yes" and "No" used by many other properties here.
		/// </summary>
		public class OkButton_Values
		{
			public const string Yes = "YES";
			public const string No = "NO";
		}
		/// <summary>
		/// CopyTableGroups_Enum reads these constants for its attribute strings, so a change here
		/// reaches that enum as well.
		/// </summary>
		public class CopyTableGroups_Values
		{
			public const string Always = "Alway";
			public const string IfNoUniqueIndex = "IfNoUniqueIndex";
			public const string Never = "Never";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Upper-case codes for showing the form before or after the start event, plus "UMPV".
		/// Before is declared first here, while ShowForm_Enum lists After first.
		/// </summary>
		public class ShowForm_Values
		{
			public const string BeforeStartEvent = "BEFORE";
			public const string AfterStartEvent = "AFTER";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Only two choices and no "UMPV" code, so this setting has no string for deferring to an
		/// environment value.
		/// </summary>
		public class SimpleInputPanelActivation_Values
		{
			public const string No = "No";
			public const string Auto = "Auto";
		}
		/// <summary>
		/// All strings are lower case. DependingOnObjectType is stored as "when_needed", so the
		/// string and the member name share no text.
		/// </summary>
		public class ShowStatusBar_Values
		{
			public const string Always = "always";
			public const string Never = "never";
			public const string DependingOnObjectType = "when_needed";
		}
		/// <summary>
		/// The strings are a plain "Yes" and "No" while the names carry the meaning. "Yes" stands
		/// for ErrorOnNonStandardFunctionsWhenSpecifying and "No" for
		/// AllowsNonStandardFunctionsWhenSpecifying.
		/// </summary>
		public class StandardFunctions_Values
		{
			public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
		}
		/// <summary>
		/// An upper-case pair like OkButton_Values, not the mixed-case "Yes"/"No" sets.
		/// </summary>
		public class GenerateStrongNamedAssemblies_Values
		{
			public const string Yes = "YES";
			public const string No = "NO";
		}
		/// <summary>
		/// Single letters "Y" and "N" plus "UMPV". The same "N" is None in HelpKey_Values, so a
		/// bare "N" only has meaning together with the property it belongs to.
		/// </summary>
		public class ClickToSortInGrid_Values
		{
			public const string Enabled = "Y";
			public const string Disabled = "N";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		/// <summary>
		/// Level names are stored in upper case. The digit in each name runs from 0 for "OFF" to 6
		/// for "ALL", but LogLevel_Enum keeps that digit only in the name, not in its numeric
		/// value.
		/// </summary>
		public class LogLevel_Values
		{
			public const string V_0Off = "OFF";
			public const string V_1Fatal = "FATAL";
			public const string V_2Error = "ERROR";
			public const string V_3Warn = "WARN";
			public const string V_4Info = "INFO";
			public const string V_5Debug = "DEBUG";
			public const string V_6All = "ALL";
		}
		/// <summary>
		/// Yes/No with no "UMPV" choice.
		/// </summary>
		public class CheckTypeErrors_Values
		{
			public const string Yes = "Yes";
			public const string No = "No";
		}
		/// <summary>
		/// The same three strings as GenerateNullForNullvalue_Values, but as separate constants, so
		/// each class can change without affecting the other.
		/// </summary>
		public class ShowWeekNumbers_Values
		{
			public const string Yes = "Yes";
			public const string No = "No";
			public const string UseEnvironmentPropertyValue = "UMPV";
		}
		#endregion Nested Classes
			#region Structure Enum

			/// <summary>
			/// Stores "FOLDERS" and "MAIN". With no explicit values, ByFolder is 0 and ByMain is 1.
			/// </summary>
			public enum AssembliesStructure_Enum
			{
				[EnumerationValue("FOLDERS")]
				ByFolder,
				[EnumerationValue("MAIN")]
				ByMain
			}
				
			#endregion Structure Enum

			#region Properties enum
			/// <summary>
			/// The members carry literal strings instead of constants. These literals match the
			/// "No"/"UMPV"/"Yes" codes in the constant classes, but nothing links them, so changing
			/// one set does not change the other.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[EnumerationValue("No")]
				No, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue, 
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// The strings are "1" and "2", but the numeric values are 0 and 1. V_1x casts to 0
			/// while its string is "1", so a cast and the string differ by one.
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
			/// <summary>
			/// Reuses HelpKey_Values, so the cancel key takes exactly the help key's codes. Members
			/// sit in text order (F1, F10 to F19, F2, F20 to F24, F3 and on), so numeric values do
			/// not follow key numbers. Counting from Disabled at 0, F1 is 1, F10 is 2 and F2 is 12,
			/// while F2's string is "2". Casting between this enum and a key number therefore picks
			/// the wrong key.
			/// </summary>
			public enum CancelKey_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.Disabled)]
				Disabled,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F1)]
				F1,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F10)]
				F10,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F11)]
				F11,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F12)]
				F12,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F13ShiftF1)]
				F13ShiftF1,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F14ShiftF2)]
				F14ShiftF2,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F15ShiftF3)]
				F15ShiftF3,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F16ShiftF4)]
				F16ShiftF4,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F17ShiftF5)]
				F17ShiftF5,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F18ShiftF6)]
				F18ShiftF6,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F19ShiftF7)]
				F19ShiftF7,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F2)]
				F2,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F20ShiftF8)]
				F20ShiftF8,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F21ShiftF9)]
				F21ShiftF9,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F22ShiftF10)]
				F22ShiftF10,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F23ShiftF11)]
				F23ShiftF11,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F24ShiftF12)]
				F24ShiftF12,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F3)]
				F3,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F4)]
				F4,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F5)]
				F5,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F6)]
				F6,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F7)]
				F7,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F8)]
				F8,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F9)]
				F9,
				/// <summary>
				/// None ("N") and Disabled ("0") are separate members with separate strings.
				/// </summary>
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.None)]
				None,
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// No is declared first, so No is 0 and Yes is 1.
			/// </summary>
			public enum CheckTypeErrors_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.CheckTypeErrors_Values.No)]
				No,
				[EnumerationValue(Properties.CSHARPCF.CheckTypeErrors_Values.Yes)]
				Yes
			}
			/// <summary>
			/// Disabled ("N") is 0, UseEnvironmentPropertyValue ("UMPV") is 1 and Enabled ("Y") is
			/// 2, so the middle value is the environment choice.
			/// </summary>
			public enum ClickToSortInGrid_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.ClickToSortInGrid_Values.Disabled)]
				Disabled,
				[EnumerationValue(Properties.CSHARPCF.ClickToSortInGrid_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(Properties.CSHARPCF.ClickToSortInGrid_Values.Enabled)]
				Enabled
			}
			/// <summary>
			/// Uses the same literal No/UMPV/Yes triple as AssignFunctionKeysToStandardEvents_Enum,
			/// with values 0, 1 and 2.
			/// </summary>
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
			/// Upper-case strings "GRAYED" and "ORIGINAL", with no environment choice.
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
			/// Four choices: "All", "NoFirst", "None" and "UMPV". Here "None" means never
			/// prompting, while the same text in EscKeyAction_Enum means no action, so the text
			/// alone does not identify the setting.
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
			/// The strings come from CopyTableGroups_Values, so editing a constant there changes
			/// this attribute too.
			/// </summary>
			public enum CopyTableGroups_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.CopyTableGroups_Values.Always)]
				Always, 
				[EnumerationValue(Properties.CSHARPCF.CopyTableGroups_Values.IfNoUniqueIndex)]
				IfNoUniqueIndex, 
				[EnumerationValue(Properties.CSHARPCF.CopyTableGroups_Values.Never)]
				Never, 
				[EnumerationValue(Properties.CSHARPCF.CopyTableGroups_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// A trailing "4" marks the four-digit-year form of the same layout. "ENG" is MmDdYy
			/// and "ENG4" is MmDdYyyy; "SPA" and "SPA4" are the day-first pair; "YMD" and "Y4MD"
			/// are the year-first pair; "L" is LanguageDependent.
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
			/// Stored as the digits "0" and "1" instead of Yes/No text. Here the strings happen to
			/// equal the numeric values: No is 0 and "0", Yes is 1 and "1".
			/// </summary>
			public enum DeployRequiredSdks_Enum
			{
				[EnumerationValue("0")]
				No, 
				[EnumerationValue("1")]
				Yes
			}
			/// <summary>
			/// Uses the same "0"/"1" scheme as DeployRequiredSdks_Enum, with strings equal to the
			/// numeric values.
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
			/// Also reads HelpKey_Values and repeats CancelKey_Enum's member order, so for the same
			/// key both enums share the numeric value as well as the string.
			/// </summary>
			public enum EnterKey_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.Disabled)]
				Disabled, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F1)]
				F1, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F10)]
				F10, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F11)]
				F11, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F12)]
				F12, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F13ShiftF1)]
				F13ShiftF1, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F14ShiftF2)]
				F14ShiftF2, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F15ShiftF3)]
				F15ShiftF3, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F16ShiftF4)]
				F16ShiftF4, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F17ShiftF5)]
				F17ShiftF5, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F18ShiftF6)]
				F18ShiftF6, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F19ShiftF7)]
				F19ShiftF7, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F2)]
				F2, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F20ShiftF8)]
				F20ShiftF8, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F21ShiftF9)]
				F21ShiftF9, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F22ShiftF10)]
				F22ShiftF10, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F23ShiftF11)]
				F23ShiftF11, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F24ShiftF12)]
				F24ShiftF12, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F3)]
				F3, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F4)]
				F4, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F5)]
				F5, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F6)]
				F6, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F7)]
				F7, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F8)]
				F8, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F9)]
				F9, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.None)]
				None, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// The strings keep an underscore ("Change_level", "Exit_form") that the member names
			/// drop. "None" is the third choice.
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
			public enum ExpandDynamicCalls_Enum
			{
				[EnumerationValue("No")]
				No, 
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// No is 0, UseEnvironmentPropertyValue is 1 and Yes is 2.
			/// </summary>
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
			/// The strings are mixed: "+" and "Only+" for the plus-key variants, words such as
			/// "Enter", "Tab" and "TabEnter" for others, and "fpw_comp" and "last_char" for
			/// FoxPro26Generator and PassingLastChar. Values follow declaration order, so
			/// KeyDownArrowUpArrowTabShiftTab ("+") is 0 and EnterTabShiftTab ("TabEnter") is 6.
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
			/// <summary>
			/// Monday is 0 and Sunday is 1. This does not match System.DayOfWeek, where Sunday is
			/// 0, so the two must not be cast into each other.
			/// </summary>
			public enum FirstDayOfWeek_Enum
			{
				[EnumerationValue("Monday")]
				Monday, 
				[EnumerationValue("Sunday")]
				Sunday, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Upper-case "NO"/"YES" like GenerateStrongNamedAssemblies_Values, but written as
			/// literals, not constants.
			/// </summary>
			public enum GenerateDeveloperMenuMakefile_Enum
			{
				[EnumerationValue("NO")]
				No, 
				[EnumerationValue("YES")]
				Yes
			}
			/// <summary>
			/// The strings come from GenerateNullForNullvalue_Values, with No at 0 and Yes at 2.
			/// </summary>
			public enum GenerateNullForNullvalue_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.GenerateNullForNullvalue_Values.No)]
				No, 
				[EnumerationValue(Properties.CSHARPCF.GenerateNullForNullvalue_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue, 
				[EnumerationValue(Properties.CSHARPCF.GenerateNullForNullvalue_Values.Yes)]
				Yes
			}
			public enum GeneratePromptPrograms_Enum
			{
				[EnumerationValue("No")]
				No, 
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// Reads GenerateStrongNamedAssemblies_Values, so its strings are the upper-case "NO"
			/// and "YES".
			/// </summary>
			public enum GenerateStrongNamedAssemblies_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.GenerateStrongNamedAssemblies_Values.No)]
				No, 
				[EnumerationValue(Properties.CSHARPCF.GenerateStrongNamedAssemblies_Values.Yes)]
				Yes
			}
			/// <summary>
			/// Same members, order and strings as CancelKey_Enum and EnterKey_Enum. All three read
			/// HelpKey_Values, so a change there reaches every one of them.
			/// </summary>
			public enum HelpKey_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.Disabled)]
				Disabled, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F1)]
				F1, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F10)]
				F10, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F11)]
				F11, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F12)]
				F12, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F13ShiftF1)]
				F13ShiftF1, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F14ShiftF2)]
				F14ShiftF2, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F15ShiftF3)]
				F15ShiftF3, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F16ShiftF4)]
				F16ShiftF4, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F17ShiftF5)]
				F17ShiftF5, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F18ShiftF6)]
				F18ShiftF6, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F19ShiftF7)]
				F19ShiftF7, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F2)]
				F2, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F20ShiftF8)]
				F20ShiftF8, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F21ShiftF9)]
				F21ShiftF9, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F22ShiftF10)]
				F22ShiftF10, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F23ShiftF11)]
				F23ShiftF11, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F24ShiftF12)]
				F24ShiftF12, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F3)]
				F3, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F4)]
				F4, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F5)]
				F5, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F6)]
				F6, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F7)]
				F7, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F8)]
				F8, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.F9)]
				F9, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.None)]
				None, 
				[EnumerationValue(Properties.CSHARPCF.HelpKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Two upper-case codes, "WEBHTML" and "WINHTML".
			/// </summary>
			public enum HelpMode_Enum
			{
				[EnumerationValue("WEBHTML")]
				WebHtmlHelp, 
				[EnumerationValue("WINHTML")]
				WindowsHtmlHelp
			}
			public enum InitializeNotReferencedAttributes_Enum
			{
				[EnumerationValue("No")]
				No, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue, 
				[EnumerationValue("Yes")]
				Yes
			}
			/// <summary>
			/// Maps "CR" and "UR" to ReadCommitted and ReadUncommitted. This is a separate type
			/// from System.Data.IsolationLevel, and its values 0 and 1 do not match that type's, so
			/// casting between them gives unrelated levels.
			/// </summary>
			public enum IsolationLevel_Enum
			{
				[EnumerationValue("CR")]
				ReadCommitted, 
				[EnumerationValue("UR")]
				ReadUncommitted
			}
			/// <summary>
			/// The strings say "No", "UMPV" and "Yes" while the names say where joins happen. "No"
			/// is JoinTablesOnTheClient and "Yes" is JoinTablesOnTheServer.
			/// </summary>
			public enum JoinManagement_Enum
			{
				[EnumerationValue("No")]
				JoinTablesOnTheClient, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue, 
				[EnumerationValue("Yes")]
				JoinTablesOnTheServer
			}
			/// <summary>
			/// Stores "Default", "Natural", "Outer" and "UMPV". UseDefaultForServer is 0.
			/// </summary>
			public enum JoinType_Enum
			{
				[EnumerationValue("Default")]
				UseDefaultForServer, 
				[EnumerationValue("Natural")]
				NaturalJoin, 
				[EnumerationValue("Outer")]
				OuterJoin, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Members are ordered by the text after the digit (All, Debug, Error, Fatal, Info,
			/// Off, Warn). That gives V_6All 0, V_5Debug 1, V_2Error 2, V_1Fatal 3, V_4Info 4,
			/// V_0Off 5 and V_3Warn 6. Comparing members with &lt; or &gt; therefore does not rank
			/// them by the digit in their names.
			/// </summary>
			public enum LogLevel_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_6All)]
				V_6All, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_5Debug)]
				V_5Debug, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_2Error)]
				V_2Error, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_1Fatal)]
				V_1Fatal, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_4Info)]
				V_4Info, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_0Off)]
				V_0Off, 
				[EnumerationValue(Properties.CSHARPCF.LogLevel_Values.V_3Warn)]
				V_3Warn
			}
			/// <summary>
			/// The strings come from LogOutput_Values. Values run from AspNetTrace at 0 to File at
			/// 3.
			/// </summary>
			public enum LogOutput_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.LogOutput_Values.AspNetTrace)]
				AspNetTrace, 
				[EnumerationValue(Properties.CSHARPCF.LogOutput_Values.Console)]
				Console, 
				[EnumerationValue(Properties.CSHARPCF.LogOutput_Values.EventViewer)]
				EventViewer, 
				[EnumerationValue(Properties.CSHARPCF.LogOutput_Values.File)]
				File
			}
			/// <summary>
			/// Reads the upper-case OkButton_Values, with No at 0 and Yes at 1.
			/// </summary>
			public enum OkButton_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.OkButton_Values.No)]
				No, 
				[EnumerationValue(Properties.CSHARPCF.OkButton_Values.Yes)]
				Yes
			}
			/// <summary>
			/// Reads RefreshKey_Values, not HelpKey_Values. Its strings and member order still
			/// equal HelpKey_Enum's, so F2 is again 12 as a number and "2" as text.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.Disabled)]
				Disabled, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F1)]
				F1, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F10)]
				F10, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F11)]
				F11, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F12)]
				F12, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F13ShiftF1)]
				F13ShiftF1, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F14ShiftF2)]
				F14ShiftF2, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F15ShiftF3)]
				F15ShiftF3, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F16ShiftF4)]
				F16ShiftF4, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F17ShiftF5)]
				F17ShiftF5, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F18ShiftF6)]
				F18ShiftF6, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F19ShiftF7)]
				F19ShiftF7, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F2)]
				F2, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F20ShiftF8)]
				F20ShiftF8, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F21ShiftF9)]
				F21ShiftF9, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F22ShiftF10)]
				F22ShiftF10, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F23ShiftF11)]
				F23ShiftF11, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F24ShiftF12)]
				F24ShiftF12, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F3)]
				F3, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F4)]
				F4, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F5)]
				F5, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F6)]
				F6, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F7)]
				F7, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F8)]
				F8, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.F9)]
				F9, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.None)]
				None, 
				[EnumerationValue(Properties.CSHARPCF.RefreshKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// The two database variants store "Published" and "Subscribed", while plain Yes and No
			/// store "Yes" and "No". No is 0 and Yes is 3.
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
			/// The string "Yes" belongs to the member Auto, and this enum has no member named Yes.
			/// </summary>
			public enum ScrollableForm_Enum
			{
				[EnumerationValue("No")]
				No, 
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue, 
				[EnumerationValue("Yes")]
				Auto
			}
			/// <summary>
			/// AfterStartEvent is 0 and BeforeStartEvent is 1, the reverse of their order in
			/// ShowForm_Values.
			/// </summary>
			public enum ShowForm_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.ShowForm_Values.AfterStartEvent)]
				AfterStartEvent, 
				[EnumerationValue(Properties.CSHARPCF.ShowForm_Values.BeforeStartEvent)]
				BeforeStartEvent, 
				[EnumerationValue(Properties.CSHARPCF.ShowForm_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Always is 0, Never is 1 and DependingOnObjectType is 2, with strings from
			/// ShowStatusBar_Values.
			/// </summary>
			public enum ShowStatusBar_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.ShowStatusBar_Values.Always)]
				Always, 
				[EnumerationValue(Properties.CSHARPCF.ShowStatusBar_Values.Never)]
				Never, 
				[EnumerationValue(Properties.CSHARPCF.ShowStatusBar_Values.DependingOnObjectType)]
				DependingOnObjectType
			}
			/// <summary>
			/// Uses the same No/UMPV/Yes order as the other three-way enums, with values 0, 1 and
			/// 2.
			/// </summary>
			public enum ShowWeekNumbers_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.ShowWeekNumbers_Values.No)]
				No, 
				[EnumerationValue(Properties.CSHARPCF.ShowWeekNumbers_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue, 
				[EnumerationValue(Properties.CSHARPCF.ShowWeekNumbers_Values.Yes)]
				Yes
			}
			/// <summary>
			/// Auto is declared first, so Auto is 0 and No is 1, the reverse of
			/// SimpleInputPanelActivation_Values.
			/// </summary>
			public enum SimpleInputPanelActivation_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.SimpleInputPanelActivation_Values.Auto)]
				Auto, 
				[EnumerationValue(Properties.CSHARPCF.SimpleInputPanelActivation_Values.No)]
				No
			}
			/// <summary>
			/// AllowsNonStandardFunctionsWhenSpecifying ("No") is 0 and
			/// ErrorOnNonStandardFunctionsWhenSpecifying ("Yes") is 1.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.StandardFunctions_Values.AllowsNonStandardFunctionsWhenSpecifying)]
				AllowsNonStandardFunctionsWhenSpecifying, 
				[EnumerationValue(Properties.CSHARPCF.StandardFunctions_Values.ErrorOnNonStandardFunctionsWhenSpecifying)]
				ErrorOnNonStandardFunctionsWhenSpecifying
			}
			/// <summary>
			/// WindowsMobileSmartphone is 0 and WindowsMobilePocketPc is 1, with strings from
			/// TargetPlatform_Values.
			/// </summary>
			public enum TargetPlatform_Enum
			{
				[EnumerationValue(Properties.CSHARPCF.TargetPlatform_Values.WindowsMobileSmartphone)]
				WindowsMobileSmartphone, 
				[EnumerationValue(Properties.CSHARPCF.TargetPlatform_Values.WindowsMobilePocketPc)]
				WindowsMobilePocketPc
			}
			/// <summary>
			/// Three choices: AllFilesExceptDataViews stores "GX", NoFiles stores "No" and AllFiles
			/// stores "Yes". AllFilesExceptDataViews is 0, NoFiles is 1 and AllFiles is 2.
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
			#endregion Properties enum
		}
		#endregion CSHARPCF
	}
}
