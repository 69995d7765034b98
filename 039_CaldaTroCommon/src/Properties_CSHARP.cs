/*
 * Holds the fixed string codes that the CSHARP property group uses for its settings, grouped one
 * type per property. The classes ending in _Values expose those codes as constants. The enums
 * ending in _Enum tag each member with an EnumerationValue attribute that holds the code the
 * member stands for. Where a property has both forms (BuildMode, CopyTableGroups,
 * CustomizableLayout, ClickToSortInGrid, CheckTypeErrors), the strings match exactly, so editing
 * one form means editing the other. The integer value of each enum member is its position in
 * ordinal order of those strings, not the code itself.
 */
namespace CaldaTro.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using Jalnora.Common;

    public partial class Properties
    {
        public partial class CSHARP
        {
            /// <summary>
            /// String codes for the PromptKey property: a function key, Disabled, None, or
            /// UseEnvironmentPropertyValue. Constants are declared in ordinal order of their
            /// strings, so "10" to "19" come before "2" and the digit codes come before "N" and
            /// "UMPV".
            /// </summary>
            public class PromptKey_Values
            {
                /// <summary>
                /// Disabled ("0") and None ("N") are separate codes, so a check for one does not
                /// match the other even though both mean no key is assigned by name.
                /// </summary>
                public const string Disabled = "0";
                public const string F1 = "1";
                /// <summary>
                /// The code is the key number as text, with no padding: F10 is "10" and F1 is "1",
                /// so compare whole strings, not prefixes ("10".StartsWith("1") is true).
                /// </summary>
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                /// <summary>
                /// Keys 13 to 24 are named as both the high function key and the Shift plus F1 to
                /// F12 combination; only the key number, here "13", is stored, so the Shift form is
                /// not a separate code.
                /// </summary>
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
                /// <summary>
                /// Every property in this file that can defer to another level uses this same
                /// literal "UMPV", so one comparison against it works for all of them.
                /// </summary>
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same 27 codes as PromptKey_Values with identical strings, so a RefreshKey value
            /// compares equal to the PromptKey constant of the same key.
            /// </summary>
            public class RefreshKey_Values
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
            /// Same key code set as the other *Key_Values classes; the strings are plain text, so
            /// nothing stops two properties from holding the same key code.
            /// </summary>
            public class RetrieveKey_Values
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
            /// Key code set for SelectKey, identical in strings and order to PromptKey_Values.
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
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Key code set for UpdateKey; like the other key classes it has 27 constants:
            /// Disabled, F1 to F24, None and UseEnvironmentPropertyValue.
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
            /// Log output choices; each stored string differs from the constant name (File is
            /// "RollingFile", EventViewer is "EventLogAppender"), so match on the constant, never
            /// on its name. There is no UseEnvironmentPropertyValue entry here.
            /// </summary>
            public class LogOutput_Values
            {
                public const string AspNetTrace = "ASPNetTraceAppender";
                public const string Console = "ConsoleAppender";
                public const string EventViewer = "EventLogAppender";
                public const string File = "RollingFile";
            }

            /// <summary>
            /// Upper-case "NO"/"YES", unlike the mixed-case "No"/"Yes" of other yes/no properties
            /// here, so these constants cannot replace one another under a case-sensitive
            /// comparison.
            /// </summary>
            public class UseClientLoginAsUseridServer_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }

            /// <summary>
            /// Mixed-case "No"/"Yes"; an upper-case "YES" from UseClientLoginAsUseridServer_Values
            /// is a different string.
            /// </summary>
            public class UseNativeSoap_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three codes; "UMPV" marks that the value is taken from the environment-level
            /// property instead of being set here.
            /// </summary>
            public class GenerateNullForNullvalue_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same four strings as CopyTableGroups_Enum, in the same order.
            /// </summary>
            public class CopyTableGroups_Values
            {
                /// <summary>
                /// The stored code is "Alway", five letters, and differs from the member name
                /// Always, so text built from the name would not match this constant.
                /// </summary>
                public const string Always = "Alway";
                public const string IfNoUniqueIndex = "IfNoUniqueIndex";
                public const string Never = "Never";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Single-letter "N"/"Y" codes, not the "No"/"Yes" words most other yes/no properties
            /// here use.
            /// </summary>
            public class OverwriteVirtualDirectory_Values
            {
                public const string No = "N";
                public const string Yes = "Y";
            }

            /// <summary>
            /// Matches CustomizableLayout_Enum string for string; both have No,
            /// UseEnvironmentPropertyValue and Yes.
            /// </summary>
            public class CustomizableLayout_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Plain yes/no with no UseEnvironmentPropertyValue option, so the value has to be set
            /// here.
            /// </summary>
            public class ShowPrinterDialogOnReports_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Build mode codes; Standard is "N" and Incremental is "Y", the same strings
            /// BuildMode_Enum attaches to its two members.
            /// </summary>
            public class BuildMode_Values
            {
                /// <summary>
                /// "N" here means Standard build, so reading these codes as a yes/no flag gives
                /// "incremental: no".
                /// </summary>
                public const string Standard = "N";
                public const string Incremental = "Y";
            }

            /// <summary>
            /// Only one search engine code exists, so any other stored string has no matching
            /// constant in this class.
            /// </summary>
            public class SearchEngine_Values
            {
                public const string Lucene = "SEARCH_ENGINE_LUCENE";
            }

            /// <summary>
            /// Boolean stored as "0"/"1", plus the shared "UMPV" code for deferring to the
            /// environment.
            /// </summary>
            public class Searchable_Values
            {
                public const string False = "0";
                public const string True = "1";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// The constant names describe the effect, not the code: "No" allows non-standard
            /// functions and "Yes" raises an error on them, so a true flag maps to
            /// ErrorOnNonStandardFunctionsWhenSpecifying.
            /// </summary>
            public class StandardFunctions_Values
            {
                public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
                public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
            }

            /// <summary>
            /// Upper-case "NO"/"YES" like UseClientLoginAsUseridServer_Values.
            /// </summary>
            public class GenerateStrongNamedAssemblies_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }

            /// <summary>
            /// Disabled is "N" and Enabled is "Y"; ClickToSortInGrid_Enum uses the same strings,
            /// with UseEnvironmentPropertyValue numbered between them.
            /// </summary>
            public class ClickToSortInGrid_Values
            {
                public const string Disabled = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Enabled = "Y";
            }

            /// <summary>
            /// Log level codes; the digit in each name (0 for OFF up to 6 for ALL) gives an order
            /// from least to most output, while the constants are listed alphabetically by code, so
            /// the listing order is not the level order.
            /// </summary>
            public class LogLevel_Values
            {
                /// <summary>
                /// The name prefix 6 places ALL last in the digit order, after DEBUG at 5.
                /// </summary>
                public const string V_6All = "ALL";
                public const string V_5Debug = "DEBUG";
                public const string V_2Error = "ERROR";
                public const string V_1Fatal = "FATAL";
                public const string V_4Info = "INFO";
                public const string V_0Off = "OFF";
                public const string V_3Warn = "WARN";
            }

            /// <summary>
            /// Yes/no codes; CheckTypeErrors_Enum holds the same two strings with No as 0 and Yes
            /// as 1.
            /// </summary>
            public class CheckTypeErrors_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Mixed-case "No"/"Yes" codes with no UseEnvironmentPropertyValue option.
            /// </summary>
            public class UseNetControls_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// The only class here whose constant is an int, not a string, so it is compared as a
            /// number.
            /// </summary>
            public class VsVersion_Values
            {
                public const int V_2010 = 2010;
            }

            /// <summary>
            /// Focus choices; "No" means browser dependent and "Yes" means the first input on the
            /// page, and a third upper-case code adds the not-embedded variant.
            /// </summary>
            public class FocusControl_Values
            {
                public const string BrowserDependent = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string FirstInputAttVarOnThePage = "Yes";
                /// <summary>
                /// "YES_NOT_EMBEDDED" is a separate code from "Yes", so code that checks only for
                /// "Yes" will not treat this choice as focusing the first input.
                /// </summary>
                public const string FirstInputAttVarOnThePageOnlyIfNotEmbedded = "YES_NOT_EMBEDDED";
            }

            /// <summary>
            /// Three codes with the shared "UMPV" for deferring to the environment.
            /// </summary>
            public class ShowWeekNumbers_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Enum form of a property: each member's attribute holds its stored code, and the
            /// integer values 0, 1, 2 follow ordinal order of "No", "UMPV", "Yes", so
            /// UseEnvironmentPropertyValue sits in the middle as 1.
            /// </summary>
            public enum AssignFunctionKeysToStandardEvents_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// Same three codes and numbering as AssignFunctionKeysToStandardEvents_Enum.
            /// </summary>
            public enum AutoCompressHttpTraffic_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// Scale factors stored as "1" and "2", but their enum values are 0 and 1, so casting
            /// the number 2 gives UseEnvironmentPropertyValue, not V_2x.
            /// </summary>
            public enum AutomaticWidthScaleFactor_Enum
            {
                [Jalnora.Common.EnumerationValue("1")]
                V_1x = 0,
                [Jalnora.Common.EnumerationValue("2")]
                V_2x = 1,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 2,
            }

            /// <summary>
            /// Mirrors BuildMode_Values: Standard is "N" with value 0 and Incremental is "Y" with
            /// value 1.
            /// </summary>
            public enum BuildMode_Enum
            {
                [Jalnora.Common.EnumerationValue("N")]
                Standard = 0,
                [Jalnora.Common.EnumerationValue("Y")]
                Incremental = 1,
            }

            /// <summary>
            /// Key enum whose integer is the position in ordinal string order, not the key number.
            /// Worked case: Disabled 0, F1 1, then "10" to "19" take 2 to 11, "2" is 12, "20" to
            /// "24" take 13 to 17, "3" to "9" take 18 to 24, None 25, UMPV 26; so
            /// (CancelKey_Enum)10 is F18ShiftF6.
            /// </summary>
            public enum CancelKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
                /// <summary>
                /// F10 has the value 2 because "10" sorts directly after "1"; use the attribute
                /// code "10", not the integer, when the key number is needed.
                /// </summary>
                [Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
                [Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
                [Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
                [Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
                [Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
                [Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
                [Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
                [Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
                [Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
                [Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
                /// <summary>
                /// F2 is 12, after all codes beginning with "1"; an integer persisted from this
                /// enum only round-trips while member order stays unchanged.
                /// </summary>
                [Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
                [Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
                [Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
                [Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
                [Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
                [Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
                [Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
                [Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
                [Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
                [Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
                [Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
                [Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
                [Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
                /// <summary>
                /// None (25) and UseEnvironmentPropertyValue (26) come after all digit codes
                /// because "N" and "U" sort after every digit.
                /// </summary>
                [Jalnora.Common.EnumerationValue("N")]
                None = 25,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Same 27 members, codes and integers as CancelKey_Enum, so an integer from one maps
            /// to the same-named member of the other.
            /// </summary>
            public enum CheckKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
                [Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
                [Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
                [Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
                [Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
                [Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
                [Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
                [Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
                [Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
                [Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
                [Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
                [Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
                [Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
                [Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
                [Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
                [Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
                [Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
                [Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
                [Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
                [Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
                [Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
                [Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
                [Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
                [Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
                [Jalnora.Common.EnumerationValue("N")]
                None = 25,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Boolean stored as "0"/"1"; False 0, True 1 and UseEnvironmentPropertyValue 2.
            /// </summary>
            public enum CheckReferentialIntegrityForExternalTables_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                False = 0,
                [Jalnora.Common.EnumerationValue("1")]
                True = 1,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 2,
            }

            /// <summary>
            /// Two-member enum with the same strings as CheckTypeErrors_Values.
            /// </summary>
            public enum CheckTypeErrors_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1,
            }

            /// <summary>
            /// Values follow "N" &lt; "UMPV" &lt; "Y", so Enabled is 2 and 1 means defer to the
            /// environment; treating nonzero as enabled would misread 1.
            /// </summary>
            public enum ClickToSortInGrid_Enum
            {
                [Jalnora.Common.EnumerationValue("N")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Y")]
                Enabled = 2,
            }

            /// <summary>
            /// The attribute here holds integers 0 and 1, not strings, unlike every other enum in
            /// this file.
            /// </summary>
            public enum ClrStoredProcedureGeneration_Enum
            {
                [Jalnora.Common.EnumerationValue(0)]
                False = 0,
                [Jalnora.Common.EnumerationValue(1)]
                True = 1,
            }

            /// <summary>
            /// Three-way setting numbered No 0, UseEnvironmentPropertyValue 1, Yes 2.
            /// </summary>
            public enum CompatibilityConfirmation_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// Codes for how HTTP handlers are written into configuration; the member names spell
            /// out each code, as "EACH_OBJ" for a handler per object.
            /// </summary>
            public enum ConfigHttpHandlersSection_Enum
            {
                [Jalnora.Common.EnumerationValue("ASHX")]
                AshxFiles = 0,
                [Jalnora.Common.EnumerationValue("EACH_OBJ")]
                HttpHandlerForEachObject = 1,
                [Jalnora.Common.EnumerationValue("FACTORY")]
                HttpHandlerFactory = 2,
            }

            /// <summary>
            /// Prompting choices; codes sort "All" &lt; "NoFirst" &lt; "None" &lt; "UMPV" because
            /// the upper-case F in "NoFirst" sorts before the lower-case n in "None".
            /// </summary>
            public enum Confirmation_Enum
            {
                [Jalnora.Common.EnumerationValue("All")]
                AlwaysPrompt = 0,
                /// <summary>
                /// DoNotPromptOnFirstLevel is "NoFirst", differing from NeverPrompt's "None" only
                /// after the first two letters.
                /// </summary>
                [Jalnora.Common.EnumerationValue("NoFirst")]
                DoNotPromptOnFirstLevel = 1,
                [Jalnora.Common.EnumerationValue("None")]
                NeverPrompt = 2,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 3,
            }

            /// <summary>
            /// Enum form of CopyTableGroups_Values with the same four strings, numbered 0 to 3 in
            /// that order.
            /// </summary>
            public enum CopyTableGroups_Enum
            {
                /// <summary>
                /// Always carries "Alway", matching CopyTableGroups_Values.Always exactly; the two
                /// must stay identical.
                /// </summary>
                [Jalnora.Common.EnumerationValue("Alway")]
                Always = 0,
                [Jalnora.Common.EnumerationValue("IfNoUniqueIndex")]
                IfNoUniqueIndex = 1,
                [Jalnora.Common.EnumerationValue("Never")]
                Never = 2,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 3,
            }

            /// <summary>
            /// Enum form of CustomizableLayout_Values, numbered No 0, UseEnvironmentPropertyValue
            /// 1, Yes 2.
            /// </summary>
            public enum CustomizableLayout_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// Date order codes for the CTOD function; the member names give the field order, and
            /// the integers follow ordinal order of the codes, from "ENG" at 0 to "YMD" at 6.
            /// </summary>
            public enum DateFormatInCtodFunction_Enum
            {
                [Jalnora.Common.EnumerationValue("ENG")]
                MmDdYy = 0,
                [Jalnora.Common.EnumerationValue("ENG4")]
                MmDdYyyy = 1,
                /// <summary>
                /// The "L" code is the only member without a fixed field order; the order is left
                /// to the language.
                /// </summary>
                [Jalnora.Common.EnumerationValue("L")]
                LanguageDependent = 2,
                [Jalnora.Common.EnumerationValue("SPA")]
                DdMmYy = 3,
                [Jalnora.Common.EnumerationValue("SPA4")]
                DdMmYyyy = 4,
                [Jalnora.Common.EnumerationValue("Y4MD")]
                YyyyMmDd = 5,
                [Jalnora.Common.EnumerationValue("YMD")]
                YyMmDd = 6,
            }

            /// <summary>
            /// Delete key enum with the same 27 codes and integer layout as CancelKey_Enum.
            /// </summary>
            public enum DeleteKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
                [Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
                [Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
                [Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
                [Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
                [Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
                [Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
                [Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
                [Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
                [Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
                [Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
                [Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
                [Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
                [Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
                [Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
                [Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
                [Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
                [Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
                [Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
                [Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
                [Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
                [Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
                [Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
                [Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
                [Jalnora.Common.EnumerationValue("N")]
                None = 25,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Yes/no with no UseEnvironmentPropertyValue member, numbered No 0 and Yes 1.
            /// </summary>
            public enum DeployToCloud_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1,
            }

            /// <summary>
            /// Display key enum laid out like CancelKey_Enum: F10 is 2, F2 is 12, None 25,
            /// UseEnvironmentPropertyValue 26.
            /// </summary>
            public enum DisplayKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
                [Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
                [Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
                [Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
                [Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
                [Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
                [Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
                [Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
                [Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
                [Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
                [Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
                [Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
                [Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
                [Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
                [Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
                [Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
                [Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
                [Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
                [Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
                [Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
                [Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
                [Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
                [Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
                [Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
                [Jalnora.Common.EnumerationValue("N")]
                None = 25,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// No and Yes are stored as "0" and "1", and the integers 0 and 1 match those codes.
            /// </summary>
            public enum EnableDatabaseAccessCaching_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                No = 0,
                [Jalnora.Common.EnumerationValue("1")]
                Yes = 1,
            }

            /// <summary>
            /// Three-way setting numbered No 0, UseEnvironmentPropertyValue 1, Yes 2, by ordinal
            /// order of the codes.
            /// </summary>
            public enum EnableDatepicker_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// Upper-case "NO"/"YES" codes, unlike the mixed-case "No"/"Yes" of DeployToCloud_Enum.
            /// </summary>
            public enum EnableManagement_Enum
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1,
            }

            /// <summary>
            /// Enter key enum with the same 27 codes and integer layout as CancelKey_Enum, so
            /// (EnterKey_Enum)18 is F3, not F18.
            /// </summary>
            public enum EnterKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
                [Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
                [Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
                [Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
                [Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
                [Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
                [Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
                [Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
                [Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
                [Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
                [Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
                [Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
                [Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
                [Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
                [Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
                [Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
                [Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
                [Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
                [Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
                [Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
                [Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
                [Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
                [Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
                [Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
                [Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
                [Jalnora.Common.EnumerationValue("N")]
                None = 25,
                /// <summary>
                /// UseEnvironmentPropertyValue is the last member, 26, because "UMPV" sorts after
                /// "N" and every digit code.
                /// </summary>
                [Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26,
            }
        }
    }
}
