/*
 * Defines the fixed string codes that name the allowed settings of a set of properties, grouped
 * under Properties.VFPCS with one nested type per property. A few enums near the end tag each
 * member with a code instead. No state is held and no logic runs: a caller reads a constant such
 * as Properties.VFPCS.CancelKey_Values.F12 and gets the text stored for that choice, here "12".
 * Many classes reuse the same codes, and every UseEnvironmentPropertyValue member in the file
 * shares one code. Every class member is a const, so the compiler copies its value into each
 * caller, and changing a code means rebuilding the code that uses it.
 */
namespace CaldaTro.Common
{
	using Jalnora.Common;

	public partial class Properties
	{
		public partial class VFPCS
		{
			/// <summary>
			/// Codes are whole day names, unlike the short codes of most classes here. The third
			/// member has the same text as every other UseEnvironmentPropertyValue constant in the
			/// file, so that code alone does not tell which property it was stored for.
			/// </summary>
			public class FirstDayOfWeek_Values
			{
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <summary>
			/// Two short codes with no environment choice; the member names are the only
			/// description given for them, and ListboxStyle_Values reuses them with a suffix.
			/// </summary>
			public class ComboStyle_Values
			{
				public const string ShowValuesAndDescriptions = "DD";
				public const string ShowDescriptionsOnly = "NC";
			}
			
			/// <summary>
			/// Each code is the matching ComboStyle_Values code with "_LB" appended, for example
			/// "DD" becomes "DD_LB", so a combo code and a list box code never compare equal even
			/// for the same choice.
			/// </summary>
			public class ListboxStyle_Values
			{
				public const string ShowValuesAndDescriptions = "DD_LB";
				public const string ShowDescriptionsOnly = "NC_LB";
			}
			
			/// <summary>
			/// Three-way setting whose codes, "No", "Yes" and the shared environment code, have the
			/// same text as the members of EnableDatepicker_Values,
			/// InitializeNotReferencedAttributes_Values, GenerateNullForNullvalue_Values and
			/// ShowWeekNumbers_Values, so values from these classes match as text.
			/// </summary>
			public class FastFirstRows_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Same three codes as FastFirstRows_Values; CalendarOnDateFields_Enum further down
			/// offers only "No" and "Yes" with no environment code.
			/// </summary>
			public class EnableDatepicker_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Member name and code differ: EveryTimeTheApplicationRuns is stored as "Yes", so the
			/// raw stored value is a plain "No"/"Yes" pair with no environment choice.
			/// </summary>
			public class CheckIndicesExistence_Values
			{
				public const string No = "No";
				public const string EveryTimeTheApplicationRuns = "Yes";
			}
			
			/// <summary>
			/// Members are listed in name order, which puts the environment code between the two
			/// answers; for const fields the declaration order has no effect on any value.
			/// </summary>
			public class InitializeNotReferencedAttributes_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Only two levels have codes here, both two letters; the member names are the only
			/// description given for them.
			/// </summary>
			public class IsolationLevel_Values
			{
				public const string ReadCommitted = "CR";
				public const string ReadUncommitted = "UR";
			}
			
			/// <summary>
			/// Holds two different ways of not naming a specific join: UseDefaultForServer stored
			/// as "Default" and UseEnvironmentPropertyValue stored as the shared environment code.
			/// They are different strings, so a comparison against one never matches the other.
			/// </summary>
			public class JoinType_Values
			{
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			/// <summary>
			/// Function-key choices: each F key's code is its number in decimal, Disabled is "0",
			/// None is "N" and the last member holds the shared environment code, 27 members in
			/// all. Every class below whose name ends in Key_Values, through UpdateKey_Values,
			/// repeats these 27 members with the same codes as a separate declaration.
			/// </summary>
			public class CancelKey_Values
			{
				/// <summary>
				/// Disabled ("0") and None ("N") are two distinct codes and neither is an empty
				/// string, so a check for one does not match the other.
				/// </summary>
				public const string Disabled = "0";
				/// <summary>
				/// Members are sorted by name as text, so F10 through F19 sit between F1 and F2,
				/// but each code still follows the key number: F10 is "10", F2 is "2".
				/// </summary>
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				/// <summary>
				/// F13 to F24 also name the Shift combination they pair with; the Shift number is
				/// the key number minus 12, for example F17ShiftF5 gives 17 − 12 = 5.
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
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			/// <summary>
			/// Same 27 codes as CancelKey_Values; a stored "5" means F5 under either class, and the
			/// code itself carries nothing that records which key property it belongs to.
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
			/// Members and codes match CancelKey_Values one for one; the classes share no base
			/// type, so each must be read or changed on its own.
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
			/// Adding a key code to one of these classes, for example another function key, does
			/// not add it to the others; nothing links them.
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
			/// Same member set as the other key classes, including both Disabled and None.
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
			/// Same 27 codes as CancelKey_Values, so a value from this class can be compared with a
			/// value from any other key class as plain text.
			/// </summary>
			public class ExitKey_Values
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
			/// This class and LastRecordKey_Values, NextRecordKey_Values and
			/// PreviousRecordKey_Values use identical codes, so several properties can hold the
			/// same key code at once; nothing in these declarations prevents that.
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
			/// Same function-key codes as the other key classes; F1 here is "1" like everywhere
			/// else.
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
			
			/// <summary>
			/// Member list matches CancelKey_Values, ending with the shared environment code.
			/// </summary>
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
			/// Identical codes to FirstRecordKey_Values; only the class name tells the two apart.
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
			
			/// <summary>
			/// Same 27 members; the codes hold no value specific to this key.
			/// </summary>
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
			/// Name is used as it stands; its members and codes match the other key classes.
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

			/// <summary>
			/// Same codes as the other record-navigation key classes.
			/// </summary>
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
			
			/// <summary>
			/// Same codes as NextRecordKey_Values; a stored "9" means F9 in both.
			/// </summary>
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
			/// Same 27 members as CancelKey_Values.
			/// </summary>
			public class PromptKey_Values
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
			/// Same function-key codes; F24ShiftF12 is "24", pairing with Shift plus 24 − 12 = 12.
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
			/// Same member set as the other key classes.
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
			/// Same codes; Disabled "0" and None "N" again are separate choices.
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
			/// Last of the function-key classes; its UseEnvironmentPropertyValue has the same text
			/// as in non-key classes such as FastFirstRows_Values.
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
			/// Two choices with no environment code; the codes are written in upper case.
			/// </summary>
			public class IndexTypeForLocalTables_Values
			{
				public const string UseCdxIndexes = "CDX";
				public const string UseIdxIndexes = "IDX";
			}
			
			/// <summary>
			/// Codes do not follow the member names: IncludeWithCaller is "Dir" and CallAsExternal
			/// is "No", so the "No" here has the same text as the No members of yes/no classes
			/// while naming CallAsExternal.
			/// </summary>
			public class MainObjectsBuild_Values
			{
				public const string IncludeWithCaller = "Dir";
				public const string CallAsExternal = "No";
			}
			
			/// <summary>
			/// Same three codes as FastFirstRows_Values, including the shared environment code.
			/// </summary>
			public class GenerateNullForNullvalue_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
	
			/// <summary>
			/// Four choices including the shared environment code; the codes are not all equal to
			/// their member names, so compare stored values against these constants rather than
			/// retyped words.
			/// </summary>
			public class CopyTableGroups_Values
			{
				public const string Always = "Alway";
				public const string IfNoUniqueIndex = "IfNoUniqueIndex";
				public const string Never = "Never";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			
			/// <summary>
			/// Plain two-way "No"/"Yes" with no environment choice.
			/// </summary>
			public class ErrorIfControlValueInvalid_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Three codes in different styles, "DLL", "Native" and "RV"; the member names are the
			/// only description given for them.
			/// </summary>
			public class PrintMethod_Values
			{
				public const string UseDll = "DLL";
				public const string NativePrinting = "Native";
				public const string ReportViewer = "RV";
			}
			
			/// <summary>
			/// Same "No"/"Yes" text as ErrorIfControlValueInvalid_Values, Maximized_Values,
			/// Modal_Values, AlwaysOnTop_Values, CheckTypeErrors_Values, AllowColumnResizing_Values
			/// and SkipReadOnlyColumns_Values.
			/// </summary>
			public class ShowPrinterDialogOnReports_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Two codes with no environment choice; the member names are the only description
			/// given for them.
			/// </summary>
			public class TextGridSize_Values
			{
				public const string CourierNew10 = "CN10";
				public const string EldeRenGrid = "GXGRID";				
			}
			
			/// <summary>
			/// Codes again differ from the names: "All" selects
			/// PseudoConversationalAllAccessedTables, "Yes" selects
			/// PseudoConversationalUpdatedTablesOnly and "No" selects
			/// ConversationalUpdatedTablesOnly, so a bare "No" here is one of three schemes, not a
			/// plain off.
			/// </summary>
			public class TransactionSDialogLockingScheme_Values
			{
				public const string PseudoConversationalAllAccessedTables = "All";
				public const string ConversationalUpdatedTablesOnly = "No";
				public const string PseudoConversationalUpdatedTablesOnly = "Yes";
			}
			
			/// <summary>
			/// Plain "No"/"Yes" window setting with no environment choice.
			/// </summary>
			public class Maximized_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Plain "No"/"Yes" with no environment choice.
			/// </summary>
			public class Modal_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Holds the same two codes as AlwaysOnTop_Enum below; this class yields the string
			/// directly, while the enum yields a member whose integer is 0 for No and 1 for Yes.
			/// </summary>
			public class AlwaysOnTop_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			/// <summary>
			/// Codes are upper-case "OFF" and "ON", not "No" and "Yes".
			/// </summary>
			public class SetExact_Values
			{
				public const string Off = "OFF";
				public const string On = "ON";
			}			

			/// <summary>
			/// Codes are upper case, "AFTER" and "BEFORE", plus the shared environment code.
			/// </summary>
			public class ShowForm_Values
			{
				public const string AfterStartEvent = "AFTER";
				public const string BeforeStartEvent = "BEFORE";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}			

			/// <summary>
			/// The upper-case "NO" and "YES" differ only in case from the "No" and "Yes" of other
			/// classes, so they match those only under a comparison that ignores case.
			/// </summary>
			public class ShowMenuBar_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}			

			/// <summary>
			/// Same upper-case "NO"/"YES" codes as ShowMenuBar_Values.
			/// </summary>
			public class ShowToolbar_Values
			{
				public const string No = "NO";
				public const string Yes = "YES";
			}			

			/// <summary>
			/// Two codes, "Fit" and "Normal", with no environment choice.
			/// </summary>
			public class InterfaceSize_Values
			{
				public const string ArrangeToFitFontsInControls = "Fit";
				public const string Normal = "Normal";
			}

			/// <summary>
			/// "All" here has the same text as the PseudoConversationalAllAccessedTables code in
			/// TransactionSDialogLockingScheme_Values, with a different meaning, so a stored "All"
			/// must be read together with its property.
			/// </summary>
			public class TablesInServer_Values
			{
				public const string AllTablesAreInTheServer = "All";
				public const string NoTablesAreInTheServer = "None";
			}			

			/// <summary>
			/// Codes are all lower case, and the third uses an underscore, "when_needed", in the
			/// same style as EndTabPageAction_Values and CancelButtonAction_Enum.
			/// </summary>
			public class ShowStatusBar_Values
			{
				public const string Always = "always";
				public const string Never = "never";
				public const string DependingOnObjectType = "when_needed";
			}	

			/// <summary>
			/// Member names describe the behaviour and the codes are plain "No"/"Yes": "No" is
			/// AllowsNonStandardFunctionsWhenSpecifying and "Yes" is
			/// ErrorOnNonStandardFunctionsWhenSpecifying.
			/// </summary>
			public class StandardFunctions_Values
			{
				public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}			

			/// <summary>
			/// Uses single letters "N" and "Y" rather than "No" and "Yes"; its "N" has the same
			/// text as the None code of the key classes.
			/// </summary>
			public class ClickToSortInGrid_Values
			{
				public const string Disabled = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Enabled = "Y";
			}			

			/// <summary>
			/// Two lower-case codes with underscores and no environment choice.
			/// </summary>
			public class EndTabPageAction_Values
			{
				public const string ExitTab = "exit_tab";
				public const string JumpToNextPage = "next_page";
			}

			/// <summary>
			/// Plain "No"/"Yes" with no environment choice.
			/// </summary>
			public class CheckTypeErrors_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}			

			/// <summary>
			/// Same three codes as FastFirstRows_Values.
			/// </summary>
			public class ShowWeekNumbers_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}			

			/// <summary>
			/// Same codes as AllowColumnResizing_Enum below; the class gives the string, the enum
			/// gives a member tagged with it.
			/// </summary>
			public class AllowColumnResizing_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}			
			
			/// <summary>
			/// Plain "No"/"Yes" with no environment choice.
			/// </summary>
			public class SkipReadOnlyColumns_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}			

			/// <summary>
			/// From here on, choices are enums: each member carries its code in an EnumerationValue
			/// attribute, and its integer is its position counted from 0, as C# assigns by default,
			/// so ExitForm is 0 and ExitLevel is 1. The integer and the attribute code are
			/// independent, so reordering members changes the integers but not the codes.
			/// </summary>
			public enum CancelButtonAction_Enum 
			{
				[EnumerationValue("exit_form")] ExitForm,
				[EnumerationValue("exit_level")] ExitLevel,
			}
			
			/// <summary>
			/// No is 0 and Yes is 1 as integers, with codes "No" and "Yes".
			/// </summary>
			public enum CalendarOnDateFields_Enum 
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("Yes")] Yes,
			}
			
			/// <summary>
			/// Same layout as CalendarOnDateFields_Enum: No is 0, Yes is 1.
			/// </summary>
			public enum CalculatorOnNumericFields_Enum 
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("Yes")] Yes,
			}
			
			/// <summary>
			/// Integer and code differ here: V_1x is integer 0 with code "1", V_2x is integer 1
			/// with code "2", and UseEnvironmentPropertyValue is integer 2 with the shared
			/// environment code, so casting a member to int does not give its code.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum 
			{
				[EnumerationValue("1")] V_1x,
				[EnumerationValue("2")] V_2x,
				[EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
			}
			
			/// <summary>
			/// Members are in name order, so the environment choice sits between the answers: No is
			/// 0, UseEnvironmentPropertyValue is 1 and Yes is 2, and a check on the integer cannot
			/// assume Yes follows No directly.
			/// </summary>
			public enum AutocenterObjectsIn00_Enum 
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")] Yes,
			}
			
			/// <summary>
			/// Same member order and integers as AutocenterObjectsIn00_Enum: No 0,
			/// UseEnvironmentPropertyValue 1, Yes 2.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum 
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")] Yes,
			}
			
			/// <summary>
			/// Parallels AlwaysOnTop_Values with the same two codes; No is 0 and Yes is 1.
			/// </summary>
			public enum AlwaysOnTop_Enum 
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("Yes")] Yes,
			}
			
			/// <summary>
			/// Parallels AllowColumnResizing_Values with the same codes; No is 0 and Yes is 1, and
			/// the trailing comma after the last member is allowed in C#.
			/// </summary>
			public enum AllowColumnResizing_Enum  
			{
				[EnumerationValue("No")] No,
				[EnumerationValue("Yes")] Yes,
			}
		}
	}
}
