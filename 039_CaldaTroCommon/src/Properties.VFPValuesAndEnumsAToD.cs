/*
 * Names the fixed string codes that a group of settings accept. Each setting gets one nested
 * holder: either a class of string constants or an enum whose members carry the same kind of
 * string through EnumerationValueAttribute. The types have no fields beyond constants and no
 * methods, so nothing here holds state or needs calling in any order. Where a setting has both
 * forms (AllowColumnResizing, AlwaysOnTop, CheckTypeErrors and ClickToSortInGrid), the two forms
 * use the same strings member for member. Within every set in this file, members are listed in
 * ordinal order of their stored string, and that order also fixes each enum's numeric values.
 */
namespace CaldaTro.Common
{
	
	public partial class Properties
	{
		#region CaldaTro.Common.Properties.VFP

		public partial class VFP
		{
			#region CaldaTro.Common.Properties.VFP.ExitKey_Values

			/// <summary>
			/// Holds the 27 codes of a function-key setting: "0" for Disabled, "1" through "24" for
			/// the F keys, "N" for None and "UMPV" for UseEnvironmentPropertyValue. The same 27
			/// name and string pairs repeat in each of the fourteen *Key_Values classes here, and
			/// CancelKey_Enum and CheckKey_Enum carry them as enum members. Each copy is separate,
			/// so editing one set leaves the others unchanged.
			/// </summary>
			public class ExitKey_Values
			{
				/// <summary>
				/// Disabled ("0") and None ("N") are distinct strings, so a comparison against one
				/// never matches the other.
				/// </summary>
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				/// <summary>
				/// F10 comes right after F1 because members follow ordinal string order, in which
				/// "10" sorts before "2". The string itself is still the plain key number.
				/// </summary>
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				/// <summary>
				/// From here to F24ShiftF12, each name joins two keys under one string, "13" to
				/// "24". No separate constant exists for the Shift form alone.
				/// </summary>
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				/// <summary>
				/// "N" is the only letter code in the set besides "UMPV"; it sorts after every
				/// digit string, which is why it follows F9.
				/// </summary>
				public const System.String None = "N";
				/// <summary>
				/// Every member named UseEnvironmentPropertyValue in this file stores this same
				/// "UMPV" string, whichever setting it belongs to.
				/// </summary>
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.FirstRecordKey_Values

			/// <summary>
			/// Same 27 codes as ExitKey_Values. Because these are const, each string is copied into
			/// any assembly that references it at compile time, so changing a value here only
			/// reaches callers once they are rebuilt.
			/// </summary>
			public class FirstRecordKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.HelpKey_Values

			/// <summary>
			/// Same 27 codes. Being compile-time constants, they can serve as case labels in a
			/// switch over a stored string; for example, case HelpKey_Values.F1 matches "1".
			/// </summary>
			public class HelpKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.InsertKey_Values

			/// <summary>
			/// Same 27 codes. These classes only name strings and nothing here tests a stored value
			/// against them. A value such as "25", or lowercase "n" under an ordinal comparison,
			/// therefore matches no constant at all.
			/// </summary>
			public class InsertKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.LastRecordKey_Values

			/// <summary>
			/// Same 27 codes. The class is not static, so creating an instance compiles, but the
			/// instance carries nothing: const members are reached only through the type name, as
			/// LastRecordKey_Values.F4.
			/// </summary>
			public class LastRecordKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.MenuKey_Values

			/// <summary>
			/// Same 27 codes, in the order "0", "1", "10"…"19", "2", "20"…"24", "3"…"9", "N",
			/// "UMPV". Digits sort before upper-case letters in ordinal order.
			/// </summary>
			public class MenuKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.MoreKeysKey_Values

			/// <summary>
			/// Same 27 codes. A numeric parse succeeds only for "0" to "24"; int.Parse throws a
			/// FormatException for "N" and "UMPV", so those two codes must be compared as strings
			/// before any parse.
			/// </summary>
			public class MoreKeysKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.NextRecordKey_Values

			/// <summary>
			/// Same 27 codes. For example, NextRecordKey_Values.F5 is "5".
			/// </summary>
			public class NextRecordKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.PreviousRecordKey_Values

			/// <summary>
			/// Same 27 codes. Equally named constants across these classes compare equal as
			/// strings; PreviousRecordKey_Values.F5 == NextRecordKey_Values.F5 is true because both
			/// are "5". The class chosen only shows which setting the code belongs to.
			/// </summary>
			public class PreviousRecordKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.PromptKey_Values

			/// <summary>
			/// Same 27 codes as the other *Key_Values classes.
			/// </summary>
			public class PromptKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.RefreshKey_Values

			/// <summary>
			/// Same 27 codes. Adding a key here would not add it to CancelKey_Enum or
			/// CheckKey_Enum, whose members are listed on their own.
			/// </summary>
			public class RefreshKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.RetrieveKey_Values

			/// <summary>
			/// Same 27 codes as the other *Key_Values classes.
			/// </summary>
			public class RetrieveKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.SelectKey_Values

			/// <summary>
			/// Same 27 codes as the other *Key_Values classes.
			/// </summary>
			public class SelectKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.UpdateKey_Values

			/// <summary>
			/// Same 27 codes; this is the last of the fourteen key classes in this file.
			/// </summary>
			public class UpdateKey_Values
			{
				public const System.String Disabled = "0";
				public const System.String F1 = "1";
				public const System.String F10 = "10";
				public const System.String F11 = "11";
				public const System.String F12 = "12";
				public const System.String F13ShiftF1 = "13";
				public const System.String F14ShiftF2 = "14";
				public const System.String F15ShiftF3 = "15";
				public const System.String F16ShiftF4 = "16";
				public const System.String F17ShiftF5 = "17";
				public const System.String F18ShiftF6 = "18";
				public const System.String F19ShiftF7 = "19";
				public const System.String F2 = "2";
				public const System.String F20ShiftF8 = "20";
				public const System.String F21ShiftF9 = "21";
				public const System.String F22ShiftF10 = "22";
				public const System.String F23ShiftF11 = "23";
				public const System.String F24ShiftF12 = "24";
				public const System.String F3 = "3";
				public const System.String F4 = "4";
				public const System.String F5 = "5";
				public const System.String F6 = "6";
				public const System.String F7 = "7";
				public const System.String F8 = "8";
				public const System.String F9 = "9";
				public const System.String None = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.MainObjectsBuild_Values

			/// <summary>
			/// Neither string echoes its name. "Dir" is IncludeWithCaller and "No" is
			/// CallAsExternal, and there is no "Yes" member, so match on the constant rather than
			/// reading the value as a yes/no answer.
			/// </summary>
			public class MainObjectsBuild_Values
			{
				public const System.String IncludeWithCaller = "Dir";
				public const System.String CallAsExternal = "No";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ErrorIfControlValueInvalid_Values

			/// <summary>
			/// A plain "No"/"Yes" pair in mixed case. The identical pair recurs in
			/// ShowPrinterDialogOnReports, Maximized, Modal, AlwaysOnTop, CheckTypeErrors,
			/// AllowColumnResizing and SkipReadOnlyColumns, and ShowWeekNumbers adds "UMPV" to it.
			/// </summary>
			public class ErrorIfControlValueInvalid_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.PrintMethod_Values

			/// <summary>
			/// Three codes of differing case: "DLL", "Native" and "RV". An ordinal comparison needs
			/// the exact case, so "dll" or "NATIVE" matches nothing here.
			/// </summary>
			public class PrintMethod_Values
			{
				public const System.String UseDll = "DLL";
				public const System.String NativePrinting = "Native";
				public const System.String ReportViewer = "RV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowPrinterDialogOnReports_Values

			/// <summary>
			/// Its strings equal those of ErrorIfControlValueInvalid_Values. The types are
			/// separate, but comparing a value with either class's Yes gives the same result.
			/// </summary>
			public class ShowPrinterDialogOnReports_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.TextGridSize_Values

			/// <summary>
			/// Two codes whose strings are not built from the member names ("CN10" and "GXGRID"),
			/// so they have to be taken from here rather than derived.
			/// </summary>
			public class TextGridSize_Values
			{
				public const System.String CourierNew10 = "CN10";
				public const System.String EldeRenGrid = "GXGRID";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.TransactionSDialogLockingScheme_Values

			/// <summary>
			/// The strings read like a yes/no answer but name locking schemes. "Yes" is
			/// PseudoConversationalUpdatedTablesOnly, "No" is ConversationalUpdatedTablesOnly and
			/// "All" is PseudoConversationalAllAccessedTables. A stored "No" therefore selects the
			/// conversational scheme, not an absence of locking.
			/// </summary>
			public class TransactionSDialogLockingScheme_Values
			{
				public const System.String PseudoConversationalAllAccessedTables = "All";
				public const System.String ConversationalUpdatedTablesOnly = "No";
				public const System.String PseudoConversationalUpdatedTablesOnly = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.Maximized_Values

			/// <summary>
			/// Mixed-case "No"/"Yes", the same strings as ErrorIfControlValueInvalid_Values.
			/// </summary>
			public class Maximized_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.Modal_Values

			/// <summary>
			/// Mixed-case "No"/"Yes" pair, identical to Maximized_Values.
			/// </summary>
			public class Modal_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AlwaysOnTop_Values

			/// <summary>
			/// Its strings equal the attribute strings of AlwaysOnTop_Enum, where No is 0 and Yes
			/// is 1.
			/// </summary>
			public class AlwaysOnTop_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.SetExact_Values

			/// <summary>
			/// Uses upper-case "OFF" and "ON" rather than a No/Yes pair, so Yes-style constants
			/// from other classes never match a value stored for this setting.
			/// </summary>
			public class SetExact_Values
			{
				public const System.String Off = "OFF";
				public const System.String On = "ON";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowForm_Values

			/// <summary>
			/// "AFTER" and "BEFORE" in upper case, plus the shared "UMPV" code, which sorts last
			/// and so is listed last.
			/// </summary>
			public class ShowForm_Values
			{
				public const System.String AfterStartEvent = "AFTER";
				public const System.String BeforeStartEvent = "BEFORE";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowMenuBar_Values

			/// <summary>
			/// Upper-case "NO"/"YES", unlike Modal_Values' "No"/"Yes". ShowMenuBar_Values.Yes ==
			/// Modal_Values.Yes is false under ordinal comparison and true only under a
			/// case-insensitive one such as StringComparison.OrdinalIgnoreCase.
			/// </summary>
			public class ShowMenuBar_Values
			{
				public const System.String No = "NO";
				public const System.String Yes = "YES";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowToolbar_Values

			/// <summary>
			/// The same upper-case "NO"/"YES" pair as ShowMenuBar_Values, with the same case caveat
			/// against the mixed-case sets.
			/// </summary>
			public class ShowToolbar_Values
			{
				public const System.String No = "NO";
				public const System.String Yes = "YES";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.InterfaceSize_Values

			/// <summary>
			/// "Fit" stands for ArrangeToFitFontsInControls; "Normal" matches its name.
			/// </summary>
			public class InterfaceSize_Values
			{
				public const System.String ArrangeToFitFontsInControls = "Fit";
				public const System.String Normal = "Normal";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowStatusBar_Values

			/// <summary>
			/// All three strings are lower case, and "when_needed" is the member named
			/// DependingOnObjectType. Upper-case "ALWAYS" would match nothing under ordinal
			/// comparison.
			/// </summary>
			public class ShowStatusBar_Values
			{
				public const System.String Always = "always";
				public const System.String Never = "never";
				public const System.String DependingOnObjectType = "when_needed";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.StandardFunctions_Values

			/// <summary>
			/// Read the strings with care. "No" is the member that allows non-standard functions
			/// and "Yes" is the one that errors on them.
			/// </summary>
			public class StandardFunctions_Values
			{
				public const System.String AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const System.String ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ClickToSortInGrid_Values

			/// <summary>
			/// Single letters "N" and "Y" plus "UMPV". Here "N" means Disabled, whereas in the
			/// *Key_Values classes "N" is None and Disabled is "0", so the same letter means
			/// different things depending on the setting.
			/// </summary>
			public class ClickToSortInGrid_Values
			{
				public const System.String Disabled = "N";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
				public const System.String Enabled = "Y";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.EndTabPageAction_Values

			/// <summary>
			/// Lower-case strings joined by underscores: "exit_tab" and "next_page".
			/// </summary>
			public class EndTabPageAction_Values
			{
				public const System.String ExitTab = "exit_tab";
				public const System.String JumpToNextPage = "next_page";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CheckTypeErrors_Values

			/// <summary>
			/// Same strings as CheckTypeErrors_Enum's attributes, where No is 0 and Yes is 1.
			/// </summary>
			public class CheckTypeErrors_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ShowWeekNumbers_Values

			/// <summary>
			/// "No" and "Yes" plus "UMPV". The member order No, UseEnvironmentPropertyValue, Yes
			/// follows ordinal order, in which "No" &lt; "UMPV" &lt; "Yes".
			/// </summary>
			public class ShowWeekNumbers_Values
			{
				public const System.String No = "No";
				public const System.String UseEnvironmentPropertyValue = "UMPV";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AllowColumnResizing_Values

			/// <summary>
			/// Same strings as AllowColumnResizing_Enum's attributes.
			/// </summary>
			public class AllowColumnResizing_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.SkipReadOnlyColumns_Values

			/// <summary>
			/// Mixed-case "No"/"Yes", held only as string constants in this file.
			/// </summary>
			public class SkipReadOnlyColumns_Values
			{
				public const System.String No = "No";
				public const System.String Yes = "Yes";
			}
			#endregion

			#region CaldaTro.Common.Properties.VFP.AllowColumnResizing_Enum

			/// <summary>
			/// Each enum member pairs a number, fixed by its position in ordinal string order, with
			/// its string in EnumerationValueAttribute. The string, not the number, matches the
			/// AllowColumnResizing_Values constant. default(AllowColumnResizing_Enum) is No, since
			/// No is 0.
			/// </summary>
			public enum AllowColumnResizing_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AlwaysOnTop_Enum

			/// <summary>
			/// No is 0 with "No" and Yes is 1 with "Yes", matching AlwaysOnTop_Values string for
			/// string.
			/// </summary>
			public enum AlwaysOnTop_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AssignFunctionKeysToStandardEvents_Enum

			/// <summary>
			/// "UMPV" sorts between "No" and "Yes", so UseEnvironmentPropertyValue takes the middle
			/// number 1 and Yes is 2. A test like value &gt; No therefore also catches the
			/// environment case.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 2,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AutocenterObjectsIn00_Enum

			/// <summary>
			/// Same three-way layout as AssignFunctionKeysToStandardEvents_Enum: No 0,
			/// UseEnvironmentPropertyValue 1, Yes 2.
			/// </summary>
			public enum AutocenterObjectsIn00_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 2,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.AutomaticWidthScaleFactor_Enum

			/// <summary>
			/// The number is not the scale factor. V_1x is 0 with "1" and V_2x is 1 with "2", so
			/// (int)V_2x gives 1; the attribute string carries the factor.
			/// UseEnvironmentPropertyValue is 2.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("1")] V_1x = 0,
				[Jalnora.Common.EnumerationValueAttribute("2")] V_2x = 1,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 2,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CalculatorOnNumericFields_Enum

			/// <summary>
			/// Two-member No/Yes enum: No is 0 and the default value.
			/// </summary>
			public enum CalculatorOnNumericFields_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CalendarOnDateFields_Enum

			/// <summary>
			/// Same No 0 / Yes 1 layout as CalculatorOnNumericFields_Enum.
			/// </summary>
			public enum CalendarOnDateFields_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CancelButtonAction_Enum

			/// <summary>
			/// "exit_form" (0) sorts before "exit_level" (1) on their seventh characters, 'f' below
			/// 'l', so ExitForm is the default value.
			/// </summary>
			public enum CancelButtonAction_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("exit_form")] ExitForm = 0,
				[Jalnora.Common.EnumerationValueAttribute("exit_level")] ExitLevel = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CancelKey_Enum

			/// <summary>
			/// The 27 key codes as an enum numbered 0 to 26 in ordinal string order, so a member's
			/// number is not its key: F10 is 2, F9 is 24. The attribute string holds the key code.
			/// </summary>
			public enum CancelKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")] Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")] F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")] F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")] F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")] F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")] F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")] F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")] F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")] F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")] F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")] F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")] F19ShiftF7 = 11,
				/// <summary>
				/// F2 is 12 because "2" sorts after "19"; casting the enum to int does not give the
				/// key number.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("2")] F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")] F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")] F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")] F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")] F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")] F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")] F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")] F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")] F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")] F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")] F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")] F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")] F9 = 24,
				/// <summary>
				/// None (25) and UseEnvironmentPropertyValue (26) come last because their letter
				/// strings sort after all digit strings.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("N")] None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 26,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CheckIndicesExistence_Enum

			/// <summary>
			/// The "Yes" code is named EveryTimeTheApplicationRuns; No (0) is the default value.
			/// </summary>
			public enum CheckIndicesExistence_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] EveryTimeTheApplicationRuns = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CheckKey_Enum

			/// <summary>
			/// Same 27 members and numbers as CancelKey_Enum. (int)CheckKey_Enum.F5 and
			/// (int)CancelKey_Enum.F5 are both 20, so a cast between the two enums keeps the same
			/// key.
			/// </summary>
			public enum CheckKey_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("0")] Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("1")] F1 = 1,
				[Jalnora.Common.EnumerationValueAttribute("10")] F10 = 2,
				[Jalnora.Common.EnumerationValueAttribute("11")] F11 = 3,
				[Jalnora.Common.EnumerationValueAttribute("12")] F12 = 4,
				[Jalnora.Common.EnumerationValueAttribute("13")] F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValueAttribute("14")] F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValueAttribute("15")] F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValueAttribute("16")] F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValueAttribute("17")] F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValueAttribute("18")] F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValueAttribute("19")] F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValueAttribute("2")] F2 = 12,
				[Jalnora.Common.EnumerationValueAttribute("20")] F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValueAttribute("21")] F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValueAttribute("22")] F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValueAttribute("23")] F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValueAttribute("24")] F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValueAttribute("3")] F3 = 18,
				[Jalnora.Common.EnumerationValueAttribute("4")] F4 = 19,
				[Jalnora.Common.EnumerationValueAttribute("5")] F5 = 20,
				[Jalnora.Common.EnumerationValueAttribute("6")] F6 = 21,
				[Jalnora.Common.EnumerationValueAttribute("7")] F7 = 22,
				[Jalnora.Common.EnumerationValueAttribute("8")] F8 = 23,
				[Jalnora.Common.EnumerationValueAttribute("9")] F9 = 24,
				[Jalnora.Common.EnumerationValueAttribute("N")] None = 25,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 26,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CheckTypeErrors_Enum

			/// <summary>
			/// No 0 / Yes 1, matching CheckTypeErrors_Values.
			/// </summary>
			public enum CheckTypeErrors_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 1,
			}
			#endregion

			#region CaldaTro.Common.Properties.VFP.ClickToSortInGrid_Enum

			/// <summary>
			/// Numbers follow string order, not an off/on scale. Disabled "N" is 0,
			/// UseEnvironmentPropertyValue "UMPV" is 1 and Enabled "Y" is 2, matching
			/// ClickToSortInGrid_Values.
			/// </summary>
			public enum ClickToSortInGrid_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("N")] Disabled = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Y")] Enabled = 2,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ColorInReadOnlyFields_Enum

			/// <summary>
			/// GrayedWindowsDefault ("GRAYED") is 0 and therefore the default value; Original
			/// ("ORIGINAL") is 1.
			/// </summary>
			public enum ColorInReadOnlyFields_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("GRAYED")] GrayedWindowsDefault = 0,
				[Jalnora.Common.EnumerationValueAttribute("ORIGINAL")] Original = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.ComboStyle_Enum

			/// <summary>
			/// "DD" is ShowValuesAndDescriptions (0) and "NC" is ShowDescriptionsOnly (1); neither
			/// string is built from its name.
			/// </summary>
			public enum ComboStyle_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("DD")] ShowValuesAndDescriptions = 0,
				[Jalnora.Common.EnumerationValueAttribute("NC")] ShowDescriptionsOnly = 1,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.CompatibilityConfirmation_Enum

			/// <summary>
			/// Same No 0 / UseEnvironmentPropertyValue 1 / Yes 2 layout as the other three-way
			/// enums here.
			/// </summary>
			public enum CompatibilityConfirmation_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("No")] No = 0,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValueAttribute("Yes")] Yes = 2,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.Confirmation_Enum

			/// <summary>
			/// NoFirst (1) sorts before None (2) because ordinal comparison puts 'F' below 'n'.
			/// AlwaysPrompt ("All") is 0 and "UMPV" is 3.
			/// </summary>
			public enum Confirmation_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("All")] AlwaysPrompt = 0,
				[Jalnora.Common.EnumerationValueAttribute("NoFirst")] DoNotPromptOnFirstLevel = 1,
				[Jalnora.Common.EnumerationValueAttribute("None")] NeverPrompt = 2,
				[Jalnora.Common.EnumerationValueAttribute("UMPV")] UseEnvironmentPropertyValue = 3,
			}

			#endregion

			#region CaldaTro.Common.Properties.VFP.DateFormatInCtodFunction_Enum

			/// <summary>
			/// Seven formats numbered 0 to 6 in ordinal order of their strings. The three names
			/// with a four-digit year, MmDdYyyy, DdMmYyyy and YyyyMmDd, have strings containing
			/// "4": "ENG4", "SPA4" and "Y4MD".
			/// </summary>
			public enum DateFormatInCtodFunction_Enum
			{
				[Jalnora.Common.EnumerationValueAttribute("ENG")] MmDdYy = 0,
				[Jalnora.Common.EnumerationValueAttribute("ENG4")] MmDdYyyy = 1,
				/// <summary>
				/// LanguageDependent stores the single letter "L" and is 2.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("L")] LanguageDependent = 2,
				[Jalnora.Common.EnumerationValueAttribute("SPA")] DdMmYy = 3,
				[Jalnora.Common.EnumerationValueAttribute("SPA4")] DdMmYyyy = 4,
				/// <summary>
				/// YyyyMmDd is "Y4MD" (5) and sorts before YyMmDd's "YMD" (6) because '4' is below
				/// 'M' in ordinal order.
				/// </summary>
				[Jalnora.Common.EnumerationValueAttribute("Y4MD")] YyyyMmDd = 5,
				[Jalnora.Common.EnumerationValueAttribute("YMD")] YyMmDd = 6,
			}
			#endregion
		}

		#endregion




	}
}
