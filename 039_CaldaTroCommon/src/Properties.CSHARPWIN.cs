using System;
using System.Globalization;

namespace CaldaTro.Common {
	public partial class Properties {
		public partial class CSHARPWIN
		{
			#region Property Names

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Whether Assemblies Sent to the Server Require Deployment Folders</para>
			/// </summary>
			public const string AssembliesStructure = "ASSEMBLIES_STRUCTURE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Version Number of the Application's .NET Components Assembly</para>
			/// </summary>
			public const string AssemblyVersionNumber = "ASSEMBLY_VERSION";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Whether the Standard Function Keys Are Assigned in the Generated
			///  Objects
			/// </para>
			/// </summary>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Sets the Scale Factor to Be Applied When Automatically Calculating the Width of
			///  a Field in Characters for Web Applications
			/// </para>
			/// </summary>
			public const string AutomaticWidthScaleFactor = "AttWidthScale";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Automatically Centers the Forms Related to Main Programs in the Windows Client
			///  When Running the
			/// </para>
			/// </summary>
			public const string AutocenterObjectsIn00 = "AUTOCENTER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Whether Parent Programs Generate Prompt Programs to Fill the Controls
			///  Related to Foreign Keys
			/// </para>
			/// </summary>
			public const string GeneratePromptPrograms = "AutomaticPrompts";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Displaying an Unspecified Date as Blank</para>
			/// </summary>
			public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies a Cache in ADO.NET that Translates the Programs .NET Automatically</para>
			/// </summary>
			public const string EnableDatabaseAccessCaching = "CACHING";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Controls Whether Numeric Attributes/Variables Should Be Generated with a Calculator
			///  When the User Clicks Them
			/// </para>
			/// </summary>
			public const string CalculatorOnNumericFields = "CALC";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Controls Whether a Date Attribute/Variable Should Be Generated with a Calendar
			///  When the User Clicks It
			/// </para>
			/// </summary>
			public const string CalendarOnDateFields = "CALENDAR";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Wheter if the Transactional Unit of Work Is Refreshed, Pending Updates
			///  of the Files
			/// </para>
			/// </summary>
			public const string TransactionalIntegrity = "COMMITMENT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Path of the .NET Framework Assemblies</para>
			/// </summary>
			public const string CompilerPath = "Compiler";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Controls the Compatibility of the Tables Regarding the Definitions of the Primary
			///  Key and
			/// </para>
			/// </summary>
			public const string CompatibilityConfirmation = "CONFIRM";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Controls the Backup Files of the Modified Records to Be Stored and Updated in
			///  the
			/// </para>
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Sets the Default Options for Creating Tables</para>
			/// </summary>
			public const string CreateDatabaseOptions = "CreateDataBaseOptions";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Where URLs Containing Objects of the Blob Type Parameter Point</para>
			/// </summary>
			public const string BlobLocalStorageDirectory = "CS_BLOB_PATH";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Namespace of the Programs' Prototypes to Be Called from an SDT Declared
			///  on the AS/400
			/// </para>
			/// </summary>
			public const string RpcDeclarationsPrefix = "CS_NAMESPACE_RPC400";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates the Name that the Database You Use Has When Generating GX_BC00XX Programs</para>
			/// </summary>
			public const string Distributor = "CS_PUB_DISTR";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>The Distributor Database's Access Password</para>
			/// </summary>
			public const string DistributorUserPassword = "CS_PUB_DISTR_PASS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>The Login Name to Be Used to Access the Distributor Database</para>
			/// </summary>
			public const string DistributorUserId = "CS_PUB_DISTR_USER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates if When Reorganizing the Database, the .NET Executables Related to
			///  Replications Are Reorganized
			/// </para>
			/// </summary>
			public const string ReorganizeServerTables = "CS_REORG";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Options for the C# and .Net Compiler</para>
			/// </summary>
			public const string CompilerFlags = "CSHARP_COMPILER_FLAGS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Namespace of the C# or VB .NET Project</para>
			/// </summary>
			public const string NetApplicationNamespace = "CSHARP_NAME_SPACE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Format that the Year Must Use When Using the 
			///  Ctod
			///  Function</para>
			/// </summary>
			public const string DateFormatInCtodFunction = "CTOD_FMT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Generated Programs Perform the Joins In the DBMS or In the APP
			///  Server
			/// </para>
			/// </summary>
			public const string JoinManagement = "DBMS_JOINS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>When Using the Multi Tier Architecture, Specifies if the Make-Files Are Created
			///  for the
			/// </para>
			/// </summary>
			public const string GenerateDeveloperMenuMakefile = "DMENU_MAK";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Enables to Handle the Query Execution Plan in SQL Server</para>
			/// </summary>
			public const string EnableManagement = "ENABLE_MANAGEMENT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Key to Perform an Action When the Operator Clicks the Esc Key</para>
			/// </summary>
			public const string EscKeyAction = "ESCAPE_FUNCTION";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute After Issuing a Commit</para>
			/// </summary>
			public const string AfterCommit = "EVENT_AFTER_COMMIT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute After Issuing a Connect</para>
			/// </summary>
			public const string AfterConnect = "EVENT_AFTER_CONNECT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute After Issuing a Rollback</para>
			/// </summary>
			public const string AfterRollback = "EVENT_AFTER_ROLLBACK";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute Before Issuing a Commit</para>
			/// </summary>
			public const string BeforeCommit = "EVENT_BEFORE_COMMIT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute Before Issuing a Connect</para>
			/// </summary>
			public const string BeforeConnect = "EVENT_BEFORE_CONNECT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines a Routine to Execute Before Issuing a Rollback</para>
			/// </summary>
			public const string BeforeRollback = "EVENT_BEFORE_ROLLBACK";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates How Static Calls Are Expanded at Compile Time</para>
			/// </summary>
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>The Color for Attributes Marked as Read Only on the Screen</para>
			/// </summary>
			public const string ColorInReadOnlyFields = "FC_READONLY";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Manner in which the Control Outputs Must
			///  Perform the Field to Field Validations</para>
			/// </summary>
			public const string FieldExit = "FIELD_EXIT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Field-to-Field Validations Must Be Executed on the Server or
			///  on the Client
			/// </para>
			/// </summary>
			public const string ClientSideValidation = "FIELD_TO_FIELD";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates the Day with Which the Week Starts</para>
			/// </summary>
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies How the Generated Object Is Built</para>
			/// </summary>
			public const string FormClass = "FormClassSelector";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Whether the Application Server Is Located on the Same Machine as the
			///  Client or
			/// </para>
			/// </summary>
			public const string MultiTierLocation = "GXDB_LOCATION";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>If the Same Dynamic SQL is Executed Again Within the Time Indicated, the Database
			///  Server
			/// </para>
			/// </summary>
			public const string HardlyEverTtlMins = "HARDLY_EVER_TTL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Generates on Screen the Buttons and/or Links Associated to the Help Option Under
			///  Windows
			/// </para>
			/// </summary>
			public const string HelpMode = "HELP_MODE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Keyword Related to the Help File for the Focused Attribute</para>
			/// </summary>
			public const string HelpKeyword = "HelpKeyword";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Suggests to the Optimizer That it Delivers the First Rows Without Elaborating
			///  the Whole Result
			/// </para>
			/// </summary>
			public const string FastFirstRows = "Hint_firstrows";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Enables the Use of a JavaScript Control to Select Date Attributes on Screen</para>
			/// </summary>
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Fills the Attributes That Are Not Referenced on a Screen with Default Values</para>
			/// </summary>
			public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";

			/// <summary>
			/// The key text, not the C# name, is what a stored setting has to match. A const string
			/// is copied into every assembly that uses it when that assembly is compiled, so
			/// editing this text reaches callers only after they are rebuilt too.
			/// </summary>
			public const string IsWebGenerator = "IS_WEB_GEN";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Transactional Isolation Level</para>
			/// </summary>
			public const string IsolationLevel = "ISOLATION_LEVEL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies How the Base Physical Join Rule for the 
			///  FOR EACH
			///  </para>
			/// </summary>
			public const string JoinType = "JOIN_TYPE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Perform the Cancel Operation</para>
			/// </summary>
			public const string CancelKey = "KEY_CANCEL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Function Keys Used to Validate the Record After Entering Data</para>
			/// </summary>
			public const string CheckKey = "KEY_CHECK";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Delete Key</para>
			/// </summary>
			public const string DeleteKey = "KEY_DELETE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Function Keys to View a Record</para>
			/// </summary>
			public const string DisplayKey = "KEY_DISPLAY";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Validate a Record and to Execute Enter Events</para>
			/// </summary>
			public const string EnterKey = "KEY_ENTER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Exit Programs and Objects</para>
			/// </summary>
			public const string ExitKey = "KEY_EXIT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Function Key Used to Position the View of the Group of Records at
			///  the Top
			/// </para>
			/// </summary>
			public const string FirstRecordKey = "KEY_FIRST";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Call the Online Help</para>
			/// </summary>
			public const string HelpKey = "KEY_HELP";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Function Key to Enter a New Record</para>
			/// </summary>
			public const string InsertKey = "KEY_INSERT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Function Key Used to Position the View of the Group of Records at
			///  the Bottom
			/// </para>
			/// </summary>
			public const string LastRecordKey = "KEY_LAST";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Display the Programs' Menu</para>
			/// </summary>
			public const string MenuKey = "KEY_MENU";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Function Key to Access a Level Specified by the Developer</para>
			/// </summary>
			public const string MoreKeysKey = "KEY_MOREKEYS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Function Key Used to Position the View of the Group of Records
			///  on the Record Following the Currently Focused One
			/// </para>
			/// </summary>
			public const string NextRecordKey = "KEY_NEXT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Function Key Used to Position the View of the Group of Records
			///  on the Record
			///  Preceding the Currently Focused One
			/// </para>
			/// </summary>
			public const string PreviousRecordKey = "KEY_PREVIOUS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key Used to Access a Prompt</para>
			/// </summary>
			public const string PromptKey = "KEY_PROMPT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Function Key Used to Refresh the Grid After Changes</para>
			/// </summary>
			public const string RefreshKey = "KEY_REFRESH";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Function Key Used to Load All the Records of a Grid</para>
			/// </summary>
			public const string RetrieveKey = "KEY_RETRIEVE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key Used to Select a Record in a Grid</para>
			/// </summary>
			public const string SelectKey = "KEY_SELECT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Key to Enter Modifications on the View and Update the Database</para>
			/// </summary>
			public const string UpdateKey = "KEY_UPDATE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Enables the Creation of a File to Record Server Generation Events</para>
			/// </summary>
			public const string LogOutput = "LOG_OUTPUT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Generates the Program's USER Parameter with the Login and Password of the User</para>
			/// </summary>
			public const string UseClientLoginAsUseridServer = "LOGIN_AS_USERID";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Manager for Database Consistency</para>
			/// </summary>
			public const string MainDbms = "MAIN_DBMS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Programming Language and Platform to Generate</para>
			/// </summary>
			public const string MainGenerator = "MAIN_GEN";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Maximun Number of SQL Statements to Save in Cache per Connection</para>
			/// </summary>
			public const string MaximumCachedCursorsPerConnection = "MAX_CURSOR";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Runs the Application with the MDI Interface (Multiple Document Interface) instead
			///  of SDI (Single Document Interface)
			/// </para>
			/// </summary>
			public const string GenerateMdiApplication = "MDI_FORMS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Server Where You Executes Programs in a Multi Tier Architecture</para>
			/// </summary>
			public const string ApplicationServerHost = "NAME_HOST";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Supports .NET Clients in Web Services</para>
			/// </summary>
			public const string UseNativeSoap = "NATIVE_SOAP_SUPPORT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates if the Attributes, Variables and Literals Containing Null Values Must
			///  Be Generated
			/// </para>
			/// </summary>
			public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Groups Multiple Programs 
			///  Insert
			///  in a Single Program
			/// </para>
			/// </summary>
			public const string CopyTableGroups = "Optimize_copy";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Generates the Reports of the Generator in a Customizable Format</para>
			/// </summary>
			public const string CustomizableLayout = "PRINT_CUST_LAYOUT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Metadata Directory</para>
			/// </summary>
			public const string LayoutMetadataDirectory = "PRINT_LAYOUT_METADATA_DIR";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Interactive Reports Present a Printer Selection Dialog Box when
			///  They Start Running
			/// </para>
			/// </summary>
			public const string ShowPrinterDialogOnReports = "PRN_DLG";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies How Part of the 
			///  Call
			///  Command Executes</para>
			/// </summary>
			public const string MultiTierExecution = "REMOTE_CALLS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Defines the Options Used With the REORG Utility to Execute Table Reorganization</para>
			/// </summary>
			public const string ReorganizationOptions = "ReorganizationOptions";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates If a Top-Level Form Gets Maximized When Executing Programs Under Windows</para>
			/// </summary>
			public const string Maximized = "RV_MAXIMIZE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates If a Top-Level Form Is Executed in Modal Form When Executing Programs
			///  Under
			/// </para>
			/// </summary>
			public const string Modal = "RV_MODAL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates If You Can Display Forms on Top of the Application Window When executing
			///  Programs Under
			/// </para>
			/// </summary>
			public const string AlwaysOnTop = "RV_ONTOP";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates If a Form in SDI Mode Must Appear on the Task Bar</para>
			/// </summary>
			public const string ShowInTaskbarSdi = "S_TASK";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies If the Generator Must Display an Empty Window or Not When Running a
			///  Transaction
			/// </para>
			/// </summary>
			public const string ShowForm = "SHOW_FRM";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Treats Warnings as Errors When Compilating C# and .NET Programs</para>
			/// </summary>
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Disables a Warning in C# and .NET Files</para>
			/// </summary>
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Generator Must Display the Status Bar or Not When Running a
			///  Transaction
			/// </para>
			/// </summary>
			public const string ShowStatusBar = "STATUSBAR";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>EldeRen Standard Function Call and Execution</para>
			/// </summary>
			public const string StandardFunctions = "STD_FUNC";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Signature of the Generated .NET Assemblies must be Strong Sname</para>
			/// </summary>
			public const string GenerateStrongNamedAssemblies = "STRONG_NAMED_ASSEMBLY";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Enables to Click on a Grid Column to Sort Its Records by the Column</para>
			/// </summary>
			public const string ClickToSortInGrid = "SUBFILE_ORDER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies Where the Text File Obtained from the Print Block Rule Execution is
			///  Stored
			/// </para>
			/// </summary>
			public const string TextReportOutput = "TEXT_RPT_OUTPUT";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Level of Information to Be Registered in the Log File</para>
			/// </summary>
			public const string LogLevel = "threshold";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>If the Same Dynamic MySQL is Executed Within the Time Indicated, Data Will Be
			///  Retrieved from
			/// </para>
			/// </summary>
			public const string TimeToTimeTtlMins = "TIME_TO_TIME_TTL";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies the Name of the Log File</para>
			/// </summary>
			public const string LogFile = "TRACE_FILE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Enables the Programs Representation of the Transactions Check Operations on
			///  Non Compatible Data Types
			/// </para>
			/// </summary>
			public const string CheckTypeErrors = "TYPE_ERRORS";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies if the Week Number of the Year Must Be Displayed in the Javascript
			///  Calendar
			/// </para>
			/// </summary>
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Maximum Number of Sequential Records in the Workfile Attribute Used for Extended
			///  Grids
			/// </para>
			/// </summary>
			public const string MaximumWorkfileLines = "WORKFILE_LINES";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Specifies How the Width of the Columns Is Resized When a Grid is Resized</para>
			/// </summary>
			public const string AllowColumnResizing = "WP_RESIZE";

			/// <summary>
			/// <para>Assignment Values</para>
			/// <para>Indicates the Limit to Which Years Are Represented by Two Digits</para>
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";


			#endregion
			#region Property Values
			/// <summary>Values for property AssembliesStructure</summary>
			public class AssembliesStructure_Values
			{

				/// <summary>
				/// The stored texts are "FOLDERS" and "MAIN", which differ from the member names.
				/// Compare against the constant, not a spelling guessed from its name. This set
				/// offers no "UMPV" choice.
				/// </summary>
				public const string ByFolder = "FOLDERS";

				public const string ByMain = "MAIN";

			}



			/// <summary>Values for property AssignFunctionKeysToStandardEvents</summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{

				/// <summary>
				/// This is a three-way choice: a fixed "No" or "Yes", or "UMPV" to use the
				/// environment property value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property AutomaticWidthScaleFactor</summary>
			public class AutomaticWidthScaleFactor_Values
			{

				/// <summary>
				/// <para>1x pixels = 1 character</para>
				/// 
				/// </summary>
				public const string V_1x = "1";

				/// <summary>
				/// <para>2x pixels = 1 character</para>
				/// 
				/// </summary>
				public const string V_2x = "2";

				/// <summary>
				/// Besides the scale factors "1" and "2", this property can defer to the
				/// environment value through "UMPV".
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";

			}



			/// <summary>Values for property AutocenterObjectsIn00</summary>
			public class AutocenterObjectsIn00_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property GeneratePromptPrograms</summary>
			public class GeneratePromptPrograms_Values
			{

				/// <summary>
				/// Only "No" and "Yes" are accepted here. There is no entry for using the
				/// environment value.
				/// </summary>
				public const string No = "No";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property EnableDatabaseAccessCaching</summary>
			public class EnableDatabaseAccessCaching_Values
			{

				/// <summary>
				/// This property takes "0" and "1" rather than "No" and "Yes". A value of "No"
				/// would match neither constant.
				/// </summary>
				public const string No = "0";

				public const string Yes = "1";

			}



			/// <summary>Values for property CalculatorOnNumericFields</summary>
			public class CalculatorOnNumericFields_Values
			{

				/// <summary>
				/// Only "No" and "Yes" are accepted; this set has no "UMPV" entry.
				/// </summary>
				public const string No = "No";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property CalendarOnDateFields</summary>
			public class CalendarOnDateFields_Values
			{

				/// <summary>
				/// Only "No" and "Yes" are accepted; this set has no "UMPV" entry.
				/// </summary>
				public const string No = "No";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property TransactionalIntegrity</summary>
			public class TransactionalIntegrity_Values
			{

				/// <summary>
				/// <para>Only Files Used in Source Codes with Sql Commands</para>
				/// 
				/// </summary>
				public const string AllFilesExceptDataViews = "GX";

				/// <summary>
				/// Of the three codes, "No" covers no files and "GX" covers only files used in
				/// source code with SQL commands. "Yes" covers all table files plus those files,
				/// with views excluded.
				/// </summary>
				public const string NoFiles = "No";

				///<summary>
				/// <para>
				/// All Table Files and Files Used in Source Codes with SQLcommands. Views not included.
				/// </para>
				/// </summary>
				public const string AllFiles = "Yes";

			}



			/// <summary>Values for property CompatibilityConfirmation</summary>
			public class CompatibilityConfirmation_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property Confirmation</summary>
			public class Confirmation_Values
			{

				/// <summary>
				/// "All" always prompts, "NoFirst" skips the prompt only at the first level, "None"
				/// never prompts, and "UMPV" uses the environment value.
				/// </summary>
				public const string AlwaysPrompt = "All";

				public const string DoNotPromptOnFirstLevel = "NoFirst";

				public const string NeverPrompt = "None";

				public const string UseEnvironmentPropertyValue = "UMPV";

			}



			/// <summary>Values for property ReorganizeServerTables</summary>
			public class ReorganizeServerTables_Values
			{

				/// <summary>
				/// There are four codes: "No", "Yes", and the "Published" and "Subscribed"
				/// variants. By their summaries the last two do not reorganize, and they differ
				/// only in which database directory holds the batch file.
				/// </summary>
				public const string No = "No";

				///<summary>
				/// <para>
				/// Do not Reorganize, the Bat File Used in the Reorganization
				/// Process is in the Distributor database Directory
				/// </para>
				/// </summary>
				public const string YesPublishedDatabase = "Published";

				///<summary>
				/// <para>
				/// Do not Reorganize, the Bat File Used in the Reorganization
				/// Process is in the Subscribed database Directory
				/// </para>
				/// </summary>
				public const string YesSubscribedDatabase = "Subscribed";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property DateFormatInCtodFunction</summary>
			public class DateFormatInCtodFunction_Values
			{

				/// <summary>
				/// The names give the field order each code selects. "ENG" is month, day, two-digit
				/// year, and "ENG4" is the same with a four-digit year. "SPA" and "SPA4" put the
				/// day first, and "YMD" and "Y4MD" put the year first. A trailing 4 or the Y4
				/// prefix marks the four-digit year form.
				/// </summary>
				public const string MmDdYy = "ENG";

				public const string MmDdYyyy = "ENG4";

				/// <summary>
				/// "L" fixes no field order; the name ties the order to the language in use.
				/// </summary>
				public const string LanguageDependent = "L";

				public const string DdMmYy = "SPA";

				public const string DdMmYyyy = "SPA4";

				public const string YyyyMmDd = "Y4MD";

				public const string YyMmDd = "YMD";

			}



			/// <summary>Values for property JoinManagement</summary>
			public class JoinManagement_Values
			{

				///<summary>
				/// <para>
				/// Generates dynamic selection code.
				/// </para>
				/// </summary>
				public const string JoinTablesOnTheClient = "No";

				/// <summary>
				/// "No" joins on the client, "Yes" joins on the server, and "UMPV" takes the
				/// environment value.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";

				///<summary>
				/// <para>
				/// Performed with the RDBMS when required (if tables
				/// are in the same database).
				/// </para>
				/// </summary>
				public const string JoinTablesOnTheServer = "Yes";

			}



			/// <summary>Values for property GenerateDeveloperMenuMakefile</summary>
			public class GenerateDeveloperMenuMakefile_Values
			{

				/// <summary>
				/// This set spells its values in capitals, "NO" and "YES", while most Yes/No sets
				/// here use "No" and "Yes". An ordinal string comparison treats the two spellings
				/// as different, so copy values from the set that belongs to the property.
				/// </summary>
				public const string No = "NO";

				public const string Yes = "YES";

			}



			/// <summary>Values for property EnableManagement</summary>
			public class EnableManagement_Values
			{

				/// <summary>
				/// Uses the same capitalised "NO"/"YES" spelling as
				/// GenerateDeveloperMenuMakefile_Values, not "No"/"Yes".
				/// </summary>
				public const string No = "NO";

				public const string Yes = "YES";

			}



			/// <summary>Values for property EscKeyAction</summary>
			public class EscKeyAction_Values
			{

				///<summary>
				/// <para>
				/// Decreases by one level.
				/// </para>
				/// </summary>
				public const string ChangeLevel = "Change_level";

				///<summary>
				/// <para>
				/// Ends the execution of the program.
				/// </para>
				/// </summary>
				public const string ExitForm = "Exit_form";

				///<summary>
				/// <para>
				/// Cannot be used to exit from the transaction.
				/// </para>
				/// </summary>
				public const string None = "None";

			}



			/// <summary>Values for property ExpandDynamicCalls</summary>
			public class ExpandDynamicCalls_Values
			{

				///<summary>
				/// <para>
				/// The Expand Macro is used when
				///  generating the program (the call is static).
				/// </para>
				/// </summary>
				public const string No = "No";

				///<summary>
				/// <para>
				/// The Contents of Source option is used at
				///  execution time (the call is dynamic).
				/// </para>
				/// </summary>
				public const string Yes = "Yes";

			}



			/// <summary>Values for property ColorInReadOnlyFields</summary>
			public class ColorInReadOnlyFields_Values
			{

				/// <summary>
				/// <para>Grayed or Windows Default</para>
				/// 
				/// </summary>
				public const string GrayedWindowsDefault = "GRAYED";

				/// <summary>
				/// <para>Identifies the Color Used for Read Only Attributes in the Sample Datasets</para>
				/// 
				/// </summary>
				public const string Original = "ORIGINAL";

			}



			/// <summary>Values for property FieldExit</summary>
			public class FieldExit_Values
			{

				/// <summary>
				/// <para>Down Arrow and Up Arrow are not allowed in grid columns.</para>
				/// 
				/// </summary>
				public const string KeyDownArrowUpArrowTabShiftTab = "+";

				/// <summary>
				/// <para>Enter, Tab, Up Arrow and Down Arrow are allowed to exit from field.</para>
				/// 
				/// </summary>
				public const string EnterDownArrowUpArrowTabShiftTab = "Enter";

				/// <summary>
				/// <para>Passing FPW Supported Chars</para>
				/// 
				/// </summary>
				public const string FoxPro26Generator = "fpw_comp";

				/// <summary>
				/// <para>Passing Last Char</para>
				/// 
				/// </summary>
				public const string PassingLastChar = "last_char";

				///<summary>
				/// <para>
				/// Up Arrow and Down Arrow are allowed to perform a field exit which is not marked as 
				/// back field exit.
				/// </para>
				/// </summary>
				public const string KeyTabShiftTab = "Only+";

				/// <summary>
				/// <para>Tab</para>
				/// 
				/// </summary>
				public const string TabShiftTab = "Tab";

				/// <summary>
				/// <para>Tab and Enter are allowed to exit from field.</para>
				/// 
				/// </summary>
				public const string EnterTabShiftTab = "TabEnter";

			}



			/// <summary>Values for property ClientSideValidation</summary>
			public class ClientSideValidation_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property FirstDayOfWeek</summary>
			public class FirstDayOfWeek_Values
			{

				/// <summary>
				/// The week can start only on "Monday" or "Sunday", or follow the environment value
				/// through "UMPV". No other weekday is accepted.
				/// </summary>
				public const string Monday = "Monday";

				public const string Sunday = "Sunday";

				public const string UseEnvironmentPropertyValue = "UMPV";

			}



			/// <summary>Values for property HelpMode</summary>
			public class HelpMode_Values
			{

				/// <summary>
				/// <para>Show Buttons or Links for Web Help and HTML Help</para>
				/// 
				/// </summary>
				public const string WebHtmlHelp = "WEBHTML";

				/// <summary>
				/// <para>Show Buttons or Links for Windows Help and HTML Help</para>
				/// 
				/// </summary>
				public const string WindowsHtmlHelp = "WINHTML";

			}



			/// <summary>Values for property FastFirstRows</summary>
			public class FastFirstRows_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property EnableDatepicker</summary>
			public class EnableDatepicker_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property InitializeNotReferencedAttributes</summary>
			public class InitializeNotReferencedAttributes_Values
			{

				/// <summary>
				/// This is a three-way choice: "No", "Yes", or "UMPV" for the environment value.
				/// </summary>
				public const string No = "No";

				public const string UseEnvironmentPropertyValue = "UMPV";

				public const string Yes = "Yes";

			}



			/// <summary>Values for property IsolationLevel</summary>
			public class IsolationLevel_Values
			{

				/// <summary>
				/// Only these two codes are offered: "CR" for read committed and "UR" for read
				/// uncommitted. This set has no "UMPV" entry.
				/// </summary>
				public const string ReadCommitted = "CR";

				public const string ReadUncommitted = "UR";

			}



			/// <summary>Values for property JoinType</summary>
			public class JoinType_Values
			{

				/// <summary>
				/// <para>Set the Same Join Rule as for SQL Server Databases</para>
				/// 
				/// </summary>
				public const string UseDefaultForServer = "Default";

				///<summary>
				/// <para>
				/// Used in Most Cases.
				/// </para>
				/// </summary>
				public const string NaturalJoin = "Natural";

				/// <summary>
				/// "Outer" is one of four join codes, next to "Default", "Natural" and "UMPV".
				/// </summary>
				public const string OuterJoin = "Outer";

				public const string UseEnvironmentPropertyValue = "UMPV";

			}



			/// <summary>Values for property CancelKey</summary>
			public class CancelKey_Values
			{

				/// <summary>
				/// Key codes are decimal strings, not integers. "0" disables the key, "1" to "24"
				/// pick a function key, "N" means none and "UMPV" defers to the environment value.
				/// "0" and "N" are different strings, so code that compares against them has to
				/// handle each one on its own.
				/// </summary>
				public const string Disabled = "0";

				public const string F1 = "1";

				public const string F10 = "10";

				public const string F11 = "11";

				public const string F12 = "12";

				/// <summary>
				/// Codes 13 to 24 stand for F13 to F24, which these names pair with Shift plus F1
				/// to F12. The shifted key is the code minus 12, so "13" is Shift+F1 and "20" is
				/// Shift+F8.
				/// </summary>
				public const string F13ShiftF1 = "13";

				public const string F14ShiftF2 = "14";

				public const string F15ShiftF3 = "15";

				public const string F16ShiftF4 = "16";

				public const string F17ShiftF5 = "17";

				public const string F18ShiftF6 = "18";

				public const string F19ShiftF7 = "19";

				/// <summary>
				/// Members are listed alphabetically by name, so "2" comes after "19". Declaration
				/// order says nothing about the order of the key numbers.
				/// </summary>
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

				/// <summary>
				/// "N" is a separate choice from "0" (Disabled), even though both leave the key
				/// unassigned by name.
				/// </summary>
				public const string None = "N";

				/// <summary>
				/// Each key value set in this region ends with this same "UMPV" entry. The name
				/// ties it to taking the value from the environment property instead of fixing one
				/// here.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";

			}



			/// <summary>Values for property CheckKey</summary>
			public class CheckKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property DeleteKey</summary>
			public class DeleteKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property DisplayKey</summary>
			public class DisplayKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property EnterKey</summary>
			public class EnterKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property ExitKey</summary>
			public class ExitKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property FirstRecordKey</summary>
			public class FirstRecordKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property HelpKey</summary>
			public class HelpKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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





			/// <summary>Values for property InsertKey</summary>
			public class InsertKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property LastRecordKey</summary>
			public class LastRecordKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property MenuKey</summary>
			public class MenuKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property MoreKeysKey</summary>
			public class MoreKeysKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property NextRecordKey</summary>
			public class NextRecordKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property PreviousRecordKey</summary>
			public class PreviousRecordKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property PromptKey</summary>
			public class PromptKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property RefreshKey</summary>
			public class RefreshKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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



			/// <summary>Values for property RetrieveKey</summary>
			public class RetrieveKey_Values
			{

				/// <summary>
				/// Same codes as CancelKey_Values. "0" disables, "1" to "24" are F1 to F24 with 13
				/// to 24 also named Shift+F1 to Shift+F12, "N" is none, and "UMPV" defers to the
				/// environment value.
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


			#endregion
		}
	}
}
