/*
 * Defines the fixed stored values for a set of transaction settings, nested inside Properties.TRN.
 * Each setting appears as a class of constants named *_Values, as an enum named *_Enum whose
 * members carry an EnumerationValueAttribute holding the stored value, or as both. Where both
 * exist, the enum's attributes reference the class's constants, so the two stay in step; the other
 * enums repeat literal strings or integers. The file holds only declarations with no logic, so any
 * value change affects every setting that shares it.
 */
using System.Collections.Generic;
using Jalnora.Common;
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TRN //Transaction
		{ 
			/// <summary>
			/// Lists the codes for one function-key setting. Members are sorted alphabetically by
			/// name, so F10 through F19 come before F2, but each code is the key's plain decimal
			/// number: F2 is "2" and F13ShiftF1 is "13". There are 27 codes: Disabled, F1 to F24,
			/// None and UseEnvironmentPropertyValue.
			/// </summary>
			public class RefreshKey_Values
            {
				/// <summary>
				/// Disabled ("0") and None ("N") are two separate codes. A check for one does not
				/// match the other.
				/// </summary>
				public const string Disabled = "0";
				public const string F1 = "1";
				/// <summary>
				/// Codes are compared as strings, so "10" and "010" are different values. Keep the
				/// exact text when building or parsing a code.
				/// </summary>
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
				/// <summary>
				/// "UMPV" is used by many settings in this file as an extra option alongside the
				/// concrete values. Settings whose classes or enums lack it cannot take that
				/// option.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// The class holds only const members, which are reached through the type name, so
				/// an instance carries no data. C# copies const values into the assemblies that use
				/// them, so changing a value here needs those assemblies rebuilt.
				/// </summary>
				public RefreshKey_Values() { }
			}
			/// <summary>
			/// Holds the same 27 codes as RefreshKey_Values under its own type. Each key setting is
			/// given its own constants, so editing one set leaves the others unchanged.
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
				public RetrieveKey_Values() { }
			}
			/// <summary>
			/// Repeats the 27 function-key codes for a further key setting, with the same
			/// alphabetical order and the same decimal-number codes.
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
				public SelectKey_Values() { }
			}
			/// <summary>
			/// Repeats the 27 function-key codes again. A value taken from any of these key classes
			/// has the same text in the others.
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
				public UpdateKey_Values() { }
			}
			/// <summary>
			/// Uses upper-case "NO"/"YES". Other settings below, such as
			/// OptimizeForMultiTierExecution_Values, use "No"/"Yes". Ordinal string comparison is
			/// case-sensitive, so compare each setting against its own constants.
			/// </summary>
			public class MaximizeButton_Values
            {
				public const string No = "NO";
				public const string Yes = "YES";
				public MaximizeButton_Values() { }
			}
			public class MinimizeButton_Values
            {
				public const string No = "NO";
				public const string Yes = "YES";
				public MinimizeButton_Values() { }
			}
			/// <summary>
			/// A three-state setting: besides "NO" and "YES" it has a third code, "PARM", named
			/// YesIfParametersSpecified.
			/// </summary>
			public class ModalDialog_Values
            {
				public const string No = "NO";
				public const string YesIfParametersSpecified = "PARM";
				public const string Yes = "YES";
				public ModalDialog_Values() { }
			}
			/// <summary>
			/// Mixed-case "No"/"Yes" with no UseEnvironmentPropertyValue option, unlike the
			/// neighbouring yes/no settings that include it.
			/// </summary>
			public class OptimizeForMultiTierExecution_Values
            {
				public const string No = "No";
				public const string Yes = "Yes";
				public OptimizeForMultiTierExecution_Values() { }
			}
			/// <summary>
			/// The enum's underlying integers follow declaration order (No = 0,
			/// UseEnvironmentPropertyValue = 1, Yes = 2). The stored form is the attribute string.
			/// Reordering members changes the integers but not the strings, so persisted integers
			/// would no longer line up.
			/// </summary>
			public enum AutocenterObjectsIn00_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Three-way setting: "No", "Yes", or "UMPV".
			/// </summary>
			public class GenerateNullForNullvalue_Values
            {
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
				public GenerateNullForNullvalue_Values() { }
			}
			/// <summary>
			/// Only two codes, "Ignore" and "Warn", with no environment fallback.
			/// </summary>
			public class OnSessionTimeout_Values
            {
				public const string Ignore = "Ignore";
				public const string Warn = "Warn";
				public OnSessionTimeout_Values() { }
			}
			/// <summary>
			/// Upper-case "NO"/"YES", like the minimize and maximize button settings.
			/// </summary>
			public class ShowInTaskbarSdi_Values
            {
				public const string No = "NO";
				public const string Yes = "YES";
				public ShowInTaskbarSdi_Values() { }
			}
			/// <summary>
			/// Encodes a boolean as "0"/"1" strings rather than "No"/"Yes", plus "UMPV". Code
			/// reading this setting must match these digits, not words.
			/// </summary>
			public class Searchable_Values
            {
				public const string False = "0";
				public const string True = "1";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public Searchable_Values() { }
			}
			/// <summary>
			/// Short codes: "NONE", "RO" for ReadOnly and "RW" for ReadWrite.
			/// </summary>
			public class SessionType_Values
            {
				public const string None = "NONE";
				public const string ReadOnly = "RO";
				public const string ReadWrite = "RW";
				public SessionType_Values() { }
			}
			/// <summary>
			/// Two timing codes relative to the start event, "BEFORE" and "AFTER", plus "UMPV".
			/// </summary>
			public class ShowForm_Values
            {
				public const string AfterStartEvent = "AFTER";
				public const string BeforeStartEvent = "BEFORE";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public ShowForm_Values() { }
			}
			/// <summary>
			/// The stored code is a yes/no answer. "No" maps to AllowNonStandardFunctions and "Yes"
			/// maps to OnlyStandardFunctions, so the member name, not the raw word, tells which
			/// behaviour is meant.
			/// </summary>
			public class StandardFunctions_Values
            {
				public const string AllowNonStandardFunctions = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string OnlyStandardFunctions = "Yes";
				public StandardFunctions_Values() { }
			}
			/// <summary>
			/// Its constants are reused as attribute arguments by Commitment_Enum further down, so
			/// editing a code here changes that enum too.
			/// </summary>
			public class Commitment_Values
            {
				public const string Disabled = "NO";
				public const string Enabled = "YES";
				public Commitment_Values() { }
			}
			/// <summary>
			/// Mixed-case "No"/"Yes" with no environment fallback.
			/// </summary>
			public class UrlAccess_Values
            {
				public const string No = "No";
				public const string Yes = "Yes";
				public UrlAccess_Values() { }
			}
			/// <summary>
			/// Four codes, including two key choices, "SESSION" and "SITE".
			/// EncryptUrlParameters_Enum below refers to these constants.
			/// </summary>
			public class EncryptUrlParameters_Values
            {
				public const string No = "NO";
				public const string SessionKey = "SESSION";
				public const string SiteKey = "SITE";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public EncryptUrlParameters_Values() { }
			}
			/// <summary>
			/// Attribute arguments must be compile-time constants. The const strings of
			/// EncryptUrlParameters_Values qualify, so each member's stored value is whatever the
			/// matching constant currently holds.
			/// </summary>
			public enum EncryptUrlParameters_Enum
            {
				[EnumerationValueAttribute(EncryptUrlParameters_Values.No)]
				No,
				[EnumerationValueAttribute(EncryptUrlParameters_Values.SessionKey)]
				SessionKey,
				[EnumerationValueAttribute(EncryptUrlParameters_Values.SiteKey)]
				SiteKey,
				[EnumerationValueAttribute(EncryptUrlParameters_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Codes are single symbols or short letters. DefaultToColorRule is the lower-case word
			/// "none", the same text Color_Values uses for its own DefaultToColorRule.
			/// </summary>
			public class DisplayAttribute_Values
            {
				public const string Blinking = "*";
				public const string High = "+";
				public const string DefaultToColorRule = "none";
				public const string ReverseImage = "RI";
				public const string NoDisplay = "X";
				public DisplayAttribute_Values() { }
			}
			/// <summary>
			/// Each color is stored as a three-letter code, and some codes do not repeat the member
			/// name (Magenta is "PNK", Cyan is "TRQ"). Map through these constants rather than
			/// deriving a code from a name.
			/// </summary>
			public class Color_Values
            {
				public const string Blue = "BLU";
				public const string Green = "GRN";
				public const string DefaultToColorRule = "none";
				public const string Magenta = "PNK";
				public const string Red = "RED";
				public const string Cyan = "TRQ";
				public const string White = "WHT";
				public const string Yellow = "YLW";
				public Color_Values() { }
			}
			/// <summary>
			/// Each member takes its stored value from the matching Color_Values constant, so the
			/// enum and the class stay identical.
			/// </summary>
			public enum Color_Enum
            {
				[EnumerationValueAttribute(Color_Values.Blue)]
				Blue,
				[EnumerationValueAttribute(Color_Values.Green)]
				Green,
				[EnumerationValueAttribute(Color_Values.DefaultToColorRule)]
				DefaultToColorRule,
				[EnumerationValueAttribute(Color_Values.Magenta)]
				Magenta,
				[EnumerationValueAttribute(Color_Values.Red)]
				Red,
				[EnumerationValueAttribute(Color_Values.Cyan)]
				Cyan,
				[EnumerationValueAttribute(Color_Values.White)]
				White,
				[EnumerationValueAttribute(Color_Values.Yellow)]
				Yellow,
			}
			/// <summary>
			/// A three-state setting stored partly in yes/no words: WebPage is "No", Component is
			/// "Yes", and MasterPage is "Master".
			/// </summary>
			public class Type_Values
            {
				public const string MasterPage = "Master";
				public const string WebPage = "No";
				public const string Component = "Yes";
				public Type_Values() { }
			}
			/// <summary>
			/// Security level codes "High", "Medium", or "UMPV".
			/// </summary>
			public class WebSecurityLevel_Values
            {
				public const string High = "High";
				public const string Medium = "Medium";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public WebSecurityLevel_Values() { }
			}
			/// <summary>
			/// Unlike the rest of this file, these constants are integers, not strings:
			/// ResponsiveWebDesign is 0 and PreviousVersionsCompatible is 1.
			/// </summary>
			public class WebFormDefaults_Values
            {
				public const int ResponsiveWebDesign = 0;
				public const int PreviousVersionsCompatible = 1;
				public WebFormDefaults_Values() { }
			}
			/// <summary>
			/// Protocol codes "REST" and "SOAP".
			/// </summary>
			public class WebServiceProtocol_Values
            {
				public const string ReSTProtocol = "REST";
				public const string SoapProtocol = "SOAP";
				public WebServiceProtocol_Values() { }
			}
			/// <summary>
			/// Upper-case codes "COMPATIBLE" and "SMOOTH".
			/// </summary>
			public class WebUserExperience_Values
            {
				public const string PreviousVersionsCompatible = "COMPATIBLE";
				public const string Smooth = "SMOOTH";
				public WebUserExperience_Values() { }
			}
			/// <summary>
			/// Members are implicitly numbered 0 to 3 in declaration order, which matches the
			/// attribute strings "0" to "3". The match holds only while this order is kept;
			/// inserting a member would shift the integers but not the strings.
			/// </summary>
			public enum BorderStyle_Enum
            {
				[EnumerationValueAttribute("0")]
				None,
				[EnumerationValueAttribute("1")]
				FixedSingle,
				[EnumerationValueAttribute("2")]
				Sizable,
				[EnumerationValueAttribute("3")]
				FixedDialog,
			}
			/// <summary>
			/// "CMP" maps to YesAutomaticBorder and "YES" to YesUserDefinedBorder, so two of the
			/// three codes mean a popup.
			/// </summary>
			public class GenerateAsAPopupWindow_Values
            {
				public const string YesAutomaticBorder = "CMP";
				public const string No = "NO";
				public const string YesUserDefinedBorder = "YES";
				public GenerateAsAPopupWindow_Values() { }
			}
			/// <summary>
			/// Same three-way "No"/"Yes"/"UMPV" shape as GenerateNullForNullvalue_Values.
			/// </summary>
			public class ShowWeekNumbers_Values
            {
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
				public ShowWeekNumbers_Values() { }
			}
			/// <summary>
			/// The next four enums share the literal "No"/"UMPV"/"Yes" attributes but do not share
			/// constants. Each must be edited on its own.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Underlying integers are No = 0, UseEnvironmentPropertyValue = 1, Yes = 2. The stored
			/// value is the attribute string.
			/// </summary>
			public enum AutomaticEnter_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Same three-way literal pattern, applied to errors.
			/// </summary>
			public enum BeepOnErrors_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Same three-way literal pattern, applied to messages.
			/// </summary>
			public enum BeepOnMessages_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Here the attribute carries an integer equal to the member's explicit value. For
			/// example, High is 3 both as its enum value and in its attribute, so a cast and the
			/// attribute agree.
			/// </summary>
			public enum CachePriority_Enum
            {
				[EnumerationValueAttribute(1)]
				Low = 1,
				[EnumerationValueAttribute(2)]
				Normal = 2,
				[EnumerationValueAttribute(3)]
				High = 3,
				[EnumerationValueAttribute(4)]
				NotRemovable = 4,
			}
			/// <summary>
			/// The codes differ from the member names: CommandLine is "CLINE" and
			/// EnterpriseJavaBean is "EJB".
			/// </summary>
			public enum CallProtocol_Enum
            {
				[EnumerationValueAttribute("CLINE")]
				CommandLine,
				[EnumerationValueAttribute("EJB")]
				EnterpriseJavaBean,
				[EnumerationValueAttribute("HTTP")]
				Http,
				[EnumerationValueAttribute("INTERNAL")]
				Internal,
				[EnumerationValueAttribute("SOAP")]
				Soap,
			}
			/// <summary>
			/// Declares the 27 function-key codes as an enum. The underlying integers follow
			/// declaration order, not key numbers: Disabled = 0, F1 = 1, F10 = 2, and F2 = 12.
			/// Casting F10 to int gives 2, so the key number must come from the attribute string
			/// "10".
			/// </summary>
			public enum CancelKey_Enum
            {
				[EnumerationValueAttribute("0")]
				Disabled,
				[EnumerationValueAttribute("1")]
				F1,
				[EnumerationValueAttribute("10")]
				F10,
				[EnumerationValueAttribute("11")]
				F11,
				[EnumerationValueAttribute("12")]
				F12,
				[EnumerationValueAttribute("13")]
				F13ShiftF1,
				[EnumerationValueAttribute("14")]
				F14ShiftF2,
				[EnumerationValueAttribute("15")]
				F15ShiftF3,
				[EnumerationValueAttribute("16")]
				F16ShiftF4,
				[EnumerationValueAttribute("17")]
				F17ShiftF5,
				[EnumerationValueAttribute("18")]
				F18ShiftF6,
				[EnumerationValueAttribute("19")]
				F19ShiftF7,
				[EnumerationValueAttribute("2")]
				F2,
				[EnumerationValueAttribute("20")]
				F20ShiftF8,
				[EnumerationValueAttribute("21")]
				F21ShiftF9,
				[EnumerationValueAttribute("22")]
				F22ShiftF10,
				[EnumerationValueAttribute("23")]
				F23ShiftF11,
				[EnumerationValueAttribute("24")]
				F24ShiftF12,
				[EnumerationValueAttribute("3")]
				F3,
				[EnumerationValueAttribute("4")]
				F4,
				[EnumerationValueAttribute("5")]
				F5,
				[EnumerationValueAttribute("6")]
				F6,
				[EnumerationValueAttribute("7")]
				F7,
				[EnumerationValueAttribute("8")]
				F8,
				[EnumerationValueAttribute("9")]
				F9,
				[EnumerationValueAttribute("N")]
				None,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Same 27 codes and same declaration order as CancelKey_Enum, so
			/// (int)CheckKey_Enum.F10 is also 2.
			/// </summary>
			public enum CheckKey_Enum
            {
				[EnumerationValueAttribute("0")]
				Disabled,
				[EnumerationValueAttribute("1")]
				F1,
				[EnumerationValueAttribute("10")]
				F10,
				[EnumerationValueAttribute("11")]
				F11,
				[EnumerationValueAttribute("12")]
				F12,
				[EnumerationValueAttribute("13")]
				F13ShiftF1,
				[EnumerationValueAttribute("14")]
				F14ShiftF2,
				[EnumerationValueAttribute("15")]
				F15ShiftF3,
				[EnumerationValueAttribute("16")]
				F16ShiftF4,
				[EnumerationValueAttribute("17")]
				F17ShiftF5,
				[EnumerationValueAttribute("18")]
				F18ShiftF6,
				[EnumerationValueAttribute("19")]
				F19ShiftF7,
				[EnumerationValueAttribute("2")]
				F2,
				[EnumerationValueAttribute("20")]
				F20ShiftF8,
				[EnumerationValueAttribute("21")]
				F21ShiftF9,
				[EnumerationValueAttribute("22")]
				F22ShiftF10,
				[EnumerationValueAttribute("23")]
				F23ShiftF11,
				[EnumerationValueAttribute("24")]
				F24ShiftF12,
				[EnumerationValueAttribute("3")]
				F3,
				[EnumerationValueAttribute("4")]
				F4,
				[EnumerationValueAttribute("5")]
				F5,
				[EnumerationValueAttribute("6")]
				F6,
				[EnumerationValueAttribute("7")]
				F7,
				[EnumerationValueAttribute("8")]
				F8,
				[EnumerationValueAttribute("9")]
				F9,
				[EnumerationValueAttribute("N")]
				None,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Three-way literal pattern: "No", "UMPV", "Yes".
			/// </summary>
			public enum ClientSideValidation_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Only "No" and "Yes", with no environment fallback.
			/// </summary>
			public enum CommitOnExit_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Three-way literal pattern with "UMPV".
			/// </summary>
			public enum CompatibilityConfirmation_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Every code carries an "id" prefix, for example "idOffline". Matching on the bare
			/// word would fail.
			/// </summary>
			public enum ConnectivitySupport_Enum
            {
				[EnumerationValueAttribute("idInherit")]
				Inherit,
				[EnumerationValueAttribute("idOffline")]
				Offline,
				[EnumerationValueAttribute("idOnline")]
				Online,
			}
			/// <summary>
			/// Explicit values 1 and 2 match the integer attributes. Neither member is 0, so
			/// default(ConcurrencyMode_Enum) is not a named member.
			/// </summary>
			public enum ConcurrencyMode_Enum
            {
				[EnumerationValueAttribute(1)]
				CheckUpdatedTablesOnly = 1,
				[EnumerationValueAttribute(2)]
				CheckAllAccessedTables = 2,
			}
			/// <summary>
			/// Two-state "No"/"Yes" with no fallback.
			/// </summary>
			public enum ConfirmTransactions_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Takes its codes from Commitment_Values, so Disabled stores "NO" and Enabled stores
			/// "YES".
			/// </summary>
			public enum Commitment_Enum
            {
				[EnumerationValueAttribute(Commitment_Values.Disabled)]
				Disabled,
				[EnumerationValueAttribute(Commitment_Values.Enabled)]
				Enabled,
			}
			/// <summary>
			/// Member names differ from the codes: "All" is AlwaysPrompt and "NoFirst" is
			/// DoNotPromptOnFirstLevel. "None" is a literal stored code here, not an absent value.
			/// </summary>
			public enum Confirmation_Enum
            {
				[EnumerationValueAttribute("All")]
				AlwaysPrompt,
				[EnumerationValueAttribute("NoFirst")]
				DoNotPromptOnFirstLevel,
				[EnumerationValueAttribute("None")]
				NeverPrompt,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Upper-case "NO"/"YES" like the other window-decoration settings.
			/// </summary>
			public enum ControlBox_Enum
            {
				[EnumerationValueAttribute("NO")]
				No,
				[EnumerationValueAttribute("YES")]
				Yes,
			}
			/// <summary>
			/// Values skip 3, going 1, 2, 4, 5. Casting 3 to this enum yields a value that
			/// Enum.IsDefined reports as undefined, and default(DataChangeFrequency_Enum) (0) is
			/// also unnamed.
			/// </summary>
			public enum DataChangeFrequency_Enum
            {
				[EnumerationValueAttribute(1)]
				PrettyOften = 1,
				[EnumerationValueAttribute(2)]
				TimeToTime = 2,
				[EnumerationValueAttribute(4)]
				AlmostNever = 4,
				[EnumerationValueAttribute(5)]
				HardlyEver = 5,
			}
			/// <summary>
			/// Same 27 function-key codes and declaration order as CancelKey_Enum.
			/// </summary>
			public enum DeleteKey_Enum
            {
				[EnumerationValueAttribute("0")]
				Disabled,
				[EnumerationValueAttribute("1")]
				F1,
				[EnumerationValueAttribute("10")]
				F10,
				[EnumerationValueAttribute("11")]
				F11,
				[EnumerationValueAttribute("12")]
				F12,
				[EnumerationValueAttribute("13")]
				F13ShiftF1,
				[EnumerationValueAttribute("14")]
				F14ShiftF2,
				[EnumerationValueAttribute("15")]
				F15ShiftF3,
				[EnumerationValueAttribute("16")]
				F16ShiftF4,
				[EnumerationValueAttribute("17")]
				F17ShiftF5,
				[EnumerationValueAttribute("18")]
				F18ShiftF6,
				[EnumerationValueAttribute("19")]
				F19ShiftF7,
				[EnumerationValueAttribute("2")]
				F2,
				[EnumerationValueAttribute("20")]
				F20ShiftF8,
				[EnumerationValueAttribute("21")]
				F21ShiftF9,
				[EnumerationValueAttribute("22")]
				F22ShiftF10,
				[EnumerationValueAttribute("23")]
				F23ShiftF11,
				[EnumerationValueAttribute("24")]
				F24ShiftF12,
				[EnumerationValueAttribute("3")]
				F3,
				[EnumerationValueAttribute("4")]
				F4,
				[EnumerationValueAttribute("5")]
				F5,
				[EnumerationValueAttribute("6")]
				F6,
				[EnumerationValueAttribute("7")]
				F7,
				[EnumerationValueAttribute("8")]
				F8,
				[EnumerationValueAttribute("9")]
				F9,
				[EnumerationValueAttribute("N")]
				None,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Codes carry an "idDEST_Type_" prefix before QUEUE or TOPIC.
			/// </summary>
			public enum DestinationType_Enum
            {
				[EnumerationValueAttribute("idDEST_Type_QUEUE")]
				Queue,
				[EnumerationValueAttribute("idDEST_Type_TOPIC")]
				Topic,
			}
			/// <summary>
			/// Each member takes its stored code from DisplayAttribute_Values, so Blinking stores
			/// "*" and DefaultToColorRule stores "none".
			/// </summary>
			public enum DisplayAttribute_Enum
            {
				[EnumerationValueAttribute(DisplayAttribute_Values.Blinking)]
				Blinking,
				[EnumerationValueAttribute(DisplayAttribute_Values.High)]
				High,
				[EnumerationValueAttribute(DisplayAttribute_Values.DefaultToColorRule)]
				DefaultToColorRule,
				[EnumerationValueAttribute(DisplayAttribute_Values.ReverseImage)]
				ReverseImage,
				[EnumerationValueAttribute(DisplayAttribute_Values.NoDisplay)]
				NoDisplay,
			}
			/// <summary>
			/// Same 27 function-key codes and declaration order as CancelKey_Enum.
			/// </summary>
			public enum DisplayKey_Enum
            {
				[EnumerationValueAttribute("0")]
				Disabled,
				[EnumerationValueAttribute("1")]
				F1,
				[EnumerationValueAttribute("10")]
				F10,
				[EnumerationValueAttribute("11")]
				F11,
				[EnumerationValueAttribute("12")]
				F12,
				[EnumerationValueAttribute("13")]
				F13ShiftF1,
				[EnumerationValueAttribute("14")]
				F14ShiftF2,
				[EnumerationValueAttribute("15")]
				F15ShiftF3,
				[EnumerationValueAttribute("16")]
				F16ShiftF4,
				[EnumerationValueAttribute("17")]
				F17ShiftF5,
				[EnumerationValueAttribute("18")]
				F18ShiftF6,
				[EnumerationValueAttribute("19")]
				F19ShiftF7,
				[EnumerationValueAttribute("2")]
				F2,
				[EnumerationValueAttribute("20")]
				F20ShiftF8,
				[EnumerationValueAttribute("21")]
				F21ShiftF9,
				[EnumerationValueAttribute("22")]
				F22ShiftF10,
				[EnumerationValueAttribute("23")]
				F23ShiftF11,
				[EnumerationValueAttribute("24")]
				F24ShiftF12,
				[EnumerationValueAttribute("3")]
				F3,
				[EnumerationValueAttribute("4")]
				F4,
				[EnumerationValueAttribute("5")]
				F5,
				[EnumerationValueAttribute("6")]
				F6,
				[EnumerationValueAttribute("7")]
				F7,
				[EnumerationValueAttribute("8")]
				F8,
				[EnumerationValueAttribute("9")]
				F9,
				[EnumerationValueAttribute("N")]
				None,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// "NA" maps to DoesNotApply, alongside "DIMENSION" and "MEASURE".
			/// </summary>
			public enum DwTransactionType_Enum
            {
				[EnumerationValueAttribute("DIMENSION")]
				Dimension,
				[EnumerationValueAttribute("MEASURE")]
				Measure,
				[EnumerationValueAttribute("NA")]
				DoesNotApply,
			}
			/// <summary>
			/// Three-way literal pattern with "UMPV".
			/// </summary>
			public enum EnableDatepicker_Enum
            {
				[EnumerationValueAttribute("No")]
				No,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValueAttribute("Yes")]
				Yes,
			}
			/// <summary>
			/// Same 27 function-key codes and declaration order as CancelKey_Enum. The underlying
			/// integer of F9 is 24, while its stored code is "9".
			/// </summary>
			public enum EnterKey_Enum
            {
				[EnumerationValueAttribute("0")]
				Disabled,
				[EnumerationValueAttribute("1")]
				F1,
				[EnumerationValueAttribute("10")]
				F10,
				[EnumerationValueAttribute("11")]
				F11,
				[EnumerationValueAttribute("12")]
				F12,
				[EnumerationValueAttribute("13")]
				F13ShiftF1,
				[EnumerationValueAttribute("14")]
				F14ShiftF2,
				[EnumerationValueAttribute("15")]
				F15ShiftF3,
				[EnumerationValueAttribute("16")]
				F16ShiftF4,
				[EnumerationValueAttribute("17")]
				F17ShiftF5,
				[EnumerationValueAttribute("18")]
				F18ShiftF6,
				[EnumerationValueAttribute("19")]
				F19ShiftF7,
				[EnumerationValueAttribute("2")]
				F2,
				[EnumerationValueAttribute("20")]
				F20ShiftF8,
				[EnumerationValueAttribute("21")]
				F21ShiftF9,
				[EnumerationValueAttribute("22")]
				F22ShiftF10,
				[EnumerationValueAttribute("23")]
				F23ShiftF11,
				[EnumerationValueAttribute("24")]
				F24ShiftF12,
				[EnumerationValueAttribute("3")]
				F3,
				[EnumerationValueAttribute("4")]
				F4,
				[EnumerationValueAttribute("5")]
				F5,
				[EnumerationValueAttribute("6")]
				F6,
				[EnumerationValueAttribute("7")]
				F7,
				[EnumerationValueAttribute("8")]
				F8,
				[EnumerationValueAttribute("9")]
				F9,
				[EnumerationValueAttribute("N")]
				None,
				[EnumerationValueAttribute("UMPV")]
				UseEnvironmentPropertyValue,
			}
		} 
	}
}
