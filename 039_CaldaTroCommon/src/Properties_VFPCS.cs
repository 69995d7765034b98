/*
 * Defines, as enums nested in Properties.VFPCS, the fixed choices for a set of settings, each
 * member pairing a C# name with a string code given by its EnumerationValue attribute. Nine enums
 * for key assignments share one identical list of 27 members, and the rest hold short lists of
 * yes/no, mode or format choices. In every enum here the integers run from zero in the
 * case-insensitive alphabetical order of the codes, not in the order the members are written. The
 * code and the integer of one member therefore often differ, so a value read as text and a value
 * read as a number are not interchangeable.
 */
using Jalnora.Common.Properties ;
using Jalnora.Common ;
using Jalnora.Architecture.Common.Services;
using SystemTask=System.Threading.Tasks;

namespace CaldaTro.Common
{
	public partial class Properties     
	{
		#region VFPCS


		public partial class VFPCS 
		{

#region Enums

	/// <summary>
	/// Lists the choices for one key assignment; HelpKey, CancelKey, DeleteKey, CheckKey,
	/// FirstRecordKey, EnterKey, DisplayKey and InsertKey repeat this list member for member, so a
	/// change here has to be copied to all nine to keep them matching. The integers 0 to 26 are
	/// each used exactly once.
	/// </summary>
	public enum ExitKey_Enum
	{
	  /// <summary>
	  /// The code "UMPV" sorts after "N" and after every digit code, which gives it the highest
	  /// integer, 26.
	  /// </summary>
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  /// <summary>
	  /// Codes are compared as text, so "2" sorts after "19": "0" gets 0, "1" gets 1, "10" through
	  /// "19" take 2 through 11, and "2" lands at 12.
	  /// </summary>
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  /// <summary>
	  /// F10 through F12 take 2 to 4 because "10", "11" and "12" sort straight after "1".
	  /// </summary>
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  /// <summary>
	  /// Codes "13" to "19" sort between "12" and "2", so F13ShiftF1 to F19ShiftF7 take 5 to 11.
	  /// </summary>
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  /// <summary>
	  /// "20" to "24" sort after "2" and before "3", taking 13 to 17, which leaves "3" to "9" at 18
	  /// to 24.
	  /// </summary>
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  /// <summary>
	  /// "N" sorts after every digit code and before "UMPV", giving 25.
	  /// </summary>
	  [EnumerationValue("N")] None = 25,
	  /// <summary>
	  /// The code "0" is the lowest text, so this member holds integer 0, which is also the value a
	  /// field of this enum type has when left unset.
	  /// </summary>
	  [EnumerationValue("0")] Disabled = 0
	}

	/// <summary>
	/// Holds exactly the members, codes and integers of ExitKey_Enum, so a cast between the two key
	/// enums by integer lands on the member with the same name.
	/// </summary>
	public enum HelpKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum CancelKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum DeleteKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum CheckKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum FirstRecordKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum EnterKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum DisplayKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	public enum InsertKey_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
	  [EnumerationValue("1")] F1 = 1,
	  [EnumerationValue("2")] F2 = 12,
	  [EnumerationValue("3")] F3 = 18,
	  [EnumerationValue("4")] F4 = 19,
	  [EnumerationValue("5")] F5 = 20,
	  [EnumerationValue("6")] F6 = 21,
	  [EnumerationValue("7")] F7 = 22,
	  [EnumerationValue("8")] F8 = 23,
	  [EnumerationValue("9")] F9 = 24,
	  [EnumerationValue("10")] F10 = 2,
	  [EnumerationValue("11")] F11 = 3,
	  [EnumerationValue("12")] F12 = 4,
	  [EnumerationValue("13")] F13ShiftF1 = 5,
	  [EnumerationValue("14")] F14ShiftF2 = 6,
	  [EnumerationValue("15")] F15ShiftF3 = 7,
	  [EnumerationValue("16")] F16ShiftF4 = 8,
	  [EnumerationValue("17")] F17ShiftF5 = 9,
	  [EnumerationValue("18")] F18ShiftF6 = 10,
	  [EnumerationValue("19")] F19ShiftF7 = 11,
	  [EnumerationValue("20")] F20ShiftF8 = 13,
	  [EnumerationValue("21")] F21ShiftF9 = 14,
	  [EnumerationValue("22")] F22ShiftF10 = 15,
	  [EnumerationValue("23")] F23ShiftF11 = 16,
	  [EnumerationValue("24")] F24ShiftF12 = 17,
	  [EnumerationValue("N")] None = 25,
	  [EnumerationValue("0")] Disabled = 0
	}

	/// <summary>
	/// Three-way setting with "No" at 0, "UMPV" at 1 and "Yes" at 2; the member that defers to
	/// another value sits between No and Yes in number, so a numeric test such as value &gt; No is
	/// true for both UseEnvironmentPropertyValue and Yes.
	/// </summary>
	public enum FastFirstRows_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("No")] No = 0,
	  [EnumerationValue("Yes")] Yes = 2
	}

	/// <summary>
	/// Two choices with codes "exit_tab" and "next_page"; ExitTab sorts first, takes 0 and is
	/// therefore the value of an unset field.
	/// </summary>
	public enum EndTabPageAction_Enum
	{
	  [EnumerationValue("next_page")] JumpToNextPage = 1,
	  [EnumerationValue("exit_tab")] ExitTab = 0
	}

	/// <summary>
	/// "Change_level" sorts first and takes 0, so ChangeLevel, though written last, is the default;
	/// ExitForm is 1 and None is 2.
	/// </summary>
	public enum EscKeyAction_Enum
	{
	  [EnumerationValue("Exit_form")] ExitForm = 1,
	  [EnumerationValue("None")] None = 2,
	  [EnumerationValue("Change_level")] ChangeLevel = 0
	}

	/// <summary>
	/// Uses the same three codes and integers as FastFirstRows_Enum.
	/// </summary>
	public enum InitializeNotReferencedAttributes_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("No")] No = 0,
	  [EnumerationValue("Yes")] Yes = 2
	}

	public enum EnableDatepicker_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("No")] No = 0,
	  [EnumerationValue("Yes")] Yes = 2
	}

	/// <summary>
	/// No explicit integers: UseCdxIndexes gets 0 and UseIdxIndexes 1 from their written order,
	/// which here also matches the sorted codes "CDX" and "IDX"; swapping these two lines would
	/// swap their integers.
	/// </summary>
	public enum IndexTypeForLocalTables_Enum
	{
	  [EnumerationValue("CDX")] UseCdxIndexes,
	  [EnumerationValue("IDX")] UseIdxIndexes
	}

	public enum CompatibilityConfirmation_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("No")] No = 0,
	  [EnumerationValue("Yes")] Yes = 2
	}

	/// <summary>
	/// The four codes sort as "Alway", "IfNoUniqueIndex", "Never", "UMPV" and take 0 to 3; Always
	/// carries the code "Alway", and text matching has to use that exact spelling.
	/// </summary>
	public enum CopyTableGroups_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 3,
	  [EnumerationValue("Alway")] Always = 0,
	  [EnumerationValue("Never")] Never = 2,
	  [EnumerationValue("IfNoUniqueIndex")] IfNoUniqueIndex = 1
	}

	/// <summary>
	/// Case-insensitive sorting puts "NoFirst" before "None" because f comes before n, so
	/// DoNotPromptOnFirstLevel is 1 and NeverPrompt 2, with AlwaysPrompt at 0 as the default.
	/// </summary>
	public enum Confirmation_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 3,
	  [EnumerationValue("None")] NeverPrompt = 2,
	  [EnumerationValue("NoFirst")] DoNotPromptOnFirstLevel = 1,
	  [EnumerationValue("All")] AlwaysPrompt = 0
	}

	/// <summary>
	/// ShowValuesAndDescriptions ("DD") is 0 and ShowDescriptionsOnly ("NC") is 1, so an unset
	/// field shows values and descriptions.
	/// </summary>
	public enum ComboStyle_Enum
	{
	  [EnumerationValue("NC")] ShowDescriptionsOnly = 1,
	  [EnumerationValue("DD")] ShowValuesAndDescriptions = 0
	}

	public enum ExpandDynamicCalls_Enum
	{
	  [EnumerationValue("Yes")] Yes = 1,
	  [EnumerationValue("No")] No = 0
	}

	/// <summary>
	/// Codes "N", "UMPV" and "Y" give Disabled 0, UseEnvironmentPropertyValue 1 and Enabled 2.
	/// </summary>
	public enum ClickToSortInGrid_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("Y")] Enabled = 2,
	  [EnumerationValue("N")] Disabled = 0
	}

	/// <summary>
	/// Seven codes ordered without regard to case: "+" 0, "Enter" 1, "fpw_comp" 2, "last_char" 3,
	/// "Only+" 4, "Tab" 5, "TabEnter" 6; a case-sensitive ordinal comparison would put "Only+" and
	/// "Tab" ahead of the lower-case codes, so the numbering follows the case-insensitive order.
	/// </summary>
	public enum FieldExit_Enum
	{
	  [EnumerationValue("+")] KeyDownArrowUpArrowTabShiftTab = 0,
	  [EnumerationValue("Enter")] EnterDownArrowUpArrowTabShiftTab = 1,
	  [EnumerationValue("TabEnter")] EnterTabShiftTab = 6,
	  [EnumerationValue("fpw_comp")] FoxPro26Generator = 2,
	  [EnumerationValue("Tab")] TabShiftTab = 5,
	  [EnumerationValue("Only+")] KeyTabShiftTab = 4,
	  [EnumerationValue("last_char")] PassingLastChar = 3
	}

	/// <summary>
	/// Only two members with implicit integers, No at 0 and EveryTimeTheApplicationRuns at 1.
	/// </summary>
	public enum CheckIndicesExistence_Enum
	{
	  [EnumerationValue("No")] No,
	  [EnumerationValue("Yes")] EveryTimeTheApplicationRuns
	}

	public enum GenerateNullForNullvalue_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 1,
	  [EnumerationValue("No")] No = 0,
	  [EnumerationValue("Yes")] Yes = 2
	}

	public enum CheckTypeErrors_Enum
	{
	  [EnumerationValue("No")] No,
	  [EnumerationValue("Yes")] Yes
	}

	/// <summary>
	/// Seven codes sorted as "ENG", "ENG4", "L", "SPA", "SPA4", "Y4MD", "YMD"; "Y4MD" comes before
	/// "YMD" because 4 sorts before M, so YyyyMmDd is 5 and YyMmDd 6.
	/// </summary>
	public enum DateFormatInCtodFunction_Enum
	{
	  [EnumerationValue("L")] LanguageDependent = 2,
	  [EnumerationValue("ENG")] MmDdYy = 0,
	  [EnumerationValue("ENG4")] MmDdYyyy = 1,
	  [EnumerationValue("SPA")] DdMmYy = 3,
	  [EnumerationValue("SPA4")] DdMmYyyy = 4,
	  [EnumerationValue("YMD")] YyMmDd = 6,
	  [EnumerationValue("Y4MD")] YyyyMmDd = 5
	}

	/// <summary>
	/// Implicit integers give GrayedWindowsDefault 0 and Original 1, which is also the sorted order
	/// of "GRAYED" and "ORIGINAL".
	/// </summary>
	public enum ColorInReadOnlyFields_Enum
	{
	  [EnumerationValue("GRAYED")] GrayedWindowsDefault,
	  [EnumerationValue("ORIGINAL")] Original
	}

	/// <summary>
	/// "Monday", "Sunday" and "UMPV" give Monday 0, so an unset field of this type reads as Monday.
	/// </summary>
	public enum FirstDayOfWeek_Enum
	{
	  [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 2,
	  [EnumerationValue("Sunday")] Sunday = 1,
	  [EnumerationValue("Monday")] Monday = 0
	}

	/// <summary>
	/// This yes/no pair and the one after it use "No" at 0 and "Yes" at 1, with no member that
	/// defers to another value.
	/// </summary>
	public enum GeneratePromptPrograms_Enum
	{
	  [EnumerationValue("Yes")] Yes = 1,
	  [EnumerationValue("No")] No = 0
	}

	public enum ErrorIfControlValueInvalid_Enum
	{
	  [EnumerationValue("Yes")] Yes = 1,
	  [EnumerationValue("No")] No = 0
	}

#endregion


		}
#endregion
		}


}
