/*
 * Declares fixed-choice enumerations nested in Properties.VFPCS, each member tagged with an
 * EnumerationValue attribute holding a short string. In every enum the integers start at 0, rise
 * by one, and follow the ordinal sort order of those strings rather than the order of the member
 * names, so "2" comes after "19" and function key F2 gets the integer 12. Nine key-binding enums
 * share one identical 27-member layout. Several enums also have a UseEnvironmentPropertyValue
 * member tagged "UMPV" whose integer differs from one enum to the next.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class VFPCS
		{
			/// <summary>
			/// Zero, the default of any uninitialised field of this type, is
			/// ArrangeToFitFontsInControls because "Fit" sorts before "Normal". By the same rule,
			/// the zero member of every enum here is the one whose string sorts first.
			/// </summary>
			public enum InterfaceSize_Enum
			{
				[EnumerationValue("Fit")]
				ArrangeToFitFontsInControls = 0,
				[EnumerationValue("Normal")]
				Normal = 1,
			}

			/// <summary>
			/// ReadCommitted is 0, and so the default value, because its string "CR" sorts before
			/// "UR".
			/// </summary>
			public enum IsolationLevel_Enum
			{
				[EnumerationValue("CR")]
				ReadCommitted = 0,
				[EnumerationValue("UR")]
				ReadUncommitted = 1,
			}

			/// <summary>
			/// The strings are answers rather than descriptions: "No" maps to joining on the client
			/// and "Yes" to joining on the server. "UMPV" sits between them at 1 only because of
			/// where it falls in the sort.
			/// </summary>
			public enum JoinManagement_Enum
			{
				[EnumerationValue("No")]
				JoinTablesOnTheClient = 0,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[EnumerationValue("Yes")]
				JoinTablesOnTheServer = 2,
			}

			/// <summary>
			/// UseEnvironmentPropertyValue is 3 here but 1 in JoinManagement_Enum. Members that
			/// share this name and the "UMPV" string must never be compared or converted across
			/// enums by their integer.
			/// </summary>
			public enum JoinType_Enum
			{
				[EnumerationValue("Default")]
				UseDefaultForServer = 0,
				[EnumerationValue("Natural")]
				NaturalJoin = 1,
				[EnumerationValue("Outer")]
				OuterJoin = 2,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 3,
			}

			/// <summary>
			/// Sets the layout shared by all nine key enums in this class: Disabled ("0"), then F1
			/// to F24 ordered by their number strings as text, then None ("N") and
			/// UseEnvironmentPropertyValue ("UMPV"). Because of the text ordering, the integer is
			/// not the key number: F1 is 1 and F10 is 2, but F2 is 12 and F9 is 24. Code that needs
			/// the key number must read the attribute string, not cast the value.
			/// </summary>
			public enum LastRecordKey_Enum
			{
				/// <summary>
				/// Disabled ("0", integer 0) and None ("N", integer 25) are separate members.
				/// Treating one as the other changes both the string and the integer carried.
				/// </summary>
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				/// <summary>
				/// Keys 13 to 24 are named with their shifted equivalent. For example, F13ShiftF1
				/// carries "13" and sits at 5, between F12 at 4 and F14ShiftF2 at 6.
				/// </summary>
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				/// <summary>
				/// F2 lands at 12, after every key whose string starts with "1", because "2" sorts
				/// after "19". F3 to F9 likewise come after F24ShiftF12.
				/// </summary>
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				/// <summary>
				/// UseEnvironmentPropertyValue is the last member here, at 26, because "UMPV" sorts
				/// after "N".
				/// </summary>
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			public enum ListboxStyle_Enum
			{
				[EnumerationValue("DD_LB")]
				ShowValuesAndDescriptions = 0,
				[EnumerationValue("NC_LB")]
				ShowDescriptionsOnly = 1,
			}

			public enum MainObjectsBuild_Enum
			{
				[EnumerationValue("Dir")]
				IncludeWithCaller = 0,
				[EnumerationValue("No")]
				CallAsExternal = 1,
			}

			public enum Maximized_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// Has the same 27 members, strings and integers as LastRecordKey_Enum, so an explicit
			/// cast between the two keeps the same key. As distinct types, they cannot be assigned
			/// to each other without that cast.
			/// </summary>
			public enum MenuKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// No is 0 and so the default. The same mixed-case "No"/"Yes" pair with the same
			/// integers appears in Maximized_Enum, ShowPrinterDialogOnReports_Enum and
			/// SkipReadOnlyColumns_Enum.
			/// </summary>
			public enum Modal_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// Same layout as the other key enums. Inserting a new key at its sorted position would
			/// raise the integer of every later member, so any value already held as an integer
			/// would then name a different key.
			/// </summary>
			public enum MoreKeysKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Matches LastRecordKey_Enum member for member; for example, F20ShiftF8 is 13 and None
			/// is 25.
			/// </summary>
			public enum NextRecordKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Same layout as the other key enums. The default value 0 is Disabled, not None.
			/// </summary>
			public enum PreviousRecordKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// The strings sort as "DLL", "Native", "RV", so UseDll is 0 and the default, and
			/// ReportViewer is 2.
			/// </summary>
			public enum PrintMethod_Enum
			{
				[EnumerationValue("DLL")]
				UseDll = 0,
				[EnumerationValue("Native")]
				NativePrinting = 1,
				[EnumerationValue("RV")]
				ReportViewer = 2,
			}

			/// <summary>
			/// Same 27-member layout as the other key enums; for example, F12 is 4 and F24ShiftF12
			/// is 17.
			/// </summary>
			public enum PromptKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Same layout as the other key enums; for example, F5 is 20, and
			/// UseEnvironmentPropertyValue is 26.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Plain "Yes" sorts after "Subscribed", so Yes is 3 while the two database-specific
			/// variants sit at 1 and 2. No stays at 0 and is the default.
			/// </summary>
			public enum ReorganizeServerTables_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("Published")]
				YesPublishedDatabase = 1,
				[EnumerationValue("Subscribed")]
				YesSubscribedDatabase = 2,
				[EnumerationValue("Yes")]
				Yes = 3,
			}

			/// <summary>
			/// Same layout as the other key enums; for example, F11 is 3 and F19ShiftF7 is 11.
			/// </summary>
			public enum RetrieveKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// Same layout as the other key enums; for example, F3 is 18 and F8 is 23.
			/// </summary>
			public enum SelectKey_Enum
			{
				[EnumerationValue("0")]
				Disabled = 0,
				[EnumerationValue("1")]
				F1 = 1,
				[EnumerationValue("10")]
				F10 = 2,
				[EnumerationValue("11")]
				F11 = 3,
				[EnumerationValue("12")]
				F12 = 4,
				[EnumerationValue("13")]
				F13ShiftF1 = 5,
				[EnumerationValue("14")]
				F14ShiftF2 = 6,
				[EnumerationValue("15")]
				F15ShiftF3 = 7,
				[EnumerationValue("16")]
				F16ShiftF4 = 8,
				[EnumerationValue("17")]
				F17ShiftF5 = 9,
				[EnumerationValue("18")]
				F18ShiftF6 = 10,
				[EnumerationValue("19")]
				F19ShiftF7 = 11,
				[EnumerationValue("2")]
				F2 = 12,
				[EnumerationValue("20")]
				F20ShiftF8 = 13,
				[EnumerationValue("21")]
				F21ShiftF9 = 14,
				[EnumerationValue("22")]
				F22ShiftF10 = 15,
				[EnumerationValue("23")]
				F23ShiftF11 = 16,
				[EnumerationValue("24")]
				F24ShiftF12 = 17,
				[EnumerationValue("3")]
				F3 = 18,
				[EnumerationValue("4")]
				F4 = 19,
				[EnumerationValue("5")]
				F5 = 20,
				[EnumerationValue("6")]
				F6 = 21,
				[EnumerationValue("7")]
				F7 = 22,
				[EnumerationValue("8")]
				F8 = 23,
				[EnumerationValue("9")]
				F9 = 24,
				[EnumerationValue("N")]
				None = 25,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 26,
			}

			/// <summary>
			/// The strings are upper case ("OFF"/"ON"), unlike the mixed-case No/Yes enums, so any
			/// case-sensitive match must use this exact spelling.
			/// </summary>
			public enum SetExact_Enum
			{
				[EnumerationValue("OFF")]
				Off = 0,
				[EnumerationValue("ON")]
				On = 1,
			}

			/// <summary>
			/// Upper-case "AFTER" sorts before "BEFORE", which makes AfterStartEvent 0 and the
			/// default. UseEnvironmentPropertyValue is 2 in this enum.
			/// </summary>
			public enum ShowForm_Enum
			{
				[EnumerationValue("AFTER")]
				AfterStartEvent = 0,
				[EnumerationValue("BEFORE")]
				BeforeStartEvent = 1,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 2,
			}

			/// <summary>
			/// Uses upper-case "NO"/"YES" like ShowToolbar_Enum, unlike the mixed-case "No"/"Yes"
			/// of Modal_Enum. The integers still match: No is 0 and Yes is 1.
			/// </summary>
			public enum ShowMenuBar_Enum
			{
				[EnumerationValue("NO")]
				No = 0,
				[EnumerationValue("YES")]
				Yes = 1,
			}

			public enum ShowPrinterDialogOnReports_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// The strings are lower case. "when_needed" maps to DependingOnObjectType at 2, and
			/// Always is 0 and the default.
			/// </summary>
			public enum ShowStatusBar_Enum
			{
				[EnumerationValue("always")]
				Always = 0,
				[EnumerationValue("never")]
				Never = 1,
				[EnumerationValue("when_needed")]
				DependingOnObjectType = 2,
			}

			public enum ShowToolbar_Enum
			{
				[EnumerationValue("NO")]
				No = 0,
				[EnumerationValue("YES")]
				Yes = 1,
			}

			/// <summary>
			/// Unlike the two-member No/Yes enums, Yes is 2 here because "UMPV" sorts between "No"
			/// and "Yes". A value of 1 means UseEnvironmentPropertyValue, not Yes.
			/// </summary>
			public enum ShowWeekNumbers_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue = 1,
				[EnumerationValue("Yes")]
				Yes = 2,
			}

			public enum SkipReadOnlyColumns_Enum
			{
				[EnumerationValue("No")]
				No = 0,
				[EnumerationValue("Yes")]
				Yes = 1,
			}

			/// <summary>
			/// "No" maps to the member that allows non-standard functions and "Yes" to the member
			/// that raises an error on them. The allowing member is 0 and therefore the default.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue("No")]
				AllowsNonStandardFunctionsWhenSpecifying = 0,
				[EnumerationValue("Yes")]
				ErrorOnNonStandardFunctionsWhenSpecifying = 1,
			}

			/// <summary>
			/// AllTablesAreInTheServer is 0 and the default because "All" sorts before "None".
			/// </summary>
			public enum TablesInServer_Enum
			{
				[EnumerationValue("All")]
				AllTablesAreInTheServer = 0,
				[EnumerationValue("None")]
				NoTablesAreInTheServer = 1,
			}

			/// <summary>
			/// EldeRenGrid carries "GXGRID", a string that does not match its member name.
			/// CourierNew10, tagged "CN10", is 0 and the default.
			/// </summary>
			public enum TextGridSize_Enum
			{
				[EnumerationValue("CN10")]
				CourierNew10 = 0,
				[EnumerationValue("GXGRID")]
				EldeRenGrid = 1,
			}

			/// <summary>
			/// "All" maps to the pseudo-conversational scheme over all accessed tables, which is 0
			/// and the default. "No" maps to the conversational updated-tables scheme, and "Yes" to
			/// the pseudo-conversational updated-tables scheme.
			/// </summary>
			public enum TransactionSDialogLockingScheme_Enum
			{
				[EnumerationValue("All")]
				PseudoConversationalAllAccessedTables = 0,
				[EnumerationValue("No")]
				ConversationalUpdatedTablesOnly = 1,
				[EnumerationValue("Yes")]
				PseudoConversationalUpdatedTablesOnly = 2,
			}

			/// <summary>
			/// The strings sort as "GX", "No", "Yes", so AllFilesExceptDataViews is 0 and the
			/// default. "Yes" maps to AllFiles at 2 and "No" to NoFiles at 1.
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
				[EnumerationValue("GX")]
				AllFilesExceptDataViews = 0,
				[EnumerationValue("No")]
				NoFiles = 1,
				[EnumerationValue("Yes")]
				AllFiles = 2,
			}
		}
	}
}
