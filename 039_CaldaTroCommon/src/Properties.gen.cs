/*
 * Declares the option lists for the VFP group of Properties as nested enums, and tags each member
 * with an EnumerationValue string that serves as its code. Ten of the enums carry one identical
 * list of 27 members for binding an action to a function key. The rest are short Yes/No lists,
 * three-way lists that add UseEnvironmentPropertyValue, or lists of named choices. In every enum
 * the members are declared in case-insensitive alphabetical order of their codes rather than by
 * meaning, so the implicit integer values follow that sort and not the numbers inside the codes.
 * There are no methods, fields or shared state here.
 */
using System;
using Microsoft.Win32;
using Jalnora.Common;
using Guid=System.Guid;

namespace CaldaTro.Common
{
	using System;
	using Jalnora.Common;

	public partial class Properties
	{
		public partial class VFP
		{
			#region DeleteKey

			/// <summary>
			/// Key-binding list. DisplayKey, EnterKey, ExitKey, FirstRecordKey, HelpKey, InsertKey,
			/// LastRecordKey, MenuKey and MoreKeysKey repeat it member for member and code for
			/// code, so a member added here must go into all ten at the same position if casts
			/// between them are to keep landing on the same key.
			/// </summary>
			public enum DeleteKey_Enum
			{
				/// <summary>
				/// Disabled has implicit value 0, so default(DeleteKey_Enum) and an uninitialised
				/// field of this type both read as Disabled. Its code "0" is distinct from None's
				/// code "N", so the two parse to different members.
				/// </summary>
				[EnumerationValue("0")]
				Disabled,
				[EnumerationValue("1")]
				F1,
				/// <summary>
				/// Codes sort as strings, so F10 follows F1 and gets integer value 2, while F2 gets
				/// 12. Casting a member to int therefore never yields its function-key number,
				/// which has to be read from the code string.
				/// </summary>
				[EnumerationValue("10")]
				F10,
				[EnumerationValue("11")]
				F11,
				[EnumerationValue("12")]
				F12,
				/// <summary>
				/// Codes 13 to 24 pair a key with a Shift combination offset by 12. Code "13" is
				/// F13ShiftF1, and code "18" gives 18 − 12 = 6, which is F18ShiftF6.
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
				/// <summary>
				/// F2 comes after F19 because "2" sorts after "19". Inserting a member anywhere
				/// above this point shifts the implicit value of every member below it, including
				/// None and UseEnvironmentPropertyValue.
				/// </summary>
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
				/// None holds value 25 and code "N". After "UMPV", it is the only non-numeric code
				/// in the key-binding lists.
				/// </summary>
				[EnumerationValue("N")]
				None,
				/// <summary>
				/// Last member, value 26, with code "UMPV". Its name names a source for the setting
				/// rather than a key.
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			#endregion  DeleteKey

			#region DisplayKey

			/// <summary>
			/// Same members and codes as DeleteKey_Enum, but a distinct type. Assigning one to the
			/// other needs an explicit cast, and the cast maps by integer value, not by name.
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
			#endregion  DisplayKey

			#region EnableDatepicker

			/// <summary>
			/// Three-way choice. "UMPV" sorts between "No" and "Yes", so
			/// UseEnvironmentPropertyValue is 1 and Yes is 2, unlike the plain Yes/No enums where
			/// Yes is 1.
			/// </summary>
			public enum EnableDatepicker_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  EnableDatepicker

			#region EndTabPageAction

			/// <summary>
			/// Two members and no environment option. ExitTab is 0 and therefore the default. These
			/// codes are lowercase with underscores, unlike the capitalised codes of EscKeyAction.
			/// </summary>
			public enum EndTabPageAction_Enum
			{
				[EnumerationValue("exit_tab")]
				ExitTab,
				[EnumerationValue("next_page")]
				JumpToNextPage
			}
			#endregion  EndTabPageAction

			#region EnterKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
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
			#endregion  EnterKey

			#region ErrorIfControlValueInvalid

			/// <summary>
			/// Yes/No with no environment option. No is 0 and so the default value.
			/// </summary>
			public enum ErrorIfControlValueInvalid_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  ErrorIfControlValueInvalid

			#region EscKeyAction

			/// <summary>
			/// None here carries the code "None", not the "N" used by the key-binding enums. The
			/// same member name maps to a different code depending on the enum type.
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
			#endregion  EscKeyAction

			#region ExitKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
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
			#endregion  ExitKey

			#region ExpandDynamicCalls

			/// <summary>
			/// Uses the same two codes and values as ErrorIfControlValueInvalid_Enum, but it is a
			/// separate type.
			/// </summary>
			public enum ExpandDynamicCalls_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  ExpandDynamicCalls

			#region FieldExit

			/// <summary>
			/// Seven members whose names spell out key sets, while their codes are short tokens.
			/// Declaration order matches the codes only under a case-insensitive sort ("+",
			/// "Enter", "fpw_comp", "last_char", "Only+", "Tab", "TabEnter"). An ordinal sort would
			/// put "Only+" before "fpw_comp".
			/// </summary>
			public enum FieldExit_Enum
			{
				/// <summary>
				/// "+" is also the tail of "Only+" on KeyTabShiftTab. A code lookup has to compare
				/// whole strings to keep those two members apart.
				/// </summary>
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
				/// <summary>
				/// "Tab" is a prefix of "TabEnter" on the next member, so the same whole-string
				/// rule applies to TabShiftTab and EnterTabShiftTab.
				/// </summary>
				[EnumerationValue("Tab")]
				TabShiftTab,
				[EnumerationValue("TabEnter")]
				EnterTabShiftTab
			}
			#endregion  FieldExit

			#region FirstDayOfWeek

			/// <summary>
			/// The Monday and Sunday codes equal their member names. UseEnvironmentPropertyValue is
			/// last with value 2, and Monday, at 0, is the default.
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
			#endregion  FirstDayOfWeek

			#region FirstRecordKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum FirstRecordKey_Enum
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
			#endregion  FirstRecordKey

			#region GeneratePromptPrograms

			/// <summary>
			/// Plain Yes/No, with No at 0.
			/// </summary>
			public enum GeneratePromptPrograms_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  GeneratePromptPrograms

			#region HelpKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum HelpKey_Enum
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
			#endregion  HelpKey

			#region InsertKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum InsertKey_Enum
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
			#endregion  InsertKey

			#region InterfaceSize

			/// <summary>
			/// "Fit" sorts before "Normal", so ArrangeToFitFontsInControls is 0 and the default
			/// value, not Normal.
			/// </summary>
			public enum InterfaceSize_Enum
			{
				[EnumerationValue("Fit")]
				ArrangeToFitFontsInControls,
				[EnumerationValue("Normal")]
				Normal
			}
			#endregion  InterfaceSize

			#region LastRecordKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum LastRecordKey_Enum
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
			#endregion  LastRecordKey

			#region ListboxStyle

			/// <summary>
			/// ShowValuesAndDescriptions ("DD_LB") sorts first and is the default value.
			/// </summary>
			public enum ListboxStyle_Enum
			{
				[EnumerationValue("DD_LB")]
				ShowValuesAndDescriptions,
				[EnumerationValue("NC_LB")]
				ShowDescriptionsOnly
			}
			#endregion  ListboxStyle

			#region MainObjectsBuild

			/// <summary>
			/// The code "No" belongs to CallAsExternal, and this enum has no member named No.
			/// Reading it by member name as if it were one of the Yes/No enums would misread the
			/// code.
			/// </summary>
			public enum MainObjectsBuild_Enum
			{
				[EnumerationValue("Dir")]
				IncludeWithCaller,
				[EnumerationValue("No")]
				CallAsExternal
			}
			#endregion  MainObjectsBuild

			#region Maximized

			/// <summary>
			/// Plain Yes/No, with No at 0.
			/// </summary>
			public enum Maximized_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  Maximized

			#region MenuKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum MenuKey_Enum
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
			#endregion  MenuKey

			#region Modal

			/// <summary>
			/// Plain Yes/No, with No at 0.
			/// </summary>
			public enum Modal_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			#endregion  Modal

			#region MoreKeysKey

			/// <summary>
			/// Same 27-member key-binding list as DeleteKey_Enum.
			/// </summary>
			public enum MoreKeysKey_Enum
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
				/// <summary>
				/// Value 26 in each of the ten key-binding enums. Adding a member after this one is
				/// the only change that leaves every existing integer value as it is.
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			#endregion  MoreKeysKey

		}
	}
}
