#pragma warning disable 1591

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CBL
		{
			/// <summary>
			/// Key-assignment choice. The same 27 members, with the same codes in the same order,
			/// appear in DeleteKey_Enum, DisplayKey_Enum, EnterKey_Enum, FirstRecordKey_Enum,
			/// HelpKey_Enum, InsertKey_Enum, KeyExit_Enum, KeyPrompt_Enum and KeyRefresh_Enum. A
			/// change here has to be copied to each of them to keep them alike. Because the order
			/// follows the codes as text, the integer value of a member does not match its key
			/// number: Disabled is 0, F1 is 1, F10 is 2 and F2 is 12.
			/// </summary>
			public enum CheckKey_Enum
			{				
				/// <summary>
				/// Code "0" sorts first, so Disabled gets integer value 0 and is what
				/// default(CheckKey_Enum) yields.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				/// <summary>
				/// "10" sorts before "2" because the codes are compared as text. As a result, F10
				/// through F19 sit between F1 and F2.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				/// <summary>
				/// Codes "13" through "24" go to members whose names pair key n with Shift plus key
				/// n-12. For example, "13" goes to F13ShiftF1 and "24" goes to F24ShiftF12.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				/// <summary>
				/// F2 gets integer value 12. Casting this enum to int to get a function-key number
				/// would therefore give the wrong key for every member except Disabled and F1.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				/// <summary>
				/// The letter codes "N" and "UMPV" sort after all the digit codes, so None gets
				/// integer value 25.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				/// <summary>
				/// UseEnvironmentPropertyValue is last, with integer value 26. Adding a member
				/// anywhere above it shifts its integer value.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Three-way option. Besides No and Yes, the code "UMPV" selects
			/// UseEnvironmentPropertyValue, in the same way as in the key enums.
			/// </summary>
			public enum CompatibilityConfirmation_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"No")]
				No,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue(@"Yes")]
				Yes
			};
			/// <summary>
			/// Prompting level with four codes. "NoFirst" sorts between "All" and "None", which
			/// puts DoNotPromptOnFirstLevel at integer value 1 and NeverPrompt at 2.
			/// </summary>
			public enum Confirmation_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"All")]
				AlwaysPrompt,
				[Jalnora.Common.EnumerationValue(@"NoFirst")]
				DoNotPromptOnFirstLevel,
				[Jalnora.Common.EnumerationValue(@"None")]
				NeverPrompt,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Date layout choice for the CTOD function. It has no UseEnvironmentPropertyValue
			/// member, so the setting always names a layout directly or uses the language-dependent
			/// "L".
			/// </summary>
			public enum DateFormatInCtodFunction_Enum
			{				
				/// <summary>
				/// Codes "ENG" and "ENG4" go to MmDdYy and MmDdYyyy, and the names differ only in
				/// the year width. "SPA" and "SPA4" pair the same way for DdMmYy and DdMmYyyy.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"ENG")]
				MmDdYy,
				[Jalnora.Common.EnumerationValue(@"ENG4")]
				MmDdYyyy,
				[Jalnora.Common.EnumerationValue(@"L")]
				LanguageDependent,
				[Jalnora.Common.EnumerationValue(@"SPA")]
				DdMmYy,
				[Jalnora.Common.EnumerationValue(@"SPA4")]
				DdMmYyyy,
				/// <summary>
				/// "Y4MD" sorts before "YMD" because '4' comes before 'M' in character order. That
				/// gives YyyyMmDd integer value 5 and YyMmDd value 6.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"Y4MD")]
				YyyyMmDd,
				[Jalnora.Common.EnumerationValue(@"YMD")]
				YyMmDd
			};
			/// <summary>
			/// Naming convention choice. Its codes are long upper-case constants rather than short
			/// tokens, so the code text cannot be derived from the member name and has to be read
			/// from the attribute.
			/// </summary>
			public enum DdsFileNamingConvention_Enum
			{				
				/// <summary>
				/// Default has code "DDS_FILE_NAME_CONVENTION_DEFAULT". That code sorts first, so
				/// it gets integer value 0 and is also the enum's default value.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"DDS_FILE_NAME_CONVENTION_DEFAULT")]
				Default,
				[Jalnora.Common.EnumerationValue(@"DDS_FILE_NAME_CONVENTION_PREFIX")]
				DObjectName,
				[Jalnora.Common.EnumerationValue(@"DDS_FILE_NAME_CONVENTION_SUBFIX")]
				ObjectNameD,
				[Jalnora.Common.EnumerationValue(@"DDS_FILE_NAME_CONVENTION_WITHOUTFIRSTLETTER")]
				DObjectNameWithoutFirstLetter
			};
			/// <summary>
			/// Plain two-value switch with codes "No" and "Yes". There is no
			/// UseEnvironmentPropertyValue member, so No, at integer value 0, is the default.
			/// </summary>
			public enum DeleteIseriesSources_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"No")]
				No,
				[Jalnora.Common.EnumerationValue(@"Yes")]
				Yes
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. For instance, "0" goes to Disabled, "13"
			/// to F13ShiftF1, "N" to None and "UMPV" to UseEnvironmentPropertyValue, with the same
			/// integer positions.
			/// </summary>
			public enum DeleteKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. Because it is a separate type, a
			/// DisplayKey_Enum value can only become another key enum through a cast, and that cast
			/// works by integer position, which matches only because the lists are identical.
			/// </summary>
			public enum DisplayKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Screen size choice. It has no None, Disabled or UseEnvironmentPropertyValue member.
			/// </summary>
			public enum DisplaySize_Enum
			{				
				/// <summary>
				/// A C# identifier cannot start with a digit, which is why the member names carry a
				/// V_ prefix while the codes "24x80" and "27x132" do not.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"24x80")]
				V_24x80,
				[Jalnora.Common.EnumerationValue(@"27x132")]
				V_27x132,
				/// <summary>
				/// Digits sort before letters, so "Auto" comes last and gets integer value 2.
				/// V_24x80, at 0, is the default.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"Auto")]
				Auto
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. Here, too, F3 through F9 follow
			/// F24ShiftF12 and have integer values 18 through 24.
			/// </summary>
			public enum EnterKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Two-value switch with codes "No" and "Yes", ordered and defaulted the same way as
			/// DeleteIseriesSources_Enum.
			/// </summary>
			public enum ExpandDynamicCalls_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"No")]
				No,
				[Jalnora.Common.EnumerationValue(@"Yes")]
				Yes
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. Code "N" again maps to None, which is a
			/// separate member from Disabled with code "0".
			/// </summary>
			public enum FirstRecordKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Two-value switch with codes "No" and "Yes". Like the other Yes/No enums in this
			/// file, it cannot defer to an environment value.
			/// </summary>
			public enum GeneratePromptPrograms_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"No")]
				No,
				[Jalnora.Common.EnumerationValue(@"Yes")]
				Yes
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. A code string such as "5" has to be
			/// matched through the attribute: F5 has integer value 21, so parsing "5" as an integer
			/// position would land on F21ShiftF9.
			/// </summary>
			public enum HelpKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum, with identical integer positions from
			/// Disabled at 0 to UseEnvironmentPropertyValue at 26.
			/// </summary>
			public enum InsertKey_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. The name puts Key first, unlike the
			/// XxxKey_Enum types above, but the member list does not differ.
			/// </summary>
			public enum KeyExit_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. Keeping the members in code order means
			/// a new key code must go in its character-sorted place, which renumbers every member
			/// after it.
			/// </summary>
			public enum KeyPrompt_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
			/// <summary>
			/// Same 27 members and codes as CheckKey_Enum. This is the last key enum in the file,
			/// and the list closes with the two letter codes.
			/// </summary>
			public enum KeyRefresh_Enum
			{				
				[Jalnora.Common.EnumerationValue(@"0")]
				Disabled,
				[Jalnora.Common.EnumerationValue(@"1")]
				F1,
				[Jalnora.Common.EnumerationValue(@"10")]
				F10,
				[Jalnora.Common.EnumerationValue(@"11")]
				F11,
				[Jalnora.Common.EnumerationValue(@"12")]
				F12,
				[Jalnora.Common.EnumerationValue(@"13")]
				F13ShiftF1,
				[Jalnora.Common.EnumerationValue(@"14")]
				F14ShiftF2,
				[Jalnora.Common.EnumerationValue(@"15")]
				F15ShiftF3,
				[Jalnora.Common.EnumerationValue(@"16")]
				F16ShiftF4,
				[Jalnora.Common.EnumerationValue(@"17")]
				F17ShiftF5,
				[Jalnora.Common.EnumerationValue(@"18")]
				F18ShiftF6,
				[Jalnora.Common.EnumerationValue(@"19")]
				F19ShiftF7,
				[Jalnora.Common.EnumerationValue(@"2")]
				F2,
				[Jalnora.Common.EnumerationValue(@"20")]
				F20ShiftF8,
				[Jalnora.Common.EnumerationValue(@"21")]
				F21ShiftF9,
				[Jalnora.Common.EnumerationValue(@"22")]
				F22ShiftF10,
				[Jalnora.Common.EnumerationValue(@"23")]
				F23ShiftF11,
				[Jalnora.Common.EnumerationValue(@"24")]
				F24ShiftF12,
				[Jalnora.Common.EnumerationValue(@"3")]
				F3,
				[Jalnora.Common.EnumerationValue(@"4")]
				F4,
				[Jalnora.Common.EnumerationValue(@"5")]
				F5,
				[Jalnora.Common.EnumerationValue(@"6")]
				F6,
				[Jalnora.Common.EnumerationValue(@"7")]
				F7,
				[Jalnora.Common.EnumerationValue(@"8")]
				F8,
				[Jalnora.Common.EnumerationValue(@"9")]
				F9,
				/// <summary>
				/// "N" is the second-to-last code, so None has integer value 25, as in every key
				/// enum in this file.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"N")]
				None,
				/// <summary>
				/// "UMPV" sorts after "N", so UseEnvironmentPropertyValue is last at integer value
				/// 26.
				/// </summary>
				[Jalnora.Common.EnumerationValue(@"UMPV")]
				UseEnvironmentPropertyValue
			};
		}
	}
}
#pragma warning restore 1591
