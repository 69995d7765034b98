/*
 * Names the configuration properties of four objects, RPT_LINE, RPT_PRINTB, RPT_RECT and RUBY, and
 * the values those properties may hold. Each object is a nested class of string constants, and
 * each constant holds the exact key under which one property is stored. A nested _Values class
 * lists a property's allowed raw values as constants. A nested _Enum gives the same values as enum
 * members. Each member's EnumerationValue attribute carries the raw value, which ties the enum
 * member back to the matching _Values constant.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	#region Properties

	public partial class Properties
	{
		#region RPT_LINE

		public partial class RPT_LINE
		{
			/// <summary>
			/// Each constant holds a stored key string, and the C# name is only a readable alias
			/// for it. Several keys are the same string in more than one class, such as RPT_HEIGHT
			/// and RPT_X, so a key alone does not tell which object it belongs to.
			/// </summary>
			public const string Alignment = "RPT_ALIGNMENT";
			public const string ForeColor = "RPT_FORECOLOR";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string LineDirection = "RPT_LINEDIRECTION";
			public const string LineWidth = "RPT_LINEWIDTH";
			/// <summary>
			/// The line's border style is stored under RPT_STYLE_LINE, not under the RPT_STYLE key
			/// that RPT_RECT uses. Code that handles both kinds of object has to pick the key from
			/// the right class.
			/// </summary>
			public const string BorderStyle = "RPT_STYLE_LINE";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
			public partial class BorderStyle_Values
			{
				/// <summary>
				/// The raw integers are 0, 2, 3, 4 and 5. Unlike the RPT_RECT side styles, this
				/// list has no member with the value 1.
				/// </summary>
				public const int Solid = 0;
				public const int Dotted = 2;
				public const int Dashed = 3;
				public const int LongDashed = 4;
				public const int LongDotDashed = 5;
			}

			/// <summary>
			/// Each member's attribute carries the raw integer. The member's own numeric value also
			/// matches it, because of the explicit assignment below, so a cast to int and the
			/// attribute give the same number here.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue(0)]
				Solid,
				/// <summary>
				/// The explicit = 2 moves the count past the gap at 1. Dashed, LongDashed and
				/// LongDotDashed then follow as 3, 4 and 5, matching their attributes. If the
				/// assignment were dropped, Dotted would become 1 and every later member would be
				/// one below its attribute value.
				/// </summary>
				[EnumerationValue(2)]
				Dotted = 2,
				[EnumerationValue(3)]
				Dashed,
				[EnumerationValue(4)]
				LongDashed,
				[EnumerationValue(5)]
				LongDotDashed,
			}

		}
		#endregion

		#region RPT_PRINTB

		public partial class RPT_PRINTB
		{
			/// <summary>
			/// A smaller key set than the other objects: there are no colour, alignment or border
			/// keys, but there is a Text key. Its geometry and visibility keys use the same strings
			/// as RPT_LINE and RPT_RECT.
			/// </summary>
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			public const string Text = "RPT_TEXT";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
		}
		#endregion

		#region RPT_RECT

		public partial class RPT_RECT
		{
			/// <summary>
			/// Besides the common position, size and visibility keys, this object has fill, border
			/// and corner keys. The corner radius can be stored once for all corners or per corner.
			/// </summary>
			public const string Alignment = "RPT_ALIGNMENT";
			public const string BackColor = "RPT_BACKCOLOR";
			public const string BorderColor = "RPT_BORDERCOLOR";
			public const string Borders = "RPT_BORDERS";
			public const string BorderWidth = "RPT_BORDERWIDTH";
			/// <summary>
			/// CornerRadius and the four per-corner keys are separate stored properties. Nothing in
			/// these constants decides which one wins when both are set; that is up to whatever
			/// reads them.
			/// </summary>
			public const string CornerRadius = "RPT_CORNER_RADIUS";
			public const string CornerRadiusBottomLeft = "RPT_CORNER_RADIUS_BOTTOMLEFT";
			public const string CornerRadiusBottomRight = "RPT_CORNER_RADIUS_BOTTOMRIGHT";
			public const string CornerRadiusTopLeft = "RPT_CORNER_RADIUS_TOPLEFT";
			public const string CornerRadiusTopRight = "RPT_CORNER_RADIUS_TOPRIGHT";
			public const string ForeColor = "RPT_FORECOLOR";
			public const string Height = "RPT_HEIGHT";
			public const string Id = "RPT_ID";
			public const string Name = "RPT_INTERNAL_NAME";
			/// <summary>
			/// BorderStyle uses the RPT_STYLE key and has no _Values class or enum here. The four
			/// per-side keys each have their own value list below.
			/// </summary>
			public const string BorderStyle = "RPT_STYLE";
			public const string BorderStyleBottom = "RPT_STYLE_BOTTOM";
			public const string BorderStyleLeft = "RPT_STYLE_LEFT";
			public const string BorderStyleRight = "RPT_STYLE_RIGHT";
			public const string BorderStyleTop = "RPT_STYLE_TOP";
			public const string TextMode = "RPT_TEXT_MODE";
			public const string Visible = "RPT_VISIBLE";
			public const string Width = "RPT_WIDTH";
			public const string X = "RPT_X";
			public const string Y = "RPT_Y";
			public partial class BorderStyleBottom_Values
			{
				/// <summary>
				/// The per-side raw values run 0 to 5 with no gap, where 1 is None. The four
				/// per-side classes list identical numbers, so a value read under one side's key
				/// means the same under any other side's key.
				/// </summary>
				public const int Solid = 0;
				public const int None = 1;
				public const int Dotted = 2;
				public const int Dashed = 3;
				public const int LongDashed = 4;
				public const int LongDotDashed = 5;
			}

			public partial class BorderStyleLeft_Values
			{
				public const int Solid = 0;
				public const int None = 1;
				public const int Dotted = 2;
				public const int Dashed = 3;
				public const int LongDashed = 4;
				public const int LongDotDashed = 5;
			}

			public partial class BorderStyleRight_Values
			{
				public const int Solid = 0;
				public const int None = 1;
				public const int Dotted = 2;
				public const int Dashed = 3;
				public const int LongDashed = 4;
				public const int LongDotDashed = 5;
			}

			public partial class BorderStyleTop_Values
			{
				public const int Solid = 0;
				public const int None = 1;
				public const int Dotted = 2;
				public const int Dashed = 3;
				public const int LongDashed = 4;
				public const int LongDotDashed = 5;
			}

			/// <summary>
			/// The members are declared without explicit numbers, so they take the default 0 to 5
			/// in order. That matches their attributes only as long as the declaration order stays
			/// as written. The Left, Right and Top enums below follow the same pattern.
			/// </summary>
			public enum BorderStyleBottom_Enum
			{
				[EnumerationValue(0)]
				Solid,
				[EnumerationValue(1)]
				None,
				[EnumerationValue(2)]
				Dotted,
				[EnumerationValue(3)]
				Dashed,
				[EnumerationValue(4)]
				LongDashed,
				[EnumerationValue(5)]
				LongDotDashed,
			}

			public enum BorderStyleLeft_Enum
			{
				[EnumerationValue(0)]
				Solid,
				[EnumerationValue(1)]
				None,
				[EnumerationValue(2)]
				Dotted,
				[EnumerationValue(3)]
				Dashed,
				[EnumerationValue(4)]
				LongDashed,
				[EnumerationValue(5)]
				LongDotDashed,
			}

			public enum BorderStyleRight_Enum
			{
				[EnumerationValue(0)]
				Solid,
				[EnumerationValue(1)]
				None,
				[EnumerationValue(2)]
				Dotted,
				[EnumerationValue(3)]
				Dashed,
				[EnumerationValue(4)]
				LongDashed,
				[EnumerationValue(5)]
				LongDotDashed,
			}

			public enum BorderStyleTop_Enum
			{
				[EnumerationValue(0)]
				Solid,
				[EnumerationValue(1)]
				None,
				[EnumerationValue(2)]
				Dotted,
				[EnumerationValue(3)]
				Dashed,
				[EnumerationValue(4)]
				LongDashed,
				[EnumerationValue(5)]
				LongDotDashed,
			}

		}
		#endregion

		#region RUBY

		public partial class RUBY
		{
			/// <summary>
			/// Keys here mix casing styles and prefixes, for example APP_NAMESPACE,
			/// AutomaticPrompts and idUSE_WEB_DATEPICKER. Each string must be matched exactly, so
			/// the constants should be used rather than retyped literals.
			/// </summary>
			public const string CodeNamespace = "APP_NAMESPACE";
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";
			public const string TransactionalIntegrity = "COMMITMENT";
			public const string AutoCompressHttpTraffic = "COMPRESS_HTML";
			public const string Confirmation = "ConfirmTransaction";
			public const string CreateDatabaseOptions = "CreateDataBaseOptions";
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";
			public const string ReorganizeServerTables = "CS_REORG";
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			public const string JoinManagement = "DBMS_JOINS";
			public const string DeployToCloud = "DEPLOY_CLOUD";
			public const string DeployVirtualDirectory = "DEPLOY_CLOUD_VIRTUAL_DIRECTORY";
			public const string DeployServerUrl = "DEPLOY_WEBROOT";
			/// <summary>
			/// This key is a separate stored property from DeployToCloud. It has no value list in
			/// this class.
			/// </summary>
			public const string DeployToCloudSettingsChanged = "DeployCloudSettingsChanged";
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			public const string FieldExit = "FIELD_EXIT";
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			public const string HelpFilesBaseUrl = "HELPURL";
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			/// <summary>
			/// The raw values in WebServer_Values all start with this same key string followed by
			/// an underscore and a suffix.
			/// </summary>
			public const string WebServer = "idWebServer";
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
			public const string IsWebGenerator = "IS_WEB_GEN";
			public const string JavaInterpreterPath = "JAVA_EXE_PATH";
			public const string JavascriptDebugMode = "JAVASCRIPT_DEBUG_MODE";
			public const string JoinType = "JOIN_TYPE";
			public const string CancelKey = "KEY_CANCEL";
			public const string EnterKey = "KEY_ENTER";
			public const string HelpKey = "KEY_HELP";
			public const string RefreshKey = "KEY_REFRESH";
			public const string LogLevel = "LOG_LEVEL";
			public const string IndexDirectory = "LUCENE_INDEX_DIRECTORY";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
			public const string CopyTableGroups = "Optimize_copy";
			public const string ReorganizationOptions = "ReorganizationOptions";
			public const string SearchEngine = "SEARCH_ENGINE";
			public const string Searchable = "SEARCHABLE";
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public const string StandardFunctions = "STD_FUNC";
			public const string TempMediaDirectory = "TMPMEDIA_DIR";
			public const string CheckTypeErrors = "TYPE_ERRORS";
			public const string SiteDirectorySeenFromServer = "WEB_DEPLOY_DIR";
			public const string WebRoot = "WebRoot";
			public const string WebSessionExpiration = "WEBSESSION_EXPIRATION";
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";
			/// <summary>
			/// Like most keys in this class that have no value list here, this one stores a
			/// free-form value whose format these constants do not define.
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";
			public partial class AssignFunctionKeysToStandardEvents_Values
			{
				/// <summary>
				/// Several properties share this three-value pattern, in which the
				/// UseEnvironmentPropertyValue constant sits alongside No and Yes. All values in
				/// this class are strings, so they are compared as text, not as booleans or
				/// numbers.
				/// </summary>
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public partial class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public partial class TransactionalIntegrity_Values
			{
				/// <summary>
				/// The C# names differ from the raw strings: AllFiles is stored as Yes, NoFiles as
				/// No, and AllFilesExceptDataViews as GX.
				/// </summary>
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			}

			public partial class AutoCompressHttpTraffic_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public partial class Confirmation_Values
			{
				/// <summary>
				/// Here "None" is the raw value for NeverPrompt. The key lists use "N" for None
				/// instead, so a None value has a different string depending on the property.
				/// </summary>
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public partial class ReorganizeServerTables_Values
			{
				public const string No = "No";
				/// <summary>
				/// Beyond Yes and No, two more raw values select the published-database or
				/// subscribed-database case.
				/// </summary>
				public const string YesPublishedDatabase = "Published";
				public const string YesSubscribedDatabase = "Subscribed";
				public const string Yes = "Yes";
			}

			public partial class DateFormatInCtodFunction_Values
			{
				/// <summary>
				/// The C# names describe the date layout, while the raw strings are short codes;
				/// for example, MmDdYyyy is stored as ENG4.
				/// </summary>
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			}

			public partial class JoinManagement_Values
			{
				/// <summary>
				/// These raw values are plain No and Yes strings. Their meaning, client-side or
				/// server-side joining, is carried only by the C# names.
				/// </summary>
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string JoinTablesOnTheServer = "Yes";
			}

			public partial class DeployToCloud_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public partial class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public partial class FieldExit_Values
			{
				/// <summary>
				/// The raw strings here include symbols and mixed case, such as "+" and "Only+".
				/// They must be compared exactly as written.
				/// </summary>
				public const string KeyDownArrowUpArrowTabShiftTab = "+";
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				public const string FoxPro26Generator = "fpw_comp";
				public const string PassingLastChar = "last_char";
				public const string KeyTabShiftTab = "Only+";
				public const string TabShiftTab = "Tab";
				public const string EnterTabShiftTab = "TabEnter";
			}

			public partial class FirstDayOfWeek_Values
			{
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public partial class EnableDatepicker_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public partial class WebServer_Values
			{
				/// <summary>
				/// Each raw value is the WebServer key string plus an underscore and a suffix.
				/// </summary>
				public const string ApacheHttpServer = "idWebServer_APACHE";
				public const string InternetInformationServer = "idWebServer_IIS";
				public const string AspNetDevelopmentWebServer = "idWebServer_WEBDEV";
				public const string WebDevWebServer2 = "idWebServer_WEBDEV2";
				public const string ThinHttpServer = "idWebServer_WEBRICK";
			}

			public partial class InitializeNotReferencedAttributes_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public partial class JavascriptDebugMode_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public partial class JoinType_Values
			{
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public partial class CancelKey_Values
			{
				/// <summary>
				/// The values are key numbers stored as strings: "0" to "24", then "N" and the
				/// UseEnvironmentPropertyValue string. Disabled ("0") and None ("N") are distinct
				/// raw values. Because these are strings, "10" sorts before "2", so the values are
				/// not in numeric order when sorted as text.
				/// </summary>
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
			}

			public partial class EnterKey_Values
			{
				/// <summary>
				/// This is the same set of raw values as CancelKey_Values, repeated for the
				/// enter-key property.
				/// </summary>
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
			}

			public partial class HelpKey_Values
			{
				/// <summary>
				/// This is the same set of raw values as CancelKey_Values, repeated for the
				/// help-key property.
				/// </summary>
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
			}

			public partial class RefreshKey_Values
			{
				/// <summary>
				/// This is the same set of raw values as CancelKey_Values, repeated for the
				/// refresh-key property.
				/// </summary>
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
			}

			public partial class LogLevel_Values
			{
				/// <summary>
				/// The levels are upper-case strings, and NONE is one of the allowed values.
				/// </summary>
				public const string Debug = "DEBUG";
				public const string Error = "ERROR";
				public const string Fatal = "FATAL";
				public const string Info = "INFO";
				public const string None = "NONE";
				public const string Warn = "WARN";
			}

			public partial class GenerateNullForNullvalue_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			public partial class CopyTableGroups_Values
			{
				/// <summary>
				/// The raw string for Always is "Alway", without the final s. Any comparison has to
				/// use this constant, not the spelled-out word.
				/// </summary>
				public const string Always = "Alway";
				public const string IfNoUniqueIndex = "IfNoUniqueIndex";
				public const string Never = "Never";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public partial class SearchEngine_Values
			{
				/// <summary>
				/// Lucene is the only value listed for this property.
				/// </summary>
				public const string Lucene = "SEARCH_ENGINE_LUCENE";
			}

			public partial class Searchable_Values
			{
				/// <summary>
				/// The value is stored as the string "0" or "1", not as a boolean, alongside the
				/// UseEnvironmentPropertyValue option.
				/// </summary>
				public const string False = "0";
				public const string True = "1";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public partial class StandardFunctions_Values
			{
				/// <summary>
				/// The stored No and Yes decide between allowing non-standard functions and
				/// reporting them as errors; which does which is carried only by the C# names.
				/// </summary>
				public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}

			public partial class CheckTypeErrors_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			public partial class ShowWeekNumbers_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// In these string-valued enums, each member's attribute holds the raw string. The
			/// member's underlying integer is just its position in the declaration, so it is
			/// unrelated to the stored value.
			/// </summary>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes,
			}

			public enum AutoCompressHttpTraffic_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// The members follow the text sort order of their raw strings, so the underlying
			/// integers do not match the key numbers. For example, F10 is the third member, so
			/// (int)F10 is 2, while its attribute is "10". To get the stored value, read the
			/// attribute; never cast the member to int.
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
				/// <summary>
				/// F2 is the thirteenth member, so (int)F2 is 12, while the stored value is "2".
				/// Moving members around changes these integers but not the attribute strings.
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
				/// None maps to "N", and Disabled maps to "0". These are separate raw values, so
				/// converting between this enum and the stored string has to keep them apart.
				/// </summary>
				[EnumerationValue("N")]
				None,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			public enum CheckTypeErrors_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// The attribute strings match Confirmation_Values, including "None" for NeverPrompt.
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
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// The attribute for Always is the same "Alway" string as in CopyTableGroups_Values.
			/// Converting between this enum and the stored value must go through the attribute, not
			/// the member name.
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
				UseEnvironmentPropertyValue,
			}

			/// <summary>
			/// As with the key enums, the members are in the text order of their codes. Their
			/// integers are positions in the list, not anything to do with the date layout.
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
				YyMmDd,
			}

			public enum DeployToCloud_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}

			public enum EnableDatepicker_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// This is the same member list and attribute strings as CancelKey_Enum, so the same
			/// integer-versus-attribute caveat applies; for example, (int)F2 is 12 while its stored
			/// value is "2".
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
				UseEnvironmentPropertyValue,
			}

			public enum ExpandDynamicCalls_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// The attribute strings include "+" and "Only+". The member names describe the keys
			/// involved, while the stored values are these short codes.
			/// </summary>
			public enum FieldExit_Enum
			{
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
				[EnumerationValue("Tab")]
				TabShiftTab,
				[EnumerationValue("TabEnter")]
				EnterTabShiftTab,
			}

			/// <summary>
			/// Monday and Sunday are stored as their own names, alongside the
			/// UseEnvironmentPropertyValue option.
			/// </summary>
			public enum FirstDayOfWeek_Enum
			{
				[EnumerationValue("Monday")]
				Monday,
				[EnumerationValue("Sunday")]
				Sunday,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}

			public enum GenerateNullForNullvalue_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// This enum has only No and Yes, matching GeneratePromptPrograms_Values. The property
			/// itself is stored under the AutomaticPrompts key.
			/// </summary>
			public enum GeneratePromptPrograms_Enum
			{
				[EnumerationValue("No")]
				No,
				[EnumerationValue("Yes")]
				Yes,
			}
		}
		#endregion
	}
	#endregion
}
