/*
 * Declares the enumerations used for CBL property settings, nested in the partial Properties
 * class, and a CONTEXT class of string key constants. Each enum member carries an EnumerationValue
 * attribute with its code. That code can differ from the member's underlying integer: F2's code is
 * "2" but its value is 12. Eight function-key enums share one identical member set, with the same
 * codes and numbers. In every string-coded enum here, the underlying integers rise in the ordinal
 * sort order of the codes. Enums without explicit numbers get 0, 1, 2 in declaration order.
 */
using System.Linq;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CBL
		{
            /// <summary>
            /// Codes "1" to "24" name the keys F1 to F24, and members F13 to F24 are named as
            /// Shift+F1 to Shift+F12. "0" is Disabled, "N" is None and "UMPV" defers to the
            /// environment value. The integers follow the ordinal sort of the codes, not the key
            /// number: "0" is 0, then "1" and "10" to "19" take 1 to 11, "2" takes 12, "20" to "24"
            /// take 13 to 17, "3" to "9" take 18 to 24, then "N" 25 and "UMPV" 26.
            /// </summary>
            public enum MenuKey_Enum
            {
                /// <summary>
                /// None and Disabled are distinct members with distinct codes and values, 25 and 0,
                /// so a test for one never matches the other.
                /// </summary>
                [EnumerationValue("N")] None = 25,
                /// <summary>
                /// F1 is 1 and F10 is 2 because "10" sorts right after "1". Casting a member to int
                /// therefore does not give its key number: (int)F2 is 12, not 2.
                /// </summary>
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
                /// <summary>
                /// Disabled holds 0, so an unassigned field of this type reads as Disabled, not
                /// None.
                /// </summary>
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Same codes and integers as MenuKey_Enum, member for member, so values of the two
            /// types line up when cast through int. A change to one table has to be repeated in all
            /// eight key enums to keep that true.
            /// </summary>
            public enum SelectKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Member-for-member copy of the MenuKey_Enum table; the same codes map to the same
            /// integers.
            /// </summary>
            public enum MoreKeysKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Same table again; for example PreviousRecordKey_Enum.F12 is 4 with code "12",
            /// exactly as in MenuKey_Enum.
            /// </summary>
            public enum PreviousRecordKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Identical member set to MenuKey_Enum, so an unassigned field is Disabled here too.
            /// </summary>
            public enum NextRecordKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Same codes and integers as the other key enums, with UseEnvironmentPropertyValue at
            /// 26.
            /// </summary>
            public enum RetrieveKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Identical key table; None is 25 and Disabled is 0, as in MenuKey_Enum.
            /// </summary>
            public enum UpdateKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// Last of the eight identical key enums; it keeps the same ordinal numbering of codes.
            /// </summary>
            public enum LastRecordKey_Enum
            {
                [EnumerationValue("N")] None = 25,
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
                [EnumerationValue("0")] Disabled = 0,
                /// <summary>
                /// Used to say that the Win32 Key must be taken from the new Main Menu Defaults Function Keys
                /// </summary>
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue = 26,
            }

            /// <summary>
            /// No explicit numbers, so the "No" member is 0 and the "Yes" member is 1. The member
            /// names describe the effect of each code rather than repeat it.
            /// </summary>
            public enum StandardFunctions_Enum
            {
                [EnumerationValue("No")] AllowsNonStandardFunctionsWhenSpecifying,
                [EnumerationValue("Yes")] ErrorOnNonStandardFunctionsWhenSpecifying
            }

			/// <summary>
			/// Integers rise with the release named in the code, from V2R2M0 at 2 to V7R1M0 at 20
			/// with no gaps. The two special codes "*CURRENT" and "*PRV" take 0 and 1, below every
			/// explicit release. A numeric comparison orders the explicit releases, but Current and
			/// Previous always compare as lower than any of them.
			/// </summary>
			public enum TargetRelease_Enum
			{
                [EnumerationValue("*CURRENT")] Current = 0,
                [EnumerationValue("*PRV")] Previous = 1,
                /// <summary>
                /// Members are listed newest first while their values run the other way, so
                /// declaration order and numeric order differ. Enum.GetValues returns them sorted
                /// by value: Current, Previous, then V2R2M0 up to V7R1M0.
                /// </summary>
                [EnumerationValue("V7R1M0")] Version7Release1M0 = 20,
                [EnumerationValue("V6R1M0")] Version6Release1M0 = 19,
                [EnumerationValue("V5R4M0")] Version5Release4M0 = 18,
				[EnumerationValue("V5R3M0")] Version5Release3M0 = 17,
				[EnumerationValue("V5R2M0")] Version5Release2M0 = 16,
				[EnumerationValue("V5R1M0")] Version5Release1M0 = 15,
                [EnumerationValue("V4R5M0")] Version4Release5M0 = 14,
				[EnumerationValue("V4R4M0")] Version4Release4M0 = 13,
				[EnumerationValue("V4R3M0")] Version4Release3M0 = 12,
				[EnumerationValue("V4R2M0")] Version4Release2M0 = 11,
				[EnumerationValue("V4R1M0")] Version4Release1M0 = 10,
				[EnumerationValue("V3R7M0")] Version3Release7M0 = 9,
                [EnumerationValue("V3R6M0")] Version3Release6M0 = 8,
				[EnumerationValue("V3R4M0")] Version3Release4M0 = 7,
				[EnumerationValue("V3R2M0")] Version3Release2M0 = 6,
				[EnumerationValue("V3R1M0")] Version3Release1M0 = 5,
                [EnumerationValue("V3R0M0")] Version3Release0M5 = 4,
                [EnumerationValue("V2R3M0")] Version2Release3M0 = 3,
                [EnumerationValue("V2R2M0")] Version2Release2M0 = 2
			}

			/// <summary>
			/// Default numbering applies: No is 0 and Yes is 1, matching the order of their codes.
			/// </summary>
			public enum MenusHaveCommandLine_Enum
			{
                [EnumerationValue("No")] No,
                [EnumerationValue("Yes")] Yes
			}

			/// <summary>
			/// A three-way setting: beside No (0) and Yes (2), "UMPV" defers to the environment
			/// value as in the key enums. Here it is 1 rather than 26, so
			/// UseEnvironmentPropertyValue cannot be compared across enums by integer.
			/// </summary>
			public enum PrintUsingDdss_Enum
			{
                [EnumerationValue("No")] No,
                [EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")] Yes
			}

			/// <summary>
			/// Plain Yes/No switch, numbered 0 and 1 by declaration order.
			/// </summary>
			public enum RightAlign_Enum
			{
                [EnumerationValue("No")] No,
                [EnumerationValue("Yes")] Yes
			}

			/// <summary>
			/// Standard is 0 and so is the value of an unassigned field; InFormOrder, code "Yes",
			/// is 1.
			/// </summary>
			public enum TriggerRules_Enum
			{
                [EnumerationValue("No")] Standard,		// "No" means "Standard"
                [EnumerationValue("Yes")] InFormOrder
			}

			/// <summary>
			/// The code answers whether every accessed table is checked. "No" limits the check to
			/// updated tables and is 0; "Yes" widens it to all accessed tables and is 1.
			/// </summary>
			public enum PseudoConversationalDialog_Enum
			{
				[EnumerationValue("No")] CheckUpdatedTablesOnly,
				[EnumerationValue("Yes")] CheckAllAccessedTables
			}

			/// <summary>
			/// Three codes with default numbering: "GX" is 0, "No" is 1, "Yes" is 2. The unassigned
			/// default is therefore AllFilesExceptDataViews, not NoFiles. The integer order follows
			/// the ordinal order of the codes rather than a scale from none to all.
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
                [EnumerationValue("GX")] AllFilesExceptDataViews,
                [EnumerationValue("No")] NoFiles,
                [EnumerationValue("Yes")] AllFiles
			}

			/// <summary>
			/// Unlike the other enums, the attribute here takes integers, and each equals the
			/// member's underlying value. 1 is not declared, so casting 1 to this type yields a
			/// value with no named member.
			/// </summary>
			public enum TransferMode_Enum
			{
                [EnumerationValue(0)] FtpOverTcpIp = 0,
                [EnumerationValue(2)] ClientAccessNative = 2,
			}
		}

		/// <summary>
		/// Holds string keys as constants. Generator, UserMode and DataSource have values equal to
		/// their names, but IsWebGenerator's value differs from its name. Lookups have to use the
		/// constant, not the identifier text.
		/// </summary>
		public class CONTEXT
		{
			/// <summary>
			/// These are const fields, so their strings are copied into each calling assembly at
			/// compile time. Changing a value needs those callers rebuilt to pick it up.
			/// </summary>
			public const string Generator = "Generator";
			public const string UserMode = "UserMode";
			public const string DataSource = "DataSource";

			public const string IsWebGenerator = "IS_WEB_GEN";
		}
	}
}
