/*
 * Defines the fixed option sets for a group of properties: each nested enum lists the allowed
 * choices of one setting, and each member carries the text form it is stored or written as through
 * EnumerationValueAttribute. In every enum, the integer values run 0, 1, 2… in the
 * case-insensitive alphabetical order of those attribute strings, not in the order the names
 * suggest. Converting between a member and its text goes through the attribute string, while the
 * integer is only a position in that sorted list. Several enums add a member tagged "UMPV", and
 * nine enums share one identical function-key layout.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CSHARP
		{
			/// <summary>
			/// Function-key choice with 27 members, 0 to 26, shared member-for-member by
			/// FirstRecordKey, HelpKey, InsertKey, LastRecordKey, MenuKey, MoreKeysKey,
			/// NextRecordKey and PreviousRecordKey. The integers follow the sorted key text "0",
			/// "1", "10" … "19", "2", "20" … "24", "3" … "9", "N", "UMPV", so they do not match the
			/// key number. Comparing members with &lt; or &gt; therefore does not order the keys by
			/// their F-number.
			/// </summary>
			public enum ExitKey_Enum
			{
				/// <summary>
				/// Disabled ("0") and None ("N") are two separate members with different text, so
				/// code that checks for "no key" has to test both if it treats them alike.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				/// <summary>
				/// A worked case of the sorted numbering: "10" sorts before "2", so F10 gets 2
				/// while F2 gets 12. The value 2 cannot be read as F2.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				/// <summary>
				/// The key text runs on past "12" to "24", and each of those twelve members pairs
				/// the higher key number with a shifted F1 to F12 in its name. Here "13" is the
				/// member that also names Shift+F1.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				/// <summary>
				/// F2 lands at 12, after the ten strings "10" to "19" that sort ahead of "2".
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				/// <summary>
				/// "N" sorts after every digit string, so None follows F9 and takes 25.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				/// <summary>
				/// "UMPV" sorts after "N", so this member is always last in the key enums, at 26.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Two states, No = 0 and Yes = 1, so an integer cast from a boolean lines up here,
			/// unlike in the three-state enums below.
			/// </summary>
			public enum ExpandDynamicCalls_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// The "UMPV" text sorts between "No" and "Yes", so Yes is 2 and not 1. A test such as
			/// value != 0 is also true for UseEnvironmentPropertyValue, and a cast from 1 gives
			/// that member, not Yes.
			/// </summary>
			public enum FastFirstRows_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 2,
			}

			/// <summary>
			/// The member names describe the keys that leave a field, while the stored text is
			/// short and unrelated to the name: "+" for KeyDownArrowUpArrowTabShiftTab, "Only+" for
			/// KeyTabShiftTab. The ordering ignores case, so lowercase "fpw_comp" and "last_char"
			/// sit between "Enter" and "Only+" and get 2 and 3.
			/// </summary>
			public enum FieldExit_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("+")]
				KeyDownArrowUpArrowTabShiftTab = 0,
				[Jalnora.Common.EnumerationValueAttribute("Enter")]
				EnterDownArrowUpArrowTabShiftTab = 1,
				[Jalnora.Common.EnumerationValueAttribute("fpw_comp")]
				FoxPro26Generator = 2,
				[Jalnora.Common.EnumerationValueAttribute("last_char")]
				PassingLastChar = 3,
				[Jalnora.Common.EnumerationValueAttribute("Only+")]
				KeyTabShiftTab = 4,
				[Jalnora.Common.EnumerationValueAttribute("Tab")]
				TabShiftTab = 5,
				[Jalnora.Common.EnumerationValueAttribute("TabEnter")]
				EnterTabShiftTab = 6,
			}

			/// <summary>
			/// Monday = 0 and Sunday = 1, the reverse of System.DayOfWeek, where Sunday is 0 and
			/// Monday is 1. Casting this enum to System.DayOfWeek by integer therefore swaps the
			/// two days, and UseEnvironmentPropertyValue (2) would become Tuesday.
			/// </summary>
			public enum FirstDayOfWeek_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("Monday")]
				Monday = 0,
				[Jalnora.Common.EnumerationValueAttribute("Sunday")]
				Sunday = 1,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 2,
			}

			/// <summary>
			/// Same 27 members and numbers as ExitKey_Enum. Because the integers match member for
			/// member, an integer cast between any two of the key enums keeps the same key, e.g.
			/// F10 is 2 in both.
			/// </summary>
			public enum FirstRecordKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// The stored text "No" and "Yes" maps to BrowserDependent and
			/// FirstInputAttVarOnThePage, so the names do not reflect the text. "YES_NOT_EMBEDDED"
			/// starts with "Yes" when case is ignored and is longer, so it sorts right after it and
			/// gets 3.
			/// </summary>
			public enum FocusControl_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				BrowserDependent = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				FirstInputAttVarOnThePage = 2,
				[Jalnora.Common.EnumerationValueAttribute("YES_NOT_EMBEDDED")]
				FirstInputAttVarOnThePageOnlyIfNotEmbedded = 3,
			}

			/// <summary>
			/// The text here is uppercase "NO" and "YES", unlike the "No" and "Yes" used by most
			/// other two-state enums. Copying text between enums should keep each enum's own
			/// spelling.
			/// </summary>
			public enum GenerateDeveloperMenuMakefile_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("YES")]
				Yes = 1,
			}

			/// <summary>
			/// Same three-state layout as FastFirstRows_Enum: No = 0, UseEnvironmentPropertyValue =
			/// 1, Yes = 2.
			/// </summary>
			public enum GenerateNullForNullvalue_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 2,
			}

			/// <summary>
			/// Two states with mixed-case text; No = 0 and Yes = 1.
			/// </summary>
			public enum GeneratePromptPrograms_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// Uppercase "NO" and "YES" text, matching GenerateDeveloperMenuMakefile_Enum rather
			/// than the mixed-case enums.
			/// </summary>
			public enum GenerateStrongNamedAssemblies_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("NO")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("YES")]
				Yes = 1,
			}

			/// <summary>
			/// Same key layout and numbering as ExitKey_Enum, so F1 is 1, F10 is 2 and None is 25.
			/// </summary>
			public enum HelpKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// The three strings differ only in their last digit, so sorting keeps them in version
			/// order, and a larger integer means a later version. Iis6OrLower at 0 also covers
			/// every version below 7.
			/// </summary>
			public enum IisVersion_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("idIIS_VERSION_IIS6")]
				Iis6OrLower = 0,
				[Jalnora.Common.EnumerationValueAttribute("idIIS_VERSION_IIS7")]
				Iis7 = 1,
				[Jalnora.Common.EnumerationValueAttribute("idIIS_VERSION_IIS8")]
				Iis8 = 2,
			}

			/// <summary>
			/// Three states, with the "UMPV" member in the middle at 1, so Yes is 2.
			/// </summary>
			public enum InitializeNotReferencedAttributes_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 2,
			}

			/// <summary>
			/// Same 27-member key layout as ExitKey_Enum, with Disabled at 0 and
			/// UseEnvironmentPropertyValue at 26.
			/// </summary>
			public enum InsertKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// "IE7" sorts before "NONE", so Ie7Compatible is 0 and DoNotSpecify, the member stored
			/// as "NONE", is 1.
			/// </summary>
			public enum InternetExplorerCompatibilityMode_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("IE7")]
				Ie7Compatible = 0,
				[Jalnora.Common.EnumerationValueAttribute("NONE")]
				DoNotSpecify = 1,
			}

			/// <summary>
			/// Two levels stored as "CR" and "UR". The integers 0 and 1 are not those of
			/// System.Data.IsolationLevel, whose members have other values, so it cannot be cast to
			/// or from that type.
			/// </summary>
			public enum IsolationLevel_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("CR")]
				ReadCommitted = 0,
				[Jalnora.Common.EnumerationValueAttribute("UR")]
				ReadUncommitted = 1,
			}

			/// <summary>
			/// Two states with mixed-case text; No = 0, Yes = 1.
			/// </summary>
			public enum JavascriptDebugMode_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// The stored text is "No" and "Yes", but the members name where joins run: "No" is
			/// JoinTablesOnTheClient and "Yes" is JoinTablesOnTheServer, with "UMPV" between them
			/// at 1.
			/// </summary>
			public enum JoinManagement_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")]
				JoinTablesOnTheClient = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")]
				JoinTablesOnTheServer = 2,
			}

			/// <summary>
			/// UseDefaultForServer is stored as "Default" and sorts first. NaturalJoin and
			/// OuterJoin follow by their text, and the "UMPV" member is last at 3.
			/// </summary>
			public enum JoinType_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("Default")]
				UseDefaultForServer = 0,
				[Jalnora.Common.EnumerationValueAttribute("Natural")]
				NaturalJoin = 1,
				[Jalnora.Common.EnumerationValueAttribute("Outer")]
				OuterJoin = 2,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 3,
			}

			/// <summary>
			/// Same key layout as ExitKey_Enum; a cast between the two by integer keeps the key.
			/// </summary>
			public enum LastRecordKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// The digit in each name gives the severity rank from V_0Off to V_6All, but the
			/// integers follow the text "ALL", "DEBUG", "ERROR", "FATAL", "INFO", "OFF", "WARN".
			/// Numeric comparison therefore does not rank severity: V_3Warn is 6 and V_2Error is 2,
			/// so Warn compares as greater than Error, and V_0Off is 5. Any ranking must use the
			/// digit in the name, not the integer.
			/// </summary>
			public enum LogLevel_Enum
			{
				/// <summary>
				/// "ALL" sorts first, so the widest level has integer 0 even though its name
				/// carries rank 6.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("ALL")]
				V_6All = 0,
				[Jalnora.Common.EnumerationValueAttribute("DEBUG")]
				V_5Debug = 1,
				[Jalnora.Common.EnumerationValueAttribute("ERROR")]
				V_2Error = 2,
				[Jalnora.Common.EnumerationValueAttribute("FATAL")]
				V_1Fatal = 3,
				[Jalnora.Common.EnumerationValueAttribute("INFO")]
				V_4Info = 4,
				/// <summary>
				/// "OFF" sorts between "INFO" and "WARN", so the level that turns output off has 5,
				/// not 0.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("OFF")]
				V_0Off = 5,
				[Jalnora.Common.EnumerationValueAttribute("WARN")]
				V_3Warn = 6,
			}

			/// <summary>
			/// Three of the texts end in "Appender", while File is stored as "RollingFile". Output
			/// targets are told apart by text, which does not follow the member names.
			/// </summary>
			public enum LogOutput_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("ASPNetTraceAppender")]
				AspNetTrace = 0,
				[Jalnora.Common.EnumerationValueAttribute("ConsoleAppender")]
				Console = 1,
				[Jalnora.Common.EnumerationValueAttribute("EventLogAppender")]
				EventViewer = 2,
				[Jalnora.Common.EnumerationValueAttribute("RollingFile")]
				File = 3,
			}

			/// <summary>
			/// Same 27-member key layout as ExitKey_Enum, numbered by sorted key text.
			/// </summary>
			public enum MenuKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Same key layout as ExitKey_Enum; None is "N" at 25 and Disabled is "0" at 0.
			/// </summary>
			public enum MoreKeysKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Same key layout as ExitKey_Enum, so F2 is 12 and F9 is 24.
			/// </summary>
			public enum NextRecordKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Single-letter text "N" and "Y". The same "N" is None in the key enums, but those are
			/// separate types, so a text lookup has to use the enum being read.
			/// </summary>
			public enum OverwriteVirtualDirectory_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("N")]
				No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Y")]
				Yes = 1,
			}

			/// <summary>
			/// Last of the nine enums with the shared key layout, identical in members and numbers
			/// to ExitKey_Enum.
			/// </summary>
			public enum PreviousRecordKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")]
				Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")]
				F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")]
				F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")]
				F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")]
				F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")]
				F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")]
				F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")]
				F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")]
				F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")]
				F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")]
				F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")]
				F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")]
				F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")]
				F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")]
				F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")]
				F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")]
				F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")]
				F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")]
				F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")]
				F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")]
				F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")]
				F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")]
				F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")]
				F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")]
				F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")]
				None = 25,
				/// <summary>
				/// As in every key enum here, the "UMPV" member closes the list at 26.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}
		}
	}
}
