/*
 * Defines the string constants used as property keys and allowed property values for two groups of
 * settings, plus enums that tie each allowed value to a number through the EnumerationValue
 * attribute. ImageSDClassThemeStyle covers image theme-style settings such as size, padding,
 * margin, border and scaling. JAVA covers a long list of generator and runtime settings, with a
 * nested _Values class beside each key whose values are restricted. A _Values class shares its key
 * constant's name with a suffix added, so BorderStyle_Values lists what the BorderStyle key may
 * hold. Each item is a const, so C# copies the literal into every assembly that reads it, and
 * changing a string means recompiling those callers too.
 */
namespace CaldaTro.Common
{
	using System;
	using System.Resources;
	using Jalnora.Architecture.Common.Objects;
	public partial class Properties
	{
		/// <summary>
		/// Keys and allowed values for an image theme style. The constant's name is the C# handle.
		/// The string is the stored key, and the two often differ: ScaleType is stored as
		/// "sd_content_mode".
		/// </summary>
		public class ImageSDClassThemeStyle
		{
			/// <summary>
			/// Size keys. Width and height are separate entries, so code that sets one does not
			/// touch the other.
			/// </summary>
			public const string Height = "sd_height";
			public const string Width = "sd_width";
			/// <summary>
			/// The two motion offsets are separate keys, vertical first, each with its own stored
			/// string.
			/// </summary>
			public const string MaxVerticalOffset = "SDMotionEffectMaxVerticalOffset";
			public const string MaxHorizontalOffset = "SDMotionEffectMaxHorizontalOffset";
			/// <summary>
			/// Both alignment keys have matching LabelHorizontalAlignment_Values/_Enum and
			/// LabelVerticalAlignment_Values/_Enum types below, which list the only strings the
			/// code here defines for them.
			/// </summary>
			public const string LabelHorizontalAlignment = "SDThemeLabelHorizontalAlignment";
			public const string LabelVerticalAlignment = "SDThemeLabelVerticalAlignment";
			public const string LabelWidth = "SDThemeLabelWidth";
			/// <summary>
			/// Naming keys use a "ThemeStyle" prefix instead of the "sd_" prefix used by most
			/// layout keys, so a search by prefix will not find both groups.
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Name = "ThemeStyleName";
			public const string Description = "ThemeStyleDescription";
			/// <summary>
			/// Two colour keys: a normal one and a highlighted one. They are independent entries
			/// with no fallback between them in this code.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			/// <summary>
			/// Border settings are spread over BorderStyle, BorderWidth, BorderColor and
			/// BorderRadius. BorderStyle alone has a value list (BorderStyle_Values) and an enum
			/// (BorderStyle_Enum).
			/// </summary>
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
			/// <summary>
			/// Takes its allowed strings from ScaleType_Values and ScaleType_Enum below, even
			/// though the stored key string reads differently from the constant name.
			/// </summary>
			public const string ScaleType = "sd_content_mode";
			/// <summary>
			/// Padding has one combined key plus four per-side keys, each a separate entry. This
			/// code defines no link between the combined and per-side values.
			/// </summary>
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			public const string PlaceholderImage = "sd_placeholder_image";
			public const string ImageLoadingIndicator = "sd_image_loading_indicator";
			/// <summary>
			/// Margin keys follow the same layout as padding: one combined key and four sides,
			/// bottom, left, right and top.
			/// </summary>
			public const string Margin = "sd_margin";
			public const string MarginBottom = "sd_margin_bottom";
			public const string MarginLeft = "sd_margin_left";
			public const string MarginRight = "sd_margin_right";
			public const string MarginTop = "sd_margin_top";
			/// <summary>
			/// These two keys, like DragOver, AcceptDrag, NoAcceptDrag and StartDraggingClass,
			/// store a reference to another class or object, not a plain literal.
			/// </summary>
			public const string Transformation = "ThemeTransformationReference";
			public const string LabelClass = "ThemeLabelClassReference";
			/// <summary>
			/// The stored string uses camelCase, unlike the snake_case "sd_" keys and the
			/// PascalCase keys around it. Lookups must match this exact spelling.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string DragOver = "SDDragOverClassReference";
			public const string Animated = "ThemeAnimated";
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			/// <summary>
			/// The allowed strings for the BorderStyle key. Each constant equals the
			/// EnumerationValue string on the same-named member of BorderStyle_Enum, so changing
			/// one means changing the other.
			/// </summary>
			public class BorderStyle_Values
			{
				public const string Dashed = "dashed";
				public const string Double = "double";
				public const string Dotted = "dotted";
				public const string None = "none";
				/// <summary>
				/// Null and None are separate entries with different strings. A comparison against
				/// one does not match the other.
				/// </summary>
				public const string Null = "";
				public const string Solid = "solid";
			}
			/// <summary>
			/// The numbers do not follow declaration order: Dashed is 1, Dotted 2, Double 3, None
			/// 4, Solid 5. Null is 0, so default(BorderStyle_Enum) and an uninitialized field both
			/// read as Null.
			/// </summary>
			public enum BorderStyle_Enum
			{
				/// <summary>
				/// The attribute string, not the member name, is the stored text. Here the two are
				/// spelled alike except for case, so a case-sensitive lookup by name would not
				/// match.
				/// </summary>
				[Jalnora.Common.EnumerationValue("dashed")]
				Dashed = 1,
				[Jalnora.Common.EnumerationValue("double")]
				Double = 3,
				[Jalnora.Common.EnumerationValue("dotted")]
				Dotted = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 4,
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("solid")]
				Solid = 5
			}
			/// <summary>
			/// Horizontal alignment strings. Default is one of the values, alongside the three
			/// positions.
			/// </summary>
			public class LabelHorizontalAlignment_Values
			{
				public const string Center = "Center";
				public const string Default = "Default";
				public const string Left = "Left";
				public const string Right = "Right";
			}
			/// <summary>
			/// Numbers run alphabetically from Center 0 to Right 3, and Default is 1, not 0. So
			/// default(LabelHorizontalAlignment_Enum) is Center, not Default.
			/// </summary>
			public enum LabelHorizontalAlignment_Enum
			{
				[Jalnora.Common.EnumerationValue("Center")]
				Center = 0,
				[Jalnora.Common.EnumerationValue("Default")]
				Default = 1,
				[Jalnora.Common.EnumerationValue("Left")]
				Left = 2,
				[Jalnora.Common.EnumerationValue("Right")]
				Right = 3
			}
			/// <summary>
			/// Vertical alignment strings. Like the horizontal set, this one has a Default entry.
			/// </summary>
			public class LabelVerticalAlignment_Values
			{
				public const string Bottom = "Bottom";
				public const string Default = "Default";
				public const string Middle = "Middle";
				public const string Top = "Top";
			}
			/// <summary>
			/// Numbers run alphabetically from Bottom 0 to Top 3, so a zero-initialized value reads
			/// as Bottom, while Default is 1.
			/// </summary>
			public enum LabelVerticalAlignment_Enum
			{
				[Jalnora.Common.EnumerationValue("Bottom")]
				Bottom = 0,
				[Jalnora.Common.EnumerationValue("Default")]
				Default = 1,
				[Jalnora.Common.EnumerationValue("Middle")]
				Middle = 2,
				[Jalnora.Common.EnumerationValue("Top")]
				Top = 3
			}
			/// <summary>
			/// The member names differ from the stored strings. Fill holds "scaleToFill" and
			/// NoScale holds "originalSize", so code must compare against these constants, not
			/// against member names.
			/// </summary>
			public class ScaleType_Values
			{
				public const string FillKeepingAspectRatio = "scaleAspectFillKeepingAspect";
				public const string Fill = "scaleToFill";
				public const string Fit = "scaleToFitKeepingAspect";
				public const string Tile = "tile";
				public const string NoScale = "originalSize";
				public const string Null = "";
			}
			/// <summary>
			/// Enum.Parse works on member names, so Enum.Parse(typeof(ScaleType_Enum),
			/// "scaleToFill") fails. Conversion from the stored string has to go through the
			/// EnumerationValue attribute. Numbers are not in declaration order: Null 0, NoScale 1,
			/// FillKeepingAspectRatio 2 through Tile 5.
			/// </summary>
			public enum ScaleType_Enum
			{
				[Jalnora.Common.EnumerationValue("scaleAspectFillKeepingAspect")]
				FillKeepingAspectRatio = 2,
				[Jalnora.Common.EnumerationValue("scaleToFill")]
				Fill = 3,
				[Jalnora.Common.EnumerationValue("scaleToFitKeepingAspect")]
				Fit = 4,
				[Jalnora.Common.EnumerationValue("tile")]
				Tile = 5,
				[Jalnora.Common.EnumerationValue("originalSize")]
				NoScale = 1,
				[Jalnora.Common.EnumerationValue("")]
				Null = 0
			}
			/// <summary>
			/// These drag-related keys sit after the nested types but are still direct members of
			/// ImageSDClassThemeStyle. Their stored strings must be used exactly as written.
			/// </summary>
			public const string AcceptDrag = "SDAccetpDragClassReference";
			public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
			public const string StartDraggingClass = "SDStartDraggingClassReference";
		}
		public partial class JAVA
		{
			/// <summary>
			/// Each JAVA constant maps a readable name to a stored key string that usually differs
			/// from it. For example, ApplicationServerLogsToConsole is stored as
			/// "APP_SERVER_LOG_2CONSOLE", and Classpath is one of the few whose string matches its
			/// name.
			/// </summary>
			public const string ApplicationServerLogsToConsole = "APP_SERVER_LOG_2CONSOLE";
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			public const string AutomaticWidthScaleFactor = "AttWidthScale";
			public const string AutocenterObjectsIn00 = "AUTOCENTER";
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			public const string AutomaticallyReloadServerClasses = "AUTORELOAD";
			/// <summary>
			/// BlankWhenEmpty is stored under a key that names dates. The constant name alone does
			/// not show which fields it applies to.
			/// </summary>
			public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";
			public const string CacheStorageSize = "CACHE_STORAGE_SIZE";
			public const string EnableDatabaseAccessCaching = "CACHING";
			public const string CalculatorOnNumericFields = "CALC";
			public const string CalendarOnDateFields = "CALENDAR";
			public const string Classpath = "Classpath";
			public const string StaticContentDirectorySeenFromClient = "CLIENT_STATIC_DIR";
			/// <summary>
			/// Allowed values are in TransactionalIntegrity_Values, which holds three strings
			/// rather than a plain yes/no pair.
			/// </summary>
			public const string TransactionalIntegrity = "COMMITMENT";
			public const string CompilerPath = "CompilerJava";
			public const string CompilerOptions = "CompilerOptions";
			public const string AutoCompressHttpTraffic = "COMPRESS_HTML";
			public const string CompatibilityConfirmation = "CONFIRM";
			/// <summary>
			/// Two confirmation keys exist: Confirmation ("ConfirmTransaction") and
			/// CompatibilityConfirmation ("CONFIRM"). Each has its own _Values class with a
			/// different set of strings.
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";
			public const string CustomNameForCorbaVisibrokerServer = "CORBA_SERVER_NAME";
			public const string CreateDatabaseOptions = "CreateDataBaseOptions";
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";
			public const string RpcDeclarationsPrefix = "CS_NAMESPACE_RPC400";
			public const string ReorganizeServerTables = "CS_REORG";
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			public const string JoinManagement = "DBMS_JOINS";
			public const string UseDecimalArithmetic = "DECIMAL_MATH";
			/// <summary>
			/// Three deploy keys plus DeployToCloudSettingsChanged. Only DeployToCloud has a
			/// _Values class here.
			/// </summary>
			public const string DeployToCloud = "DEPLOY_CLOUD";
			public const string DeployVirtualDirectory = "DEPLOY_CLOUD_VIRTUAL_DIRECTORY";
			public const string DeployServerUrl = "DEPLOY_WEBROOT";
			public const string DeployToCloudSettingsChanged = "DeployCloudSettingsChanged";
			public const string EnableDistributedTransactions = "DISTRIBUTED_TRN";
			public const string EnableManagement = "ENABLE_MANAGEMENT";
			public const string EscKeyAction = "ESCAPE_FUNCTION";
			/// <summary>
			/// Six transaction and connection event keys, one for each of before and after on
			/// commit, connect and rollback. None of them has a _Values class in this code.
			/// </summary>
			public const string AfterCommit = "EVENT_AFTER_COMMIT";
			public const string AfterConnect = "EVENT_AFTER_CONNECT";
			public const string AfterRollback = "EVENT_AFTER_ROLLBACK";
			public const string BeforeCommit = "EVENT_BEFORE_COMMIT";
			public const string BeforeConnect = "EVENT_BEFORE_CONNECT";
			public const string BeforeRollback = "EVENT_BEFORE_ROLLBACK";
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			public const string ColorInReadOnlyFields = "FC_READONLY";
			public const string FieldExit = "FIELD_EXIT";
			public const string ClientSideValidation = "FIELD_TO_FIELD";
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
			public const string FormClass = "FormClassSelector";
			public const string EnableApplicationServerLog = "GEN_APP_SERVER_LOG";
			public const string GraphicReportOutput = "GRAPH_RPT_OUTPUT";
			public const string MultiTierLocation = "GXDB_LOCATION";
			public const string HardlyEverTtlMins = "HARDLY_EVER_TTL";
			public const string WebHelpBaseUrl = "HELP_BASEURL";
			public const string HelpMode = "HELP_MODE";
			public const string HelpKeyword = "HelpKeyword";
			public const string HelpFilesBaseUrl = "HELPURL";
			public const string FastFirstRows = "Hint_firstrows";
			public const string ApplicationName = "idNAME_SPACE";
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
			public const string InternetExplorerCompatibilityMode = "IE_COMPATIBILITY";
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
			public const string InterpreterOptions = "InterpreterOptions";
			public const string InterpreterPath = "InterpreterPath";
			public const string IsWebGenerator = "IS_WEB_GEN";
			public const string IsolationLevel = "ISOLATION_LEVEL";
			public const string JavaInterpreterPath = "JAVA_EXE_PATH";
			public const string JavascriptDebugMode = "JAVASCRIPT_DEBUG_MODE";
			/// <summary>
			/// JDBC logging keys. Detail and LogLevel take numeric-string codes from Detail_Values
			/// and LogLevel_Values, and LogJdbcActivity takes "0"/"1" from LogJdbcActivity_Values.
			/// </summary>
			public const string JdbcLogFile = "JDBC_LOG";
			public const string EnableBuffering = "JDBCLogBuffer";
			public const string Detail = "JDBCLogDetail";
			public const string LogJdbcActivity = "JDBCLogEnabled";
			public const string LogLevel = "JDBCLogLevel";
			public const string PathForLogFiles = "JDBCLogPath";
			public const string UseUniqueNames = "JDBCUniqueName";
			public const string JfcLookFeel = "JFC_LF";
			public const string JoinType = "JOIN_TYPE";
			/// <summary>
			/// One key per function-key action. CancelKey through FirstRecordKey each get their own
			/// _Values class below, all holding the same set of strings.
			/// </summary>
			public const string CancelKey = "KEY_CANCEL";
			public const string CheckKey = "KEY_CHECK";
			public const string DeleteKey = "KEY_DELETE";
			public const string DisplayKey = "KEY_DISPLAY";
			public const string EnterKey = "KEY_ENTER";
			public const string ExitKey = "KEY_EXIT";
			public const string FirstRecordKey = "KEY_FIRST";
			public const string HelpKey = "KEY_HELP";
			public const string InsertKey = "KEY_INSERT";
			public const string LastRecordKey = "KEY_LAST";
			public const string MenuKey = "KEY_MENU";
			public const string MoreKeysKey = "KEY_MOREKEYS";
			public const string NextRecordKey = "KEY_NEXT";
			public const string PreviousRecordKey = "KEY_PREVIOUS";
			public const string PromptKey = "KEY_PROMPT";
			public const string RefreshKey = "KEY_REFRESH";
			public const string RetrieveKey = "KEY_RETRIEVE";
			public const string SelectKey = "KEY_SELECT";
			public const string UpdateKey = "KEY_UPDATE";
			/// <summary>
			/// LDAP settings are split across five keys: method, URL, on/off, principal template
			/// and user-id return type.
			/// </summary>
			public const string LdapAuthenticationMethod = "LDAP_AUTH";
			public const string LdapUrl = "LDAP_HOST";
			public const string AuthenticateUsersUsingLdap = "LDAP_LOGIN";
			public const string LdapPrincipalTemplate = "LDAP_PRINCIPAL";
			public const string UserIdReturnValue = "LDAP_USERID_TYPE";
			public const string UseClientLoginAsUseridServer = "LOGIN_AS_USERID";
			public const string IndexDirectory = "LUCENE_INDEX_DIRECTORY";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string MakePath = "Make";
			public const string MakeOptions = "MakeOptions";
			public const string MaximumCachedCursorsPerConnection = "MAX_CURSOR";
			public const string GenerateMdiApplication = "MDI_FORMS";
			public const string ApplicationServerHost = "NAME_HOST";
			public const string UseNativeSoap = "NATIVE_SOAP_SUPPORT";
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
			public const string CopyTableGroups = "Optimize_copy";
			public const string ApplicationServerLogFile = "ORB_LOG";
			public const string JavaPackageName = "PACKAGE";
			public const string Platform = "Platform";
			public const string DefaultUserInterface = "PREFERRED_UI";
			public const string CustomizableLayout = "PRINT_CUST_LAYOUT";
			public const string LayoutMetadataDirectory = "PRINT_LAYOUT_METADATA_DIR";
			public const string ShowPrinterDialogOnReports = "PRN_DLG";
			public const string MultiTierExecution = "REMOTE_CALLS";
			public const string ReorganizationOptions = "ReorganizationOptions";
			public const string ServerPortForRmiObjects = "RMI_SERVER_PORT";
			/// <summary>
			/// Three related keys share an "RV_" prefix in their stored strings.
			/// </summary>
			public const string Maximized = "RV_MAXIMIZE";
			public const string Modal = "RV_MODAL";
			public const string AlwaysOnTop = "RV_ONTOP";
			public const string ShowInTaskbarSdi = "S_TASK";
			public const string SearchEngine = "SEARCH_ENGINE";
			public const string Searchable = "SEARCHABLE";
			public const string ServletDirectory = "SERVLET_DIR";
			public const string ShowForm = "SHOW_FRM";
			public const string SmtpServerForMailFunctions = "SMTP_HOST";
			/// <summary>
			/// Two separate keys control warnings: one treats them as errors and one disables them.
			/// </summary>
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public const string ShowStatusBar = "STATUSBAR";
			public const string StandardFunctions = "STD_FUNC";
			public const string ClickToSortInGrid = "SUBFILE_ORDER";
			public const string TextReportOutput = "TEXT_RPT_OUTPUT";
			public const string TimeToTimeTtlMins = "TIME_TO_TIME_TTL";
			public const string TempMediaDirectory = "TMPMEDIA_DIR";
			public const string CheckTypeErrors = "TYPE_ERRORS";
			public const string UseAnnotationsForServletDefinition = "USE_ANNOTATIONS";
			public const string UseDefaultBrowser = "UseBrowser";
			public const string ViewerPath = "Viewer";
			public const string FocusControl = "WEB_AUTO_FOCUS";
			public const string StaticContentBaseUrl = "WEB_IMAGE_DIR";
			public const string WebRoot = "WebRoot";
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";
			public const string MaximumWorkfileLines = "WORKFILE_LINES";
			public const string AllowColumnResizing = "WP_RESIZE";
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";
			/// <summary>
			/// On/off settings are encoded differently from key to key. This one uses "0"/"1",
			/// while GeneratePromptPrograms uses "No"/"Yes", UseDecimalArithmetic "N"/"Y" and
			/// EnableManagement "NO"/"YES". Always take the value from the key's own _Values class.
			/// </summary>
			public class ApplicationServerLogsToConsole_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			/// <summary>
			/// Many value classes add UseEnvironmentPropertyValue ("UMPV") as a third choice next
			/// to No and Yes. Code reading these keys has to handle that third string, not only the
			/// two named states.
			/// </summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class AutomaticWidthScaleFactor_Values
			{
				/// <summary>
				/// The numeric scale factors are stored as the strings "1" and "2", not as numbers.
				/// </summary>
				public const string V_1x = "1";
				public const string V_2x = "2";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			public class AutocenterObjectsIn00_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class AutomaticallyReloadServerClasses_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Uses "0"/"1", not "No"/"Yes", even though the neighbouring calculator and calendar
			/// keys use words.
			/// </summary>
			public class EnableDatabaseAccessCaching_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			public class CalculatorOnNumericFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class CalendarOnDateFields_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The names do not match the strings: AllFiles is "Yes", NoFiles is "No" and
			/// AllFilesExceptDataViews is "GX".
			/// </summary>
			public class TransactionalIntegrity_Values
			{
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			}
			public class AutoCompressHttpTraffic_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Four choices, stored as "All", "NoFirst", "None" and "UMPV". The member names differ
			/// from these strings.
			/// </summary>
			public class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Beyond plain No and Yes, two values ("Published" and "Subscribed") pick a database
			/// kind.
			/// </summary>
			public class ReorganizeServerTables_Values
			{
				public const string No = "No";
				public const string YesPublishedDatabase = "Published";
				public const string YesSubscribedDatabase = "Subscribed";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Date order codes: "ENG" and "ENG4" are month-first with two- and four-digit years,
			/// "SPA" and "SPA4" are day-first, "YMD" and "Y4MD" are year-first, and "L" defers to
			/// the language.
			/// </summary>
			public class DateFormatInCtodFunction_Values
			{
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			}
			/// <summary>
			/// Stored as "No" and "Yes", but the names read as a choice between client and server
			/// joins, plus the "UMPV" option.
			/// </summary>
			public class JoinManagement_Values
			{
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string JoinTablesOnTheServer = "Yes";
			}
			/// <summary>
			/// Single-letter "N"/"Y", unlike the word forms used by most keys.
			/// </summary>
			public class UseDecimalArithmetic_Values
			{
				public const string No = "N";
				public const string Yes = "Y";
			}
			public class DeployToCloud_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class EnableDistributedTransactions_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			public class EnableManagement_Values
			{
				/// <summary>
				/// Upper-case "NO"/"YES". C# string == is ordinal and case-sensitive, so "No" from
				/// another class would not equal No here.
				/// </summary>
				public const string No = "NO";
				public const string Yes = "YES";
			}
			/// <summary>
			/// Three actions with mixed-case strings that contain underscores ("Change_level" and
			/// "Exit_form").
			/// </summary>
			public class EscKeyAction_Values
			{
				public const string ChangeLevel = "Change_level";
				public const string ExitForm = "Exit_form";
				public const string None = "None";
			}
			public class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class ColorInReadOnlyFields_Values
			{
				public const string GrayedWindowsDefault = "GRAYED";
				public const string Original = "ORIGINAL";
			}
			/// <summary>
			/// Seven strings, including the symbols "+" and "Only+". They must be stored and
			/// compared exactly as written.
			/// </summary>
			public class FieldExit_Values
			{
				public const string KeyDownArrowUpArrowTabShiftTab = "+";
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";
				public const string FoxPro26Generator = "fpw_comp";
				public const string PassingLastChar = "last_char";
				public const string KeyTabShiftTab = "Only+";
				public const string TabShiftTab = "Tab";
				public const string EnterTabShiftTab = "TabEnter";
			}
			public class ClientSideValidation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class FirstDayOfWeek_Values
			{
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			public class EnableApplicationServerLog_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			/// <summary>
			/// Each stored value starts with the key's own string, GRAPH_RPT_OUTPUT, plus a suffix.
			/// </summary>
			public class GraphicReportOutput_Values
			{
				public const string ReportViewer = "GRAPH_RPT_OUTPUT_RV";
				public const string Text = "GRAPH_RPT_OUTPUT_TXT";
			}
			/// <summary>
			/// Two help modes, stored as "WEBHTML" and "WINHTML".
			/// </summary>
			public class HelpMode_Values
			{
				public const string WebHtmlHelp = "WEBHTML";
				public const string WindowsHtmlHelp = "WINHTML";
			}
			public class FastFirstRows_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class EnableDatepicker_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Two options only: "IE7" and "NONE".
			/// </summary>
			public class InternetExplorerCompatibilityMode_Values
			{
				public const string Ie7Compatible = "IE7";
				public const string DoNotSpecify = "NONE";
			}
			public class InitializeNotReferencedAttributes_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Two-letter codes: "CR" for ReadCommitted and "UR" for ReadUncommitted.
			/// </summary>
			public class IsolationLevel_Values
			{
				public const string ReadCommitted = "CR";
				public const string ReadUncommitted = "UR";
			}
			public class JavascriptDebugMode_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// Lower codes carry more detail: High is "0", Medium "1" and Low "2".
			/// </summary>
			public class Detail_Values
			{
				public const string High = "0";
				public const string Medium = "1";
				public const string Low = "2";
			}
			public class LogJdbcActivity_Values
			{
				public const string No = "0";
				public const string Yes = "1";
			}
			/// <summary>
			/// Three levels as string codes: Namespace "0", DataStore "1" and Connection "2".
			/// </summary>
			public class LogLevel_Values
			{
				public const string Namespace = "0";
				public const string DataStore = "1";
				public const string Connection = "2";
			}
			/// <summary>
			/// Two look-and-feel choices, stored as "CROSS" and "NATIVE".
			/// </summary>
			public class JfcLookFeel_Values
			{
				public const string CrossPlatformLF = "CROSS";
				public const string PlatformSNativeLF = "NATIVE";
			}
			/// <summary>
			/// Four join choices, with "Default" and "UMPV" as separate strings.
			/// </summary>
			public class JoinType_Values
			{
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			/// <summary>
			/// Function keys 1–24 are stored as their number in string form. For example,
			/// F13ShiftF1 is "13" and F24ShiftF12 is "24". Disabled ("0"), None ("N") and
			/// UseEnvironmentPropertyValue ("UMPV") are three different strings. Members are listed
			/// in string order, so F10 comes before F2.
			/// </summary>
			public class CancelKey_Values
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
			}
			/// <summary>
			/// Same strings as CancelKey_Values, but declared as a separate class. Editing one copy
			/// does not change the others.
			/// </summary>
			public class CheckKey_Values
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
			}
			/// <summary>
			/// Another copy of the function-key value set, bound to the DeleteKey key.
			/// </summary>
			public class DeleteKey_Values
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
			}
			/// <summary>
			/// Another copy of the function-key value set, bound to the DisplayKey key.
			/// </summary>
			public class DisplayKey_Values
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
			}
			/// <summary>
			/// Another copy of the function-key value set, bound to the EnterKey key.
			/// </summary>
			public class EnterKey_Values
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
			}
			/// <summary>
			/// Another copy of the function-key value set, bound to the ExitKey key.
			/// </summary>
			public class ExitKey_Values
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
			}
			/// <summary>
			/// Another copy of the function-key value set, bound to the FirstRecordKey key.
			/// </summary>
			public class FirstRecordKey_Values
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
			}
		}
	}
}
