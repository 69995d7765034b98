/*
 * Defines the fixed text codes that the properties in the CBL group can take. Each property's
 * codes appear either as a nested class of public string constants or as an enum whose members
 * carry the same codes in Jalnora.Common.EnumerationValue attributes. Callers compare or assign
 * the stored text against the constants directly. With the enums, the text comes from the
 * attribute, not from the member's integer value. No methods, state or call order are involved;
 * these types only give names to codes that other code reads and writes. Many sets repeat the same
 * texts, such as "Yes" and "No", "UMPV", and the function-key codes "0" to "24" plus "N".
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Language.Symbols;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Entities;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Language.Parser.Programs;
using Jalnora.Architecture.Language.Parser.Metadata;
using Jalnora.Architecture.Common.IO;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Xml;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CBL
		{
			/// <summary>
			/// Three codes for one property, and the stored text does not follow the member names:
			/// AllFiles is stored as "Yes" and NoFiles as "No". Code that matches a property's text
			/// must therefore use these constants, not the member names. Because the members are
			/// const, the compiler copies each value into every assembly that reads it. Changing a
			/// string here only takes effect in those assemblies once they are rebuilt.
			/// </summary>
			public class TransactionalIntegrity_Values
			{
				/// <summary>
				/// The only code in this set that is neither "Yes" nor "No"; it is a short string
				/// that has nothing in common with its member name.
				/// </summary>
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			}
			/// <summary>
			/// A three-way choice. The member named UseEnvironmentPropertyValue stores "UMPV", the
			/// same text that member stores in every other set in this group, so a single
			/// comparison against "UMPV" works for any of these properties.
			/// </summary>
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Four codes, none of them "Yes" or "No". DoNotPromptOnFirstLevel is stored as
			/// "NoFirst", so a test that only looks for "No" would not match it, because string
			/// equality needs the whole text.
			/// </summary>
			public class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Seven date-order codes. The member names spell out the field order, while the stored
			/// text is a short code. The four-digit-year members mostly store their two-digit
			/// partner's code with "4" appended: MmDdYy is "ENG" and MmDdYyyy is "ENG4", and DdMmYy
			/// is "SPA" and DdMmYyyy is "SPA4". The year-first pair instead uses "YMD" and "Y4MD".
			/// LanguageDependent is the single letter "L".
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
			}
			/// <summary>
			/// The stored values are long upper-case identifiers whose endings differ from the
			/// member names. DObjectName stores the text ending in "_PREFIX", and ObjectNameD
			/// stores the text ending in "_SUBFIX". To find where a value is used, search for the
			/// member name or the full text, not for a guess from one to the other.
			/// </summary>
			public class DdsFileNamingConvention_Values
			{
				public const string Default = "DDS_FILE_NAME_CONVENTION_DEFAULT";
				public const string DObjectName = "DDS_FILE_NAME_CONVENTION_PREFIX";
				public const string ObjectNameD = "DDS_FILE_NAME_CONVENTION_SUBFIX";
				public const string DObjectNameWithoutFirstLetter = "DDS_FILE_NAME_CONVENTION_WITHOUTFIRSTLETTER";
			}
			/// <summary>
			/// A plain "Yes"/"No" pair with no "UMPV" option. The same two texts make up the
			/// ExpandDynamicCalls, CheckIseriesFileLevel, MenusHaveCommandLine and RightAlign sets
			/// below.
			/// </summary>
			public class DeleteIseriesSources_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// C# identifiers cannot start with a digit, so the two fixed sizes take a V_ prefix in
			/// their names while their values keep the plain "24x80" and "27x132" text. Auto is the
			/// third choice and is stored as "Auto".
			/// </summary>
			public class DisplaySize_Values
			{
				public const string V_24x80 = "24x80";
				public const string V_27x132 = "27x132";
				public const string Auto = "Auto";
			}
			/// <summary>
			/// Another two-value set. Any property text other than "Yes" or "No" matches neither
			/// member.
			/// </summary>
			public class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// A function key is stored as its number in decimal text, from "1" to "24". Disabled
			/// is "0", None is "N", and "UMPV" plays the same role as in the other sets. Members
			/// are listed in string order of their names, so F10 to F19 come before F2; this order
			/// has no effect on the const values. Because the codes are strings, comparing them
			/// puts "10" before "2". Numeric order needs the text parsed first, and "N" and "UMPV"
			/// do not parse as integers.
			/// </summary>
			public class CancelKey_Values
			{
				/// <summary>
				/// Disabled ("0") and None ("N") are two distinct strings, so an equality check
				/// against one never matches the other.
				/// </summary>
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				/// <summary>
				/// Keys 13 to 24 are named with their shifted partner. The number is the partner's
				/// number plus 12: F13ShiftF1 is 1 + 12 = 13, and F24ShiftF12 is 12 + 12 = 24.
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
				/// <summary>
				/// "N" is the only letter code among the key values. It stays a string, so it never
				/// clashes with a numeric key code.
				/// </summary>
				public const string None = "N";
				/// <summary>
				/// This is the same "UMPV" text used throughout the group, so it compares equal to
				/// the matching member of any other set.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Holds the same codes, member for member, as CancelKey_Values. Keeping a separate
			/// class per property gives each one its own named set, but the texts are
			/// interchangeable: CheckKey_Values.F5 and CancelKey_Values.F5 are both "5".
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
			/// Another key set with the same texts. A property holding "12" reads as F12 here, just
			/// as it does in every other key set.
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
			/// Same key codes again. Editing one value here does not change the matching value in
			/// any other key class, because each const is declared on its own.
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
			/// Same key codes. Here too, "0" (Disabled) and "N" (None) are kept as separate values.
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
			/// <summary>
			/// Same key codes, although this class's name puts "Key" first instead of last, as do
			/// KeyPrompt_Values and KeyRefresh_Values. A search for the key classes by name needs
			/// both forms.
			/// </summary>
			public class KeyExit_Values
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
			/// Same key codes. F1 is "1", not "01", so text comparisons need the unpadded form.
			/// </summary>
			public class FirstRecordKey_Values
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
			/// Same key codes as the other key sets.
			/// </summary>
			public class HelpKey_Values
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
			public class InsertKey_Values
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
			/// Same key codes. LastRecordKey and FirstRecordKey share every text, so a value alone
			/// does not tell which property it came from.
			/// </summary>
			public class LastRecordKey_Values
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
			public class MenuKey_Values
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
			/// Same key codes. The class name ends in "KeysKey" as written.
			/// </summary>
			public class MoreKeysKey_Values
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
			public class NextRecordKey_Values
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
			public class PreviousRecordKey_Values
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
			/// Same key codes, with the name starting with "Key", as in KeyExit_Values.
			/// </summary>
			public class KeyPrompt_Values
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
			/// Same key codes again.
			/// </summary>
			public class KeyRefresh_Values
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
			/// Same key codes again.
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
			/// The last key set here; its codes match every other key class in this group.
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
			/// A "Yes"/"No" pair that also appears below as CheckIseriesFileLevel_Enum, with the
			/// same texts in its attributes. Code can therefore compare a stored value either
			/// against these constants or against the enum's attribute text.
			/// </summary>
			public class CheckIseriesFileLevel_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class MenusHaveCommandLine_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// A three-way choice of "No", "UMPV" and "Yes", the same texts as
			/// CompatibilityConfirmation_Values.
			/// </summary>
			public class PrintUsingDdss_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The member names describe what gets checked, but the stored texts are plain "No" and
			/// "Yes". CheckUpdatedTablesOnly is "No" and CheckAllAccessedTables is "Yes", so a raw
			/// "Yes" means the wider check.
			/// </summary>
			public class PseudoConversationalDialog_Values
			{
				public const string CheckUpdatedTablesOnly = "No";
				public const string CheckAllAccessedTables = "Yes";
			}
			public class RightAlign_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The member names describe behaviour, but the stored texts are "No" for allowing
			/// non-standard functions and "Yes" for reporting an error on them.
			/// </summary>
			public class StandardFunctions_Values
			{
				public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}
			/// <summary>
			/// Two codes begin with "*" and the rest follow the pattern
			/// V&lt;n&gt;R&lt;n&gt;M&lt;n&gt;. In ordinal string comparison "*" (code 42) sorts
			/// before "V" (code 86), so both starred codes sort ahead of every versioned one.
			/// Lexical order of the versioned codes matches numeric order only while each number
			/// stays a single digit: "V4R5M0" sorts before "V5R1M0".
			/// </summary>
			public class TargetRelease_Values
			{
				public const string Current = "*CURRENT";
				public const string Previous = "*PRV";
				public const string Version2Release2M0 = "V2R2M0";
				public const string Version2Release3M0 = "V2R3M0";
				public const string Version3Release0M5 = "V3R0M0";
				public const string Version3Release1M0 = "V3R1M0";
				public const string Version3Release2M0 = "V3R2M0";
				public const string Version3Release4M0 = "V3R4M0";
				public const string Version3Release6M0 = "V3R6M0";
				public const string Version3Release7M0 = "V3R7M0";
				public const string Version4Release1M0 = "V4R1M0";
				public const string Version4Release2M0 = "V4R2M0";
				public const string Version4Release3M0 = "V4R3M0";
				public const string Version4Release4M0 = "V4R4M0";
				public const string Version4Release5M0 = "V4R5M0";
				public const string Version5Release1M0 = "V5R1M0";
				public const string Version5Release2M0 = "V5R2M0";
				public const string Version5Release3M0 = "V5R3M0";
				public const string Version5Release4M0 = "V5R4M0";
				public const string Version6Release1M0 = "V6R1M0";
				public const string Version7Release1M0 = "V7R1M0";
			}
			/// <summary>
			/// As with the other pairs above, the names describe behaviour while the stored text is
			/// "No" for Standard and "Yes" for InFormOrder.
			/// </summary>
			public class TriggerRules_Values
			{
				public const string Standard = "No";
				public const string InFormOrder = "Yes";
			}
			/// <summary>
			/// Each enum member carries its stored text in an EnumerationValue attribute, while its
			/// integer value comes from declaration order: No is 0, UseEnvironmentPropertyValue is
			/// 1 and Yes is 2. Reading the text goes through the attribute. Inserting or reordering
			/// members changes the integers but not the texts, so anything that keeps the integer
			/// would then map to a different member. The enum's default value, 0, is No.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// A two-member enum: No is 0 and Yes is 1. An unset field of this type reads as No.
			/// </summary>
			public enum AutoSkip_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// Declared in the same order as AssignFunctionKeysToStandardEvents_Enum, so the
			/// integers are again No 0, UseEnvironmentPropertyValue 1 and Yes 2, and the default is
			/// No.
			/// </summary>
			public enum AutomaticEnter_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// Same members, order and texts as AutomaticEnter_Enum. The two types are still
			/// distinct, so converting between them needs an explicit cast.
			/// </summary>
			public enum BeepOnErrors_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// Same three members and attribute texts as BeepOnErrors_Enum.
			/// </summary>
			public enum BeepOnMessages_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// A two-member enum like AutoSkip_Enum, with no "UMPV" member. It matches the
			/// "Yes"/"No" constant pairs above.
			/// </summary>
			public enum BlockedParameters_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// Has the same member names and attribute texts, in the same order, as
			/// CancelKey_Values. The integers follow declaration order, not key numbers: Disabled
			/// 0, F1 1, F10 2, F2 12, F3 18, F9 24, None 25 and UseEnvironmentPropertyValue 26. So
			/// (int)CancelKey_Enum.F2 is 12, not 2, and casting 10 to this type gives F18ShiftF6.
			/// Only the attribute text gives the key number.
			/// </summary>
			public enum CancelKey_Enum
			{
				/// <summary>
				/// Declared first, so it is the zero value. default(CancelKey_Enum) is Disabled,
				/// whose text is "0".
				/// </summary>
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,
				[Jalnora.Common.EnumerationValue("1")]
				F1,
				/// <summary>
				/// This member's integer value is 2, which differs from its attribute text "10"
				/// because the members are listed in string order of their names.
				/// </summary>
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
				/// <summary>
				/// Declared after F19ShiftF7, so its integer is 12 while its text is "2".
				/// </summary>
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
				/// Its integer is 25 and its text is "N", the same as CancelKey_Values.None.
				/// </summary>
				[Jalnora.Common.EnumerationValue("N")]
				None,
				/// <summary>
				/// The last member, with integer 26. Its text is the "UMPV" shared across the
				/// group.
				/// </summary>
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Mirrors CheckIseriesFileLevel_Values: No is 0 with text "No", and Yes is 1 with text
			/// "Yes". An unset field of this type reads as No.
			/// </summary>
			public enum CheckIseriesFileLevel_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
		}
	}
}
