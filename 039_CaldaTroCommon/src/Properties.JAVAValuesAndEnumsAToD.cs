/*
 * Defines the fixed string codes for a group of Java-side properties, and the enums that pair each
 * choice with its code. Each *_Values class holds public const strings. Each *_Enum tags its
 * members with an EnumerationValue attribute carrying a string, either by pointing at the matching
 * _Values constant or by repeating a literal. Nothing here runs, holds state or needs a call
 * order; callers reach the names as Properties.JAVA.Name_Values.Member or
 * Properties.JAVA.Name_Enum.Member. Because the members are const, their strings are copied into
 * each assembly that compiles against them, so changing one needs those callers rebuilt.
 */
namespace CaldaTro.Common
{
	using Jalnora.Common;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Framework.Organization;
	using Jalnora.Common.Framework.Selection;
	using Jalnora.Common.Helpers.Errors;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Common.Framework;
	using CaldaTro.Common;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parsing;
	using Jalnora.Udm.Framework;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Common.Framework.Search;
	using Jalnora.Common.Framework.Option;
	using Jalnora.Common.Framework.Usage;
	using Jalnora.Common.Helpers.Collections;
	using Jalnora.Common.Helpers.Xml;
	using Jalnora.Common.Framework.References;
	using Jalnora.Architecture.Common.Entities;
	using Jalnora.Architecture.Common.Properties;
	
	public partial class Properties
	{		
		public partial class JAVA
		{
			#region HelpKey

			/// <summary>
			/// Function-key codes: F1 to F12 are stored as "1" to "12" and the shifted keys
			/// F13ShiftF1 to F24ShiftF12 as "13" to "24". Three more codes cover None, Disabled and
			/// falling back to the environment's setting. That makes 27 strings, and every
			/// *Key_Values class in this file repeats exactly this set.
			/// </summary>
			public class HelpKey_Values
			{
				/// <summary>
				/// Disabled is "0" and None is "N", so they are two separate stored values and must
				/// not be treated as one. Each shifted name pairs its code with the key it shifts,
				/// for example "15" is F15ShiftF3 because 15 − 12 = 3.
				/// </summary>
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region InsertKey

			/// <summary>
			/// Same 27 codes as HelpKey_Values. The key classes do not share a base or a common
			/// constant, so a change to the codes has to be made in each class to keep them alike.
			/// </summary>
			public class InsertKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region LastRecordKey

			/// <summary>
			/// Same key-code set as the other *Key_Values classes, so a LastRecordKey value of "24"
			/// means F24ShiftF12.
			/// </summary>
			public class LastRecordKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region MenuKey

			/// <summary>
			/// Same key-code set again. "UMPV" here means the same fallback as in the other key
			/// classes.
			/// </summary>
			public class MenuKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region MoreKeysKey

			public class MoreKeysKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region NextRecordKey

			/// <summary>
			/// Same key-code set. NextRecordKey and PreviousRecordKey are separate classes, so
			/// nothing in these constants stops both from holding the same key code.
			/// </summary>
			public class NextRecordKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region PreviousRecordKey

			public class PreviousRecordKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region PromptKey

			/// <summary>
			/// Same key-code set as the other *Key_Values classes.
			/// </summary>
			public class PromptKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region RefreshKey

			public class RefreshKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region RetrieveKey

			/// <summary>
			/// Same key-code set. Disabled ("0") is a real stored value, not an unset marker.
			/// </summary>
			public class RetrieveKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region SelectKey

			public class SelectKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region UpdateKey

			/// <summary>
			/// Last of the identical key-code classes. Its codes match those used by the
			/// CancelKey_Enum and CheckKey_Enum further down.
			/// </summary>
			public class UpdateKey_Values
			{
				public const string
					F1 = "1",
					F2 = "2",
					F3 = "3",
					F4 = "4",
					F5 = "5",
					F6 = "6",
					F7 = "7",
					F8 = "8",
					F9 = "9",
					F10 = "10",
					F11 = "11",
					F12 = "12",
					F13ShiftF1 = "13",
					F14ShiftF2 = "14",
					F15ShiftF3 = "15",
					F16ShiftF4 = "16",
					F17ShiftF5 = "17",
					F18ShiftF6 = "18",
					F19ShiftF7 = "19",
					F20ShiftF8 = "20",
					F21ShiftF9 = "21",
					F22ShiftF10 = "22",
					F23ShiftF11 = "23",
					F24ShiftF12 = "24",
					None = "N",
					Disabled = "0",
					UseEnvironmentPropertyValue = "UMPV";
			}

			#endregion
            
			#region AuthenticateUsersUsingLdap

			/// <summary>
			/// Two-way choice stored as mixed-case "No"/"Yes". AuthenticateUsersUsingLdap_Enum
			/// refers to these constants, so editing them changes the enum's codes too.
			/// </summary>
			public class AuthenticateUsersUsingLdap_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region UserIdReturnValue

			/// <summary>
			/// Three codes with no fallback entry, so this property cannot defer to the environment
			/// value through these constants. LdapUser and LdapUserForUserIdServerOnly differ in
			/// code only by the "_SERVER" suffix.
			/// </summary>
			public class UserIdReturnValue_Values
			{
				public const string
					LdapUser = "LDAP",
					LdapUserForUserIdServerOnly = "LDAP_SERVER",
					OperatingSystemUser = "OS";
			}
            
			#endregion

			#region UseClientLoginAsUseridServer

			/// <summary>
			/// Uses upper-case "NO"/"YES", unlike the mixed-case Yes/No classes. Under a
			/// case-sensitive comparison these constants are not interchangeable with the others.
			/// </summary>
			public class UseClientLoginAsUseridServer_Values
			{
				public const string
					No = "NO",
					Yes = "YES";
			}
            
			#endregion

			#region GenerateMdiApplication

			public class GenerateMdiApplication_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region UseNativeSoap

			public class UseNativeSoap_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region GenerateNullForNullvalue

			/// <summary>
			/// Yes/No plus the "UMPV" fallback, giving three stored states.
			/// </summary>
			public class GenerateNullForNullvalue_Values
			{
				public const string
					No = "No",
					Yes = "Yes",
					UseEnvironmentPropertyValue = "UMPV";
			}                        
            
			#endregion

			#region CopyTableGroups

			/// <summary>
			/// Always maps to the literal "Alway". CopyTableGroups_Enum repeats that exact literal
			/// and the other three instead of referring to these constants, so both places must
			/// change together.
			/// </summary>
			public class CopyTableGroups_Values
			{
				public const string
					Always = "Alway",
					IfNoUniqueIndex = "IfNoUniqueIndex",
					Never = "Never",
					UseEnvironmentPropertyValue = "UMPV";
			}            
            
			#endregion

			#region Platform

			/// <summary>
			/// Holds a single code, so this is the only platform value these constants offer.
			/// </summary>
			public class Platform_Values
			{
				public const string
					SunSdk = "idPlatform_SunSDK";
			}            
            
			#endregion

			#region DefaultUserInterface

			/// <summary>
			/// Four interface codes. "BEST" is a stored choice of its own, separate from the three
			/// specific toolkits. DefaultUserInterface_Enum refers to these constants.
			/// </summary>
			public class DefaultUserInterface_Values
			{
				public const string
					BestPossibleSwtWfcJfc = "BEST",
					JavaFoundationClassesJfc = "JFC",
					StandardWidgetToolkitSwt = "SWT",
					WindowsFoundationClassesWfc = "WFC";
			}

			#endregion

			#region CustomizableLayout

			public class CustomizableLayout_Values
			{
				public const string
					No = "No",
					Yes = "Yes",
					UseEnvironmentPropertyValue = "UMPV";
			}
            
			#endregion

			#region ShowPrinterDialogOnReports

			public class ShowPrinterDialogOnReports_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region MultiTierExecution

			/// <summary>
			/// Eight codes. The No member is stored as "NEVER" rather than "No", so a generic
			/// Yes/No check would not match it.
			/// </summary>
			public class MultiTierExecution_Values
			{
				public const string
					No = "NEVER",
					UsingCorba = "CORBA",
					UsingDcom = "DCOM",
					UsingNetRemoting = "REMOTING",
					UsingSunSRmi = "SUN_RMI",
					UsingVisiBroker = "VBROKER",
					UsingStatefulHttp = "HTTP_STATEFUL",
					UsingStatelessHttp = "HTTP_STATELESS";
			}            
            
			#endregion

			#region Maximized

			public class Maximized_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region Modal

			public class Modal_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region AlwaysOnTop

			public class AlwaysOnTop_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}            

			#endregion

			#region ShowInTaskbarSdi

			/// <summary>
			/// Upper-case "NO"/"YES", like UseClientLoginAsUseridServer_Values and unlike
			/// Maximized, Modal and AlwaysOnTop.
			/// </summary>
			public class ShowInTaskbarSdi_Values
			{
				public const string
					No = "NO",
					Yes = "YES";
			}            
            
			#endregion

			#region SearchEngine

			/// <summary>
			/// A single search-engine code.
			/// </summary>
			public class SearchEngine_Values
			{
				public const string
					Lucene = "SEARCH_ENGINE_LUCENE";
			}
            
			#endregion

			#region Searchable

			/// <summary>
			/// Boolean stored as "0"/"1" rather than "No"/"Yes", plus the "UMPV" fallback.
			/// </summary>
			public class Searchable_Values
			{
				public const string
					False = "0",
					True = "1",
					UseEnvironmentPropertyValue = "UMPV";
			}
            
			#endregion

			#region ShowForm

			/// <summary>
			/// Stored codes "AFTER"/"BEFORE" use the relative word only; the event is named only in
			/// the member names.
			/// </summary>
			public class ShowForm_Values
			{
				public const string
					AfterStartEvent = "AFTER",
					BeforeStartEvent = "BEFORE",
					UseEnvironmentPropertyValue = "UMPV";
			}
            
			#endregion

			#region ShowStatusBar

			/// <summary>
			/// All three codes are lower-case, and DependingOnObjectType is stored as
			/// "when_needed".
			/// </summary>
			public class ShowStatusBar_Values
			{
				public const string
					Always = "always",
					Never = "never",
					DependingOnObjectType = "when_needed";
			}            
            
			#endregion

			#region StandardFunctions

			/// <summary>
			/// The member names describe the effect, while the stored strings are a plain
			/// "No"/"Yes": allowing non-standard functions is "No" and raising an error is "Yes".
			/// Pick by member name, not by the literal.
			/// </summary>
			public class StandardFunctions_Values
			{
				public const string
					AllowsNonStandardFunctionsWhenSpecifying = "No",
					ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}
            
			#endregion

			#region ClickToSortInGrid

			/// <summary>
			/// Stored as single letters "N"/"Y", unlike the "No"/"Yes" classes.
			/// ClickToSortInGrid_Enum refers to these constants.
			/// </summary>
			public class ClickToSortInGrid_Values
			{
				public const string
					Disabled = "N",
					UseEnvironmentPropertyValue = "UMPV",
					Enabled = "Y";
			}
            
			#endregion

			#region TextReportOutput

			public class TextReportOutput_Values
			{
				public const string
					ReportViewer = "TEXT_RPT_OUTPUT_RV",
					Text = "TEXT_RPT_OUTPUT_TXT";
			}
            
			#endregion

			#region CheckTypeErrors

			public class CheckTypeErrors_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region UseAnnotationsForServletDefinition

			public class UseAnnotationsForServletDefinition_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}
            
			#endregion

			#region FocusControl

			/// <summary>
			/// BrowserDependent is stored as "No" and FirstInputAttVarOnThePage as "Yes". The
			/// fourth code, "YES_NOT_EMBEDDED", narrows the "Yes" case.
			/// </summary>
			public class FocusControl_Values
			{
				public const string
					BrowserDependent = "No",
					UseEnvironmentPropertyValue = "UMPV",
					FirstInputAttVarOnThePage = "Yes",
					FirstInputAttVarOnThePageOnlyIfNotEmbedded = "YES_NOT_EMBEDDED";
			}
            
			#endregion

			#region ShowWeekNumbers

			/// <summary>
			/// Yes/No with the "UMPV" fallback.
			/// </summary>
			public class ShowWeekNumbers_Values
			{
				public const string
					No = "No",
					UseEnvironmentPropertyValue = "UMPV",
					Yes = "Yes";
			}
            
			#endregion

			#region AllowColumnResizing

			public class AllowColumnResizing_Values
			{
				public const string
					No = "No",
					Yes = "Yes";
			}

			/// <summary>
			/// Members take their codes from AllowColumnResizing_Values, so the enum and the
			/// constants cannot drift apart. Underlying integers follow declaration order: No = 0,
			/// Yes = 1.
			/// </summary>
			public enum AllowColumnResizing_Enum
			{
				[EnumerationValue(AllowColumnResizing_Values.No)]
				No,
				[EnumerationValue(AllowColumnResizing_Values.Yes)]
				Yes
			}
			
#endregion

			#region AlwaysOnTop

			/// <summary>
			/// Codes come from AlwaysOnTop_Values, declared earlier in this file under a region of
			/// the same name.
			/// </summary>
			public enum AlwaysOnTop_Enum
			{
				[EnumerationValue(AlwaysOnTop_Values.No)]
				No,
				[EnumerationValue(AlwaysOnTop_Values.Yes)]
				Yes
			}
			
#endregion

			#region ApplicationServerLogsToConsole

			/// <summary>
			/// Uses literal "0"/"1" rather than "No"/"Yes", even though the members are named No
			/// and Yes.
			/// </summary>
			public enum ApplicationServerLogsToConsole_Enum
			{
				[EnumerationValue("0")]
				No,
				[EnumerationValue("1")]
				Yes
			}
			
#endregion

			#region AssignFunctionKeysToStandardEvents

			/// <summary>
			/// The fallback member sits between No and Yes, so Yes has the underlying integer 2,
			/// not 1.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region AuthenticateUsersUsingLdap

			public enum AuthenticateUsersUsingLdap_Enum
			{
				[EnumerationValue(AuthenticateUsersUsingLdap_Values.No)]
				No,
				[EnumerationValue(AuthenticateUsersUsingLdap_Values.Yes)]
				Yes
			}
			
#endregion

			#region AutoCompressHttpTraffic

			/// <summary>
			/// Same three-way layout as AssignFunctionKeysToStandardEvents_Enum, with the codes
			/// repeated as literals.
			/// </summary>
			public enum AutoCompressHttpTraffic_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region AutocenterObjectsIn00

			public enum AutocenterObjectsIn00_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region AutomaticWidthScaleFactor

			/// <summary>
			/// Member names cannot start with a digit, hence V_1x and V_2x for codes "1" and "2".
			/// Their underlying integers are 0 and 1, not the scale factors themselves.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum
			{
				[EnumerationValue("1")]
				V_1x,
				[EnumerationValue("2")]
				V_2x,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			
#endregion

			#region AutomaticallyReloadServerClasses

			public enum AutomaticallyReloadServerClasses_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region CalculatorOnNumericFields

			public enum CalculatorOnNumericFields_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region CalendarOnDateFields

			public enum CalendarOnDateFields_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region CancelKey

			/// <summary>
			/// Members are listed in string order of their codes ("0", "1", "10", … "19", "2",
			/// "20", …), not key order. Their underlying integers therefore do not match the key
			/// numbers. Counting from Disabled = 0 gives F1 = 1, F10 = 2 … F19ShiftF7 = 11 and F2 =
			/// 12, so read the EnumerationValue string rather than casting to int.
			/// </summary>
			public enum CancelKey_Enum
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
			
#endregion

			#region CheckKey

			/// <summary>
			/// Same codes and ordering as CancelKey_Enum, with literals repeated rather than drawn
			/// from a shared constant. Here too F2 has the underlying integer 12.
			/// </summary>
			public enum CheckKey_Enum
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
			
#endregion

			#region CheckTypeErrors

			/// <summary>
			/// Codes come from CheckTypeErrors_Values.
			/// </summary>
			public enum CheckTypeErrors_Enum
			{
				[EnumerationValue(CheckTypeErrors_Values.No)]
				No,
				[EnumerationValue(CheckTypeErrors_Values.Yes)]
				Yes
			}
			
#endregion

			#region ClickToSortInGrid

			/// <summary>
			/// Codes come from ClickToSortInGrid_Values. Declaration order gives Disabled = 0,
			/// UseEnvironmentPropertyValue = 1 and Enabled = 2.
			/// </summary>
			public enum ClickToSortInGrid_Enum
			{
				[EnumerationValue(ClickToSortInGrid_Values.Disabled)]
				Disabled,
				[EnumerationValue(ClickToSortInGrid_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(ClickToSortInGrid_Values.Enabled)]
				Enabled
			}
			
#endregion

			#region ClientSideValidation

			public enum ClientSideValidation_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region ColorInReadOnlyFields

			/// <summary>
			/// A two-way choice with no fallback member. Codes are the upper-case words "GRAYED"
			/// and "ORIGINAL".
			/// </summary>
			public enum ColorInReadOnlyFields_Enum
			{
				[EnumerationValue("GRAYED")]
				GrayedWindowsDefault,
				[EnumerationValue("ORIGINAL")]
				Original
			}
			
#endregion

			#region CompatibilityConfirmation

			public enum CompatibilityConfirmation_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes
			}
			
#endregion

			#region Confirmation

			/// <summary>
			/// Four stored codes: "All", "NoFirst", "None" and "UMPV". "None" here is a real
			/// choice, NeverPrompt, not an absence of value.
			/// </summary>
			public enum Confirmation_Enum
			{
				[EnumerationValue("All")]
				AlwaysPrompt,
				[EnumerationValue("NoFirst")]
				DoNotPromptOnFirstLevel,
				[EnumerationValue("None")]
				NeverPrompt,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			
#endregion

			#region CopyTableGroups

			/// <summary>
			/// Literal codes match CopyTableGroups_Values, including "Alway" for Always. The two
			/// definitions are kept separately and must agree.
			/// </summary>
			public enum CopyTableGroups_Enum
			{
				[EnumerationValue("Alway")]
				Always,
				[EnumerationValue("IfNoUniqueIndex")]
				IfNoUniqueIndex,
				[EnumerationValue("Never")]
				Never,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue
			}
			
#endregion

			#region CustomizableLayout

			/// <summary>
			/// Codes come from CustomizableLayout_Values, so the three states stay in step with the
			/// constants.
			/// </summary>
			public enum CustomizableLayout_Enum
			{
				[EnumerationValue(CustomizableLayout_Values.No)]
				No,
				[EnumerationValue(CustomizableLayout_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue,
				[EnumerationValue(CustomizableLayout_Values.Yes)]
				Yes
			}
			
#endregion

			#region DateFormatInCtodFunction

			/// <summary>
			/// Members are ordered by their codes ("ENG", "ENG4", "L", "SPA", …), not by date
			/// layout. The "4" suffix pairs each two-digit-year member with its four-digit-year
			/// one, for example MmDdYy "ENG" and MmDdYyyy "ENG4".
			/// </summary>
			public enum DateFormatInCtodFunction_Enum
			{
				[EnumerationValue("ENG")]
				MmDdYy,
				[EnumerationValue("ENG4")]
				MmDdYyyy,
				[EnumerationValue("L")]
				LanguageDependent,
				[EnumerationValue("SPA")]
				DdMmYy,
				[EnumerationValue("SPA4")]
				DdMmYyyy,
				[EnumerationValue("Y4MD")]
				YyyyMmDd,
				[EnumerationValue("YMD")]
				YyMmDd
			}
			
#endregion

			#region DefaultUserInterface

			/// <summary>
			/// Codes come from DefaultUserInterface_Values, and the members keep the same order, so
			/// BestPossibleSwtWfcJfc = 0 through WindowsFoundationClassesWfc = 3.
			/// </summary>
			public enum DefaultUserInterface_Enum
			{
				[EnumerationValue(DefaultUserInterface_Values.BestPossibleSwtWfcJfc)]
				BestPossibleSwtWfcJfc,
				[EnumerationValue(DefaultUserInterface_Values.JavaFoundationClassesJfc)]
				JavaFoundationClassesJfc,
				[EnumerationValue(DefaultUserInterface_Values.StandardWidgetToolkitSwt)]
				StandardWidgetToolkitSwt,
				[EnumerationValue(DefaultUserInterface_Values.WindowsFoundationClassesWfc)]
				WindowsFoundationClassesWfc
			}

#endregion			
		}
	}
}
