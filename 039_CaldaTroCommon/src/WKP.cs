/*
 * Declares enumerations and string keys nested in the partial Properties class. WKP enums map each
 * member to a stored string through EnumerationValueAttribute, and XFL pairs integer enums with
 * property-name constants and int constant classes that repeat the same numbers. WKP members carry
 * no explicit numbers, so their underlying values follow declaration order, not the attribute
 * text. XFL enums set their numbers explicitly, so the enum, its attribute and its _Values class
 * agree.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
 
	public partial class WKP 
	{
 
		/// <summary>
		/// Members are listed in ordinal order of their attribute strings, so the underlying values
		/// drift from the key numbers: Disabled is 0, F1 is 1, F10 is 2 and F2 is 12 even though
		/// its attribute reads "2". Casting a key number therefore picks the wrong member.
		/// </summary>
		public enum ExitKey_Enum
		{
			[EnumerationValueAttribute("0")]
			Disabled		,
		
			[EnumerationValueAttribute("1")]
			F1		,
		
			[EnumerationValueAttribute("10")]
			F10		,
		
			[EnumerationValueAttribute("11")]
			F11		,
		
			[EnumerationValueAttribute("12")]
			F12		,
		
			/// <summary>
			/// Attribute values 13 to 24 pair with shifted F1 to F12, as each member name shows.
			/// </summary>
			[EnumerationValueAttribute("13")]
			F13ShiftF1		,
		
			[EnumerationValueAttribute("14")]
			F14ShiftF2		,
		
			[EnumerationValueAttribute("15")]
			F15ShiftF3		,
		
			[EnumerationValueAttribute("16")]
			F16ShiftF4		,
		
			[EnumerationValueAttribute("17")]
			F17ShiftF5		,
		
			[EnumerationValueAttribute("18")]
			F18ShiftF6		,
		
			[EnumerationValueAttribute("19")]
			F19ShiftF7		,
		
			[EnumerationValueAttribute("2")]
			F2		,
		
			[EnumerationValueAttribute("20")]
			F20ShiftF8		,
		
			[EnumerationValueAttribute("21")]
			F21ShiftF9		,
		
			[EnumerationValueAttribute("22")]
			F22ShiftF10		,
		
			[EnumerationValueAttribute("23")]
			F23ShiftF11		,
		
			[EnumerationValueAttribute("24")]
			F24ShiftF12		,
		
			[EnumerationValueAttribute("3")]
			F3		,
		
			[EnumerationValueAttribute("4")]
			F4		,
		
			[EnumerationValueAttribute("5")]
			F5		,
		
			[EnumerationValueAttribute("6")]
			F6		,
		
			[EnumerationValueAttribute("7")]
			F7		,
		
			[EnumerationValueAttribute("8")]
			F8		,
		
			[EnumerationValueAttribute("9")]
			F9		,
		
			/// <summary>
			/// None and UseEnvironmentPropertyValue come after the numeric strings because letters
			/// sort after digits; their underlying values are 25 and 26.
			/// </summary>
			[EnumerationValueAttribute("N")]
			None		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// UseEnvironmentPropertyValue sits between No and Yes in string order, so its underlying
		/// value is 1 and Yes is 2.
		/// </summary>
		public enum FastFirstRows_Enum
		{
			[EnumerationValueAttribute("No")]
			No		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
			[EnumerationValueAttribute("Yes")]
			Yes		,
		
		}
	 
		/// <summary>
		/// The member names differ from the stored text: YesAutomaticBorder is stored as "CMP" and
		/// YesUserDefinedBorder as "YES", and the underlying values are 0, 1 and 2 in declaration
		/// order.
		/// </summary>
		public enum GenerateAsAPopupWindow_Enum
		{
			[EnumerationValueAttribute("CMP")]
			YesAutomaticBorder		,
		
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("YES")]
			YesUserDefinedBorder		,
		
		}
	 
		/// <summary>
		/// Same No, UMPV, Yes layout as FastFirstRows_Enum, with underlying values 0 to 2.
		/// </summary>
		public enum GenerateIleRpgForIseries_Enum
		{
			[EnumerationValueAttribute("No")]
			No		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
			[EnumerationValueAttribute("Yes")]
			Yes		,
		
		}
	 
		/// <summary>
		/// Same member list and attribute strings as ExitKey_Enum, so the two enums share
		/// underlying numbers, for example F2 is 12.
		/// </summary>
		public enum HelpKey_Enum
		{
			[EnumerationValueAttribute("0")]
			Disabled		,
		
			[EnumerationValueAttribute("1")]
			F1		,
		
			[EnumerationValueAttribute("10")]
			F10		,
		
			[EnumerationValueAttribute("11")]
			F11		,
		
			[EnumerationValueAttribute("12")]
			F12		,
		
			[EnumerationValueAttribute("13")]
			F13ShiftF1		,
		
			[EnumerationValueAttribute("14")]
			F14ShiftF2		,
		
			[EnumerationValueAttribute("15")]
			F15ShiftF3		,
		
			[EnumerationValueAttribute("16")]
			F16ShiftF4		,
		
			[EnumerationValueAttribute("17")]
			F17ShiftF5		,
		
			[EnumerationValueAttribute("18")]
			F18ShiftF6		,
		
			[EnumerationValueAttribute("19")]
			F19ShiftF7		,
		
			[EnumerationValueAttribute("2")]
			F2		,
		
			[EnumerationValueAttribute("20")]
			F20ShiftF8		,
		
			[EnumerationValueAttribute("21")]
			F21ShiftF9		,
		
			[EnumerationValueAttribute("22")]
			F22ShiftF10		,
		
			[EnumerationValueAttribute("23")]
			F23ShiftF11		,
		
			[EnumerationValueAttribute("24")]
			F24ShiftF12		,
		
			[EnumerationValueAttribute("3")]
			F3		,
		
			[EnumerationValueAttribute("4")]
			F4		,
		
			[EnumerationValueAttribute("5")]
			F5		,
		
			[EnumerationValueAttribute("6")]
			F6		,
		
			[EnumerationValueAttribute("7")]
			F7		,
		
			[EnumerationValueAttribute("8")]
			F8		,
		
			[EnumerationValueAttribute("9")]
			F9		,
		
			[EnumerationValueAttribute("N")]
			None		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// The stored "No" means JoinTablesOnTheClient and "Yes" means JoinTablesOnTheServer, so
		/// raw text must be mapped through the attribute, not by member name.
		/// </summary>
		public enum JoinManagement_Enum
		{
			[EnumerationValueAttribute("No")]
			JoinTablesOnTheClient		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
			[EnumerationValueAttribute("Yes")]
			JoinTablesOnTheServer		,
		
		}
	 
		/// <summary>
		/// The stored "Default" maps to UseDefaultForServer, and "Natural" and "Outer" also differ
		/// from their member names, so parsing by name would miss them.
		/// </summary>
		public enum JoinType_Enum
		{
			[EnumerationValueAttribute("Default")]
			UseDefaultForServer		,
		
			[EnumerationValueAttribute("Natural")]
			NaturalJoin		,
		
			[EnumerationValueAttribute("Outer")]
			OuterJoin		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// Stores uppercase NO/YES, unlike the mixed-case No/Yes of some other enums here;
		/// comparisons on the stored text must keep that case.
		/// </summary>
		public enum LoadAtStartup_Enum
		{
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("YES")]
			Yes		,
		
		}
	 
		/// <summary>
		/// LoadOnRequest is stored as "NO" and LoadAllRecords as "YES".
		/// </summary>
		public enum LoadRecords_Enum
		{
			[EnumerationValueAttribute("NO")]
			LoadOnRequest		,
		
			[EnumerationValueAttribute("YES")]
			LoadAllRecords		,
		
		}
	 
		/// <summary>
		/// A plain NO/YES pair with no environment fallback member.
		/// </summary>
		public enum MaximizeButton_Enum
		{
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("YES")]
			Yes		,
		
		}
	 
		/// <summary>
		/// Same member list as ExitKey_Enum; inserting a member anywhere shifts the underlying
		/// value of every member after it.
		/// </summary>
		public enum MenuKey_Enum
		{
			[EnumerationValueAttribute("0")]
			Disabled		,
		
			[EnumerationValueAttribute("1")]
			F1		,
		
			[EnumerationValueAttribute("10")]
			F10		,
		
			[EnumerationValueAttribute("11")]
			F11		,
		
			[EnumerationValueAttribute("12")]
			F12		,
		
			[EnumerationValueAttribute("13")]
			F13ShiftF1		,
		
			[EnumerationValueAttribute("14")]
			F14ShiftF2		,
		
			[EnumerationValueAttribute("15")]
			F15ShiftF3		,
		
			[EnumerationValueAttribute("16")]
			F16ShiftF4		,
		
			[EnumerationValueAttribute("17")]
			F17ShiftF5		,
		
			[EnumerationValueAttribute("18")]
			F18ShiftF6		,
		
			[EnumerationValueAttribute("19")]
			F19ShiftF7		,
		
			[EnumerationValueAttribute("2")]
			F2		,
		
			[EnumerationValueAttribute("20")]
			F20ShiftF8		,
		
			[EnumerationValueAttribute("21")]
			F21ShiftF9		,
		
			[EnumerationValueAttribute("22")]
			F22ShiftF10		,
		
			[EnumerationValueAttribute("23")]
			F23ShiftF11		,
		
			[EnumerationValueAttribute("24")]
			F24ShiftF12		,
		
			[EnumerationValueAttribute("3")]
			F3		,
		
			[EnumerationValueAttribute("4")]
			F4		,
		
			[EnumerationValueAttribute("5")]
			F5		,
		
			[EnumerationValueAttribute("6")]
			F6		,
		
			[EnumerationValueAttribute("7")]
			F7		,
		
			[EnumerationValueAttribute("8")]
			F8		,
		
			[EnumerationValueAttribute("9")]
			F9		,
		
			[EnumerationValueAttribute("N")]
			None		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// Same NO/YES pair as MaximizeButton_Enum.
		/// </summary>
		public enum MinimizeButton_Enum
		{
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("YES")]
			Yes		,
		
		}
	 
		/// <summary>
		/// YesIfParametersSpecified is stored as "PARM" and sits between No and Yes, giving it
		/// underlying value 1.
		/// </summary>
		public enum ModalDialog_Enum
		{
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("PARM")]
			YesIfParametersSpecified		,
		
			[EnumerationValueAttribute("YES")]
			Yes		,
		
		}
	 
		/// <summary>
		/// Same F-key list as ExitKey_Enum, so (MoreKeysKey_Enum)10 is F18ShiftF6, not F10.
		/// </summary>
		public enum MoreKeysKey_Enum
		{
			[EnumerationValueAttribute("0")]
			Disabled		,
		
			[EnumerationValueAttribute("1")]
			F1		,
		
			[EnumerationValueAttribute("10")]
			F10		,
		
			[EnumerationValueAttribute("11")]
			F11		,
		
			[EnumerationValueAttribute("12")]
			F12		,
		
			[EnumerationValueAttribute("13")]
			F13ShiftF1		,
		
			[EnumerationValueAttribute("14")]
			F14ShiftF2		,
		
			[EnumerationValueAttribute("15")]
			F15ShiftF3		,
		
			[EnumerationValueAttribute("16")]
			F16ShiftF4		,
		
			[EnumerationValueAttribute("17")]
			F17ShiftF5		,
		
			[EnumerationValueAttribute("18")]
			F18ShiftF6		,
		
			[EnumerationValueAttribute("19")]
			F19ShiftF7		,
		
			[EnumerationValueAttribute("2")]
			F2		,
		
			[EnumerationValueAttribute("20")]
			F20ShiftF8		,
		
			[EnumerationValueAttribute("21")]
			F21ShiftF9		,
		
			[EnumerationValueAttribute("22")]
			F22ShiftF10		,
		
			[EnumerationValueAttribute("23")]
			F23ShiftF11		,
		
			[EnumerationValueAttribute("24")]
			F24ShiftF12		,
		
			[EnumerationValueAttribute("3")]
			F3		,
		
			[EnumerationValueAttribute("4")]
			F4		,
		
			[EnumerationValueAttribute("5")]
			F5		,
		
			[EnumerationValueAttribute("6")]
			F6		,
		
			[EnumerationValueAttribute("7")]
			F7		,
		
			[EnumerationValueAttribute("8")]
			F8		,
		
			[EnumerationValueAttribute("9")]
			F9		,
		
			[EnumerationValueAttribute("N")]
			None		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// Another copy of the F-key list; UseEnvironmentPropertyValue, stored as "UMPV", is the
		/// last member at 26.
		/// </summary>
		public enum RefreshKey_Enum
		{
			[EnumerationValueAttribute("0")]
			Disabled		,
		
			[EnumerationValueAttribute("1")]
			F1		,
		
			[EnumerationValueAttribute("10")]
			F10		,
		
			[EnumerationValueAttribute("11")]
			F11		,
		
			[EnumerationValueAttribute("12")]
			F12		,
		
			[EnumerationValueAttribute("13")]
			F13ShiftF1		,
		
			[EnumerationValueAttribute("14")]
			F14ShiftF2		,
		
			[EnumerationValueAttribute("15")]
			F15ShiftF3		,
		
			[EnumerationValueAttribute("16")]
			F16ShiftF4		,
		
			[EnumerationValueAttribute("17")]
			F17ShiftF5		,
		
			[EnumerationValueAttribute("18")]
			F18ShiftF6		,
		
			[EnumerationValueAttribute("19")]
			F19ShiftF7		,
		
			[EnumerationValueAttribute("2")]
			F2		,
		
			[EnumerationValueAttribute("20")]
			F20ShiftF8		,
		
			[EnumerationValueAttribute("21")]
			F21ShiftF9		,
		
			[EnumerationValueAttribute("22")]
			F22ShiftF10		,
		
			[EnumerationValueAttribute("23")]
			F23ShiftF11		,
		
			[EnumerationValueAttribute("24")]
			F24ShiftF12		,
		
			[EnumerationValueAttribute("3")]
			F3		,
		
			[EnumerationValueAttribute("4")]
			F4		,
		
			[EnumerationValueAttribute("5")]
			F5		,
		
			[EnumerationValueAttribute("6")]
			F6		,
		
			[EnumerationValueAttribute("7")]
			F7		,
		
			[EnumerationValueAttribute("8")]
			F8		,
		
			[EnumerationValueAttribute("9")]
			F9		,
		
			[EnumerationValueAttribute("N")]
			None		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// The stored "Yes" maps to the member Auto, so this enum has no member named Yes.
		/// </summary>
		public enum ScrollableForm_Enum
		{
			[EnumerationValueAttribute("No")]
			No		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
			[EnumerationValueAttribute("Yes")]
			Auto		,
		
		}
	 
		/// <summary>
		/// AfterStartEvent, stored as "AFTER", has value 0, BeforeStartEvent has 1, and
		/// UseEnvironmentPropertyValue has 2.
		/// </summary>
		public enum ShowForm_Enum
		{
			[EnumerationValueAttribute("AFTER")]
			AfterStartEvent		,
		
			[EnumerationValueAttribute("BEFORE")]
			BeforeStartEvent		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
		}
	 
		/// <summary>
		/// Uppercase NO/YES pair like the window-button enums.
		/// </summary>
		public enum ShowInTaskbarSdi_Enum
		{
			[EnumerationValueAttribute("NO")]
			No		,
		
			[EnumerationValueAttribute("YES")]
			Yes		,
		
		}
	 
		/// <summary>
		/// "No" maps to AllowNonStandardFunctions and "Yes" maps to OnlyStandardFunctions, so the
		/// stored text is the opposite of what the first member's name suggests.
		/// </summary>
		public enum StandardFunctions_Enum
		{
			[EnumerationValueAttribute("No")]
			AllowNonStandardFunctions		,
		
			[EnumerationValueAttribute("UMPV")]
			UseEnvironmentPropertyValue		,
		
			[EnumerationValueAttribute("Yes")]
			OnlyStandardFunctions		,
		
		}
	 
		/// <summary>
		/// Two members and no fallback; Always is stored as "ALL".
		/// </summary>
		public enum Triggers_Enum
		{
			[EnumerationValueAttribute("ALL")]
			Always		,
		
			[EnumerationValueAttribute("FOCUS")]
			OnlyWhenTheObjectHasTheFocus		,
		
		}
	 
		/// <summary>
		/// Both stored strings are uppercase words: CHANGE for WhileVariablesAreBeingModified and
		/// FOCUS for WhenAGridReceivesFocus.
		/// </summary>
		public enum WhenToRefresh_Enum
		{
			[EnumerationValueAttribute("CHANGE")]
			WhileVariablesAreBeingModified		,
		
			[EnumerationValueAttribute("FOCUS")]
			WhenAGridReceivesFocus		,
		
		}
	} // End of class WKP
 
	/// <summary>
	/// Unlike WKP, this class is not partial, and its enums use integer attributes that match their
	/// explicit values.
	/// </summary>
	public class XFL 
	{

    /// <summary>
    /// Values run 1 to 4 with no zero member, so default(CachePriority_Enum) is 0 and matches no
    /// named member.
    /// </summary>
    public enum CachePriority_Enum
    {
			[EnumerationValueAttribute(1)]
			Low		= 1,
		
			[EnumerationValueAttribute(2)]
			Normal		= 2,
		
			[EnumerationValueAttribute(3)]
			High		= 3,
		
			[EnumerationValueAttribute(4)]
			NotRemovable		= 4,
		
    }
    /// <summary>
    /// The numbers skip 3 (PrettyOften 1, TimeToTime 2, AlmostNever 4, HardlyEver 5), so a stored 3
    /// casts to an unnamed value.
    /// </summary>
    public enum DataChangeFrequency_Enum
    {
			[EnumerationValueAttribute(1)]
			PrettyOften		= 1,
		
			[EnumerationValueAttribute(2)]
			TimeToTime		= 2,
		
			[EnumerationValueAttribute(4)]
			AlmostNever		= 4,
		
			[EnumerationValueAttribute(5)]
			HardlyEver		= 5,
		
    }
    /// <summary>
    /// There are no explicit numbers, but declaration order gives False 0 and True 1, matching the
    /// attributes; swapping the members would break that match.
    /// </summary>
    public enum Distinct_Enum
    {
			[EnumerationValueAttribute(0)]
			False		,
		
			[EnumerationValueAttribute(1)]
			True		,
		
    }

		/// <summary>
		/// Property-name keys whose field names don't always match their text; for example,
		/// MediumImage holds "DKL_IMAGE" and ObjId holds "Key".
		/// </summary>
		public const string VallevanMetadata = "VALLEVAN_METADATA";
		public const string Description = "Description";
		public const string BigImage = "DKL_BIG_IMAGE";
		public const string DataChangeFrequency = "DKL_CACHE_FREQUENCY";
		public const string CachePriority = "DKL_CACHE_PRIORITY";
		public const string CommandTimeout = "DKL_COMMAND_TIMEOUT";
		public const string Distinct = "DKL_DISTINCT";
		public const string ExtrenalName = "DKL_EXTERNAL_NAME";
		public const string MediumImage = "DKL_IMAGE";
		public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
		public const string Security = "DKL_ROLES";
		public const string SmallImage = "DKL_SMALL_IMAGE";
		public const string AssociatedTable = "DVAssocTable";
		public const string DataStore = "DVDataStore";
		public const string Folder = "Folder";
		public const string ObjId = "Key";
		public const string Name = "Name";
		public const string ObjectMetadata = "OBJECT_METADATA";

		/// <summary>
		/// Int copies of DataChangeFrequency_Enum, with numbers equal to the enum's explicit
		/// values, including the gap at 3.
		/// </summary>
		public class DataChangeFrequency_Values
		{
			public const int PrettyOften = 1;
			public const int TimeToTime = 2;
			public const int AlmostNever = 4;
			public const int HardlyEver = 5;
		}
		/// <summary>
		/// Int copies of CachePriority_Enum, from 1 to 4.
		/// </summary>
		public class CachePriority_Values
		{
			public const int Low = 1;
			public const int Normal = 2;
			public const int High = 3;
			public const int NotRemovable = 4;
		}
		/// <summary>
		/// Int copies of Distinct_Enum: False 0, True 1.
		/// </summary>
		public class Distinct_Values
		{
			public const int False = 0;
			public const int True = 1;
		}
	} // End of class XFL
	} // End of class Properties
} // End of namespace CaldaTro.Common
