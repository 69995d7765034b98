/*
 * Declares the RPG module's enumerated property settings. Each member carries an EnumerationValue
 * attribute that holds the value written for that choice, which is separate from the member's C#
 * name and its integer value. Most enums pick a function key: F1–F24, Disabled or None, or
 * UseEnvironmentPropertyValue to defer to the setting above. The rest are small Yes/No-style
 * switches, a target release list and a transfer mode. In every enum, the members are listed in
 * ascending string order of their stored values.
 */
using Jalnora.Common.Framework.Property;
using Jalnora.Common;


namespace CaldaTro.Common
{
	public partial class Properties
	{
		#region Module RPG
		public partial class RPG
		{
			#region Enumerations
			/// <summary>
			/// The integer behind each member is not its key number. Members get implicit integers
			/// 0, 1, 2… in listed order, and that order sorts the stored strings as text. So
			/// Disabled is 0, F1 is 1 and F10 is 2, while F2 is 13 and F9 is 24. Read the
			/// EnumerationValue string, such as "2" for F2, rather than casting the member to int.
			/// </summary>
			public enum KeyRefresh_Enum
			{
				/// <summary>
				/// Disabled ("0") and None ("N") are different stored values, so code reading this
				/// setting must treat them as two distinct choices.
				/// </summary>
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
				/// <summary>
				/// Stored values 13 through 24 map to members whose names pair each key with a
				/// shifted key, F13 with Shift+F1 up to F24 with Shift+F12.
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
				/// F2 comes after F19 because "2" sorts after "19" as text. Inserting a member
				/// anywhere in this list shifts the implicit integer of every member after it.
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
				[EnumerationValue("N")]
				None,
				/// <summary>
				/// UseEnvironmentPropertyValue is stored as the literal "UMPV". It is the last
				/// member because that string sorts after "N".
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// LastRecordKey_Enum has the same members in the same order as KeyRefresh_Enum, so
			/// their implicit integers line up member for member. Adding or reordering a member in
			/// only one of these key enums breaks that match.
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// MenuKey_Enum repeats the shared function-key list, so the notes on KeyRefresh_Enum
			/// about stored strings versus implicit integers apply here too.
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// MenusHaveCommandLine_Enum has no "UMPV" member, so this setting cannot defer to an
			/// environment value and must be either No or Yes.
			/// </summary>
			public enum MenusHaveCommandLine_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}
		
			/// <summary>
			/// MoreKeysKey_Enum uses the same function-key list and ordering as the other key
			/// enums.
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
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// NextRecordKey_Enum uses the same function-key list. Its F2 is 13 as an integer, as
			/// in the other key enums.
			/// </summary>
			public enum NextRecordKey_Enum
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// PreviousRecordKey_Enum uses the same function-key list and ordering as the other key
			/// enums.
			/// </summary>
			public enum PreviousRecordKey_Enum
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// PrintUsingDdss_Enum has three choices. "UMPV" sits between "No" and "Yes" because of
			/// the text sort, which makes UseEnvironmentPropertyValue 1 and Yes 2 as integers.
			/// </summary>
			public enum PrintUsingDdss_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes,
			}
		
			/// <summary>
			/// The stored values are plain "No" and "Yes", while the member names describe what
			/// each choice does. "No" maps to CheckUpdatedTablesOnly and "Yes" to
			/// CheckAllAccessedTables.
			/// </summary>
			public enum PseudoConversationalDialog_Enum
			{
				[EnumerationValue("No")]
				CheckUpdatedTablesOnly,
				[EnumerationValue("Yes")]
				CheckAllAccessedTables,
			}
		
			/// <summary>
			/// RetrieveKey_Enum uses the same function-key list and ordering as the other key
			/// enums.
			/// </summary>
			public enum RetrieveKey_Enum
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// RightAlign_Enum is a plain No/Yes switch with no member for deferring to the
			/// environment.
			/// </summary>
			public enum RightAlign_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}
		
			/// <summary>
			/// SelectKey_Enum uses the same function-key list and ordering as the other key enums.
			/// </summary>
			public enum SelectKey_Enum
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
				UseEnvironmentPropertyValue,
			}
		
			/// <summary>
			/// Here too the stored value is "No" or "Yes", and the member name describes the
			/// behaviour. "No" allows non-standard functions when specifying, and "Yes" raises an
			/// error on them.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue("No")]
				AllowsNonStandardFunctionsWhenSpecifying,
				[EnumerationValue("Yes")]
				ErrorOnNonStandardFunctionsWhenSpecifying,
			}
		
			/// <summary>
			/// Stored values are either the special strings "*CURRENT" and "*PRV" or release codes
			/// in VxRyMz form. The asterisk sorts before "V", so the two special choices come first
			/// and the release codes follow in ascending order.
			/// </summary>
			public enum TargetRelease_Enum
			{
				[EnumerationValue("*CURRENT")]
				Current,
				[EnumerationValue("*PRV")]
				Previous,
				[EnumerationValue("V2R2M0")]
				Version2Release2M0,
				[EnumerationValue("V2R3M0")]
				Version2Release3M0,
				[EnumerationValue("V3R0M0")]
				Version3Release0M5,
				[EnumerationValue("V3R1M0")]
				Version3Release1M0,
				[EnumerationValue("V3R2M0")]
				Version3Release2M0,
				[EnumerationValue("V3R4M0")]
				Version3Release4M0,
				[EnumerationValue("V3R6M0")]
				Version3Release6M0,
				[EnumerationValue("V3R7M0")]
				Version3Release7M0,
				[EnumerationValue("V4R1M0")]
				Version4Release1M0,
				[EnumerationValue("V4R2M0")]
				Version4Release2M0,
				[EnumerationValue("V4R3M0")]
				Version4Release3M0,
				[EnumerationValue("V4R4M0")]
				Version4Release4M0,
				[EnumerationValue("V4R5M0")]
				Version4Release5M0,
				[EnumerationValue("V5R1M0")]
				Version5Release1M0,
				[EnumerationValue("V5R2M0")]
				Version5Release2M0,
				[EnumerationValue("V5R3M0")]
				Version5Release3M0,
				[EnumerationValue("V5R4M0")]
				Version5Release4M0,
				[EnumerationValue("V6R1M0")]
				Version6Release1M0,
				[EnumerationValue("V7R1M0")]
				Version7Release1M0,
			}
		
			/// <summary>
			/// Three stored values map to behaviour-named members: "GX" to AllFilesExceptDataViews,
			/// "No" to NoFiles and "Yes" to AllFiles. "GX" comes first because it sorts before
			/// "No".
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
				[EnumerationValue("GX")]
				AllFilesExceptDataViews,
				[EnumerationValue("No")]
				NoFiles,
				[EnumerationValue("Yes")]
				AllFiles,
			}
		
			/// <summary>
			/// TransferMode_Enum is the only enum here whose EnumerationValue takes an integer
			/// rather than a string. The explicit "= 2" keeps each member's C# integer equal to its
			/// stored number, 0 and 2, with nothing at 1.
			/// </summary>
			public enum TransferMode_Enum
			{
				[EnumerationValue(0)]
				FtpOverTcpIp,
				[EnumerationValue(2)]
				ClientAccessNative = 2,
			}
		
			/// <summary>
			/// "No" stores the Standard trigger order and "Yes" stores InFormOrder. The member
			/// names describe the choice, not the stored text.
			/// </summary>
			public enum TriggerRules_Enum
			{
				[EnumerationValue("No")]
				Standard,
				[EnumerationValue("Yes")]
				InFormOrder,
			}
		
			/// <summary>
			/// UpdateKey_Enum uses the same function-key list as the other key enums. A key added
			/// to the shared list must go into each of these enums separately.
			/// </summary>
			public enum UpdateKey_Enum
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
				UseEnvironmentPropertyValue,
			}
		
		
			#endregion
		}
		#endregion
	}
}
