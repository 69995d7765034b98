/*
 * Declares string-tagged enumerations for a group of settings, with each member carrying an
 * EnumerationValue attribute that holds the text standing for it. Four of them (RefreshKey_Enum,
 * RetrieveKey_Enum, SelectKey_Enum and UpdateKey_Enum) share one function-key layout: Disabled, F1
 * to F24, None and UseEnvironmentPropertyValue. Nothing here converts between members and texts.
 * The pairing exists only in the attributes, so a member's integer and its attribute text are
 * independent of each other.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class CSHARPWIN
		{
			/// <summary>
			/// Members are listed in string order of their attribute text, so "10" to "19" sit
			/// between "1" and "2". No member has an explicit integer, so C# numbers them 0, 1, 2
			/// in declaration order: F1 is 1, F10 is 2, F2 is 12, F9 is 24, None is 25 and
			/// UseEnvironmentPropertyValue is 26. Only Disabled and F1 have integers that equal
			/// their key numbers, so read the attribute text rather than casting to int. Inserting
			/// a member shifts the integer of every member after it.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,

				[Jalnora.Common.EnumerationValue("1")]
				F1,

				[Jalnora.Common.EnumerationValue("10")]
				F10,

				[Jalnora.Common.EnumerationValue("11")]
				F11,

				[Jalnora.Common.EnumerationValue("12")]
				F12,

				/// <summary>
				/// From here to F24ShiftF12, each member name joins two key labels while the
				/// attribute holds a single number, 13 to 24.
				/// </summary>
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
				/// None and Disabled are separate members with different texts, "N" and "0", so a
				/// test for one does not match the other.
				/// </summary>
				[Jalnora.Common.EnumerationValue("N")]
				None,

				/// <summary>
				/// UseEnvironmentPropertyValue carries "UMPV" here and in every other enumeration
				/// in this group that offers it.
				/// </summary>
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// Two members map to texts other than "Yes": YesPublishedDatabase maps to "Published"
			/// and YesSubscribedDatabase to "Subscribed". A check for the text "Yes" therefore
			/// matches only the plain Yes member.
			/// </summary>
			public enum ReorganizeServerTables_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,

				[Jalnora.Common.EnumerationValue("Published")]
				YesPublishedDatabase,

				[Jalnora.Common.EnumerationValue("Subscribed")]
				YesSubscribedDatabase,

				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// Same members, texts and order as RefreshKey_Enum, so the integers match too, for
			/// example F2 is 12 in both. Editing one layout leaves the other three unchanged.
			/// </summary>
			public enum RetrieveKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,

				[Jalnora.Common.EnumerationValue("1")]
				F1,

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

				[Jalnora.Common.EnumerationValue("N")]
				None,

				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// Third copy of the function-key layout. Its integers equal those of RefreshKey_Enum,
			/// but the types are distinct, so a member of one is not assignable to another without
			/// a cast.
			/// </summary>
			public enum SelectKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,

				[Jalnora.Common.EnumerationValue("1")]
				F1,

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

				[Jalnora.Common.EnumerationValue("N")]
				None,

				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// AfterStartEvent is declared first, so it is integer 0 and the enum's default value.
			/// </summary>
			public enum ShowForm_Enum
			{
				[Jalnora.Common.EnumerationValue("AFTER")]
				AfterStartEvent,

				[Jalnora.Common.EnumerationValue("BEFORE")]
				BeforeStartEvent,

				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			public enum ShowInTaskbarSdi_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No,

				[Jalnora.Common.EnumerationValue("YES")]
				Yes,
			}

			public enum ShowPrinterDialogOnReports_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,

				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// The texts are lower case, and DependingOnObjectType is stored as "when_needed",
			/// which does not echo the member name.
			/// </summary>
			public enum ShowStatusBar_Enum
			{
				[Jalnora.Common.EnumerationValue("always")]
				Always,

				[Jalnora.Common.EnumerationValue("never")]
				Never,

				[Jalnora.Common.EnumerationValue("when_needed")]
				DependingOnObjectType,
			}

			public enum ShowWeekNumbers_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,

				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,

				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// The member names describe behaviour while the texts are a bare "No" and "Yes": the
			/// allowing member is "No" and the erroring member is "Yes".
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				AllowsNonStandardFunctionsWhenSpecifying,

				[Jalnora.Common.EnumerationValue("Yes")]
				ErrorOnNonStandardFunctionsWhenSpecifying,
			}

			public enum TextReportOutput_Enum
			{
				[Jalnora.Common.EnumerationValue("TEXT_RPT_OUTPUT_RV")]
				ReportViewer,

				[Jalnora.Common.EnumerationValue("TEXT_RPT_OUTPUT_TXT")]
				Text,
			}

			/// <summary>
			/// The member named AllFiles carries "Yes", not "GX"; "GX" belongs to
			/// AllFilesExceptDataViews, and NoFiles carries "No".
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
				[Jalnora.Common.EnumerationValue("GX")]
				AllFilesExceptDataViews,

				[Jalnora.Common.EnumerationValue("No")]
				NoFiles,

				[Jalnora.Common.EnumerationValue("Yes")]
				AllFiles,
			}

			/// <summary>
			/// Fourth copy of the function-key layout, with F2 at integer 12 as in the other three.
			/// </summary>
			public enum UpdateKey_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Disabled,

				[Jalnora.Common.EnumerationValue("1")]
				F1,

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

				[Jalnora.Common.EnumerationValue("N")]
				None,

				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// Uses upper-case "NO"/"YES", like ShowInTaskbarSdi_Enum, while UseNativeSoap_Enum and
			/// ShowPrinterDialogOnReports_Enum use "No"/"Yes". The texts therefore differ in case
			/// between these enumerations.
			/// </summary>
			public enum UseClientLoginAsUseridServer_Enum
			{
				[Jalnora.Common.EnumerationValue("NO")]
				No,

				[Jalnora.Common.EnumerationValue("YES")]
				Yes,
			}

			public enum UseNativeSoap_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,

				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
		}
	}
}
