using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// <see cref="WBP">WBP Properties</see>
		/// </summary>
		public partial class WBP
		{
			#region Class WBP

			/// <summary>
			/// App Generator
			/// </summary>
			/// <remarks>
			/// Code that defines the technology to use to generate the object.
			/// </remarks>
			public const string Generator = "AppGenerator";

			/// <summary>
			/// App Location
			/// </summary>
			public const string Location = "AppLocation";

			/// <summary>
			/// Function Keys
			/// </summary>
			/// <remarks>
			/// Automatically assign function keys to events such as Enter, Refresh, Cancel and Help
			/// </remarks>
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";

			/// <summary>
			/// Automatic Refresh
			/// </summary>
			/// <remarks>
			/// Automatically refresh the object if constraints change
			/// </remarks>
			public const string AutomaticRefresh = "AUTO_REFRESH";

			/// <summary>
			/// Cache Expiration Lapse
			/// </summary>
			/// <remarks>
			/// To avoid storing too much unused information in the user PC cache, browsers support an expiration lapse for 
			/// pages. When a page has expired, this means that its content will no longer be considered valid, so the 
			/// page will be requested to the server when the user requests it. This lapse can be specified in minutes or 
			/// seconds.
			/// </remarks>
			public const string CacheExpirationLapse = "CACHE_EXPIRES";

			/// <summary>
			/// Compress HTTP Traffic
			/// </summary>
			/// <remarks>
			/// EldeRen uses the gzip compression algorithm, which gives a good compression ratio without using much CPU 
			/// cycles.
			/// </remarks>
			public const string AutoCompressHttpTraffic = "COMPRESS_HTML";

			/// <summary>
			/// Join Management
			/// </summary>
			/// <remarks>
			/// Specify where to execute the natural joins of tables.
			/// 
			/// The natural (or inner) joins of tables can be executed in the server or in the client. By default, 
			/// EldeRen relies on the DataServer to execute the joins.
			/// </remarks>
			public const string JoinManagement = "DBMS_JOINS";

			/// <summary>
			/// Vallevan Metadata (Obsolete)
			/// </summary>
			/// <remarks>
			/// This property is included only to provide backward compatibiliy with previous EldeRen versions. You have to 
			/// use <u>Vallevan Type</u> to specify if the object supports camel case syntax and you have to specify the rest 
			/// of the vallevan associated properties manually using Language Editor.
			/// </remarks>
			public const string VallevanMetadata = "VALLEVAN_METADATA";

			/// <summary>
			/// Vallevan Type
			/// </summary>
			/// <remarks>
			/// Specify whether the object produces a Vallevan compatible Web Service or not.
			/// </remarks>
			public const string VallevanType = "VALLEVAN_TYPE";

			/// <summary>
			/// Description
			/// </summary>
			/// <remarks>
			/// Provide a name for this object.
			/// </remarks>
			public const string Description = "Description";

			/// <summary>
			/// DKL Builtin Properties
			/// </summary>
			/// <remarks>
			/// Definitions used if the object is supposed to generate a Vallevan compatible Web Service.
			/// </remarks>
			public const string DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";

			/// <summary>
			/// DKL Custom Properties
			/// </summary>
			/// <remarks>
			/// Definitions used if the object is supposed to generate a Vallevan compatible Web Service.
			/// </remarks>
			public const string DklCustomProperties = "DKL_CUSTOM_PROPERTIES";

			/// <summary>
			/// DKL Dependencies Property
			/// </summary>
			/// <remarks>
			/// Definitions used if the object is supposed to generate a Vallevan compatible Web Service.
			/// </remarks>
			public const string DklDependenciesProps = "DKL_DEPENDENCIES_PROPS";

			/// <summary>
			/// DKL Permission Base Id
			/// </summary>
			/// <remarks>
			/// Definitions used if the object is supposed to generate a Vallevan compatible Web Service.
			/// </remarks>
			public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";

			/// <summary>
			/// DKL Roles
			/// </summary>
			/// <remarks>
			/// Definitions used if the object is supposed to generate a Vallevan compatible Web Service.
			/// </remarks>
			public const string Security = "DKL_ROLES";

			/// <summary>
			/// First Day of Week
			/// </summary>
			/// <remarks>
			/// Some controls allow to select a date. For example, you can select a date using the Date view of 
			/// <u>Work With for Web Panel</u>. The value of this property is used in the calendar that provides the Date view.
			/// </remarks>
			public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";

			/// <summary>
			/// Folder
			/// </summary>
			/// <remarks>
			/// Folder placement inside the tree for the current object.
			/// </remarks>
			public const string Folder = "Folder";
			/// <summary>
			/// The stored key is the same text as the constant's name. Keys in this class mix this
			/// form with upper-case forms such as "AUTO_REFRESH", and each is stored exactly as
			/// written.
			/// </summary>
			public const string GenerateObject = "GenerateObject";

			/// <summary>
			/// Help Keyword
			/// </summary>
			/// <remarks>
			/// Help keyword appearing in Help File associated with this object.
			/// </remarks>
			public const string HelpKeyword = "HelpKeyword";

			/// <summary>
			/// Fast First Rows
			/// </summary>
			/// <remarks>
			/// Specifies whether to use the "optimizer_goal = first_rows_n" substentence in Oracle queries (queries where a "for update" is 
			/// not used).
			/// 
			/// The purpose of "optimizer_goal = first_rows_n" is to force the optimizer to support the response time of the 
			/// first rows rather than the number of records retrieved with the query
			/// </remarks>
			public const string FastFirstRows = "Hint_firstrows";

			/// <summary>
			/// Protocol Specification
			/// </summary>
			public const string ProtocolSpecification = "HTTP_PROTOCOL";

			/// <summary>
			/// Enable Datepicker
			/// </summary>
			/// <remarks>
			/// If set to yes, when in runtime a textbox where a date will be entered has the focus, a datepicker will 
			/// appear below the control which will allow to select a date
			/// 
			/// The datepicker asumes the date format specified in Set.
			/// </remarks>
			public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";

			/// <summary>
			/// Integrated Security Level
			/// </summary>
			/// <remarks>
			/// EldeRen provides an Integrated Security authorization control.
			/// 
			/// If you chose High, a security test is performed, before users access an object. You have to specify this 
			/// object permissions using Definition of Security property.
			/// </remarks>
			public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";

			/// <summary>
			/// Client Encription Key
			/// </summary>
			/// <remarks>
			/// Used for obtaining an expiration date to access this object
			/// </remarks>
			public const string SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";

			/// <summary>
			/// Client Id
			/// </summary>
			/// <remarks>
			/// Used for obtaining an expiration date to access this object
			/// </remarks>
			public const string SecurityClientId = "IntegratedSecurityObjClientID";

			/// <summary>
			/// Client Secret
			/// </summary>
			/// <remarks>
			/// Used for obtaining an expiration date to access this object
			/// </remarks>
			public const string SecurityClientSecret = "IntegratedSecurityObjClientSecret";

			/// <summary>
			/// Permission Prefix
			/// </summary>
			/// <remarks>
			/// Identifier to add in front of Integrated Security permissions to avoid object names duplicates issues.
			/// </remarks>
			public const string PermissionPrefix = "IntegratedSecurityPermissionPrefix";

			/// <summary>
			/// Object Type
			/// </summary>
			/// <remarks>
			/// Specifies the type of web object: Web Panel or Transaction (true) or Panel (false).
			/// </remarks>
			public const string MainProgram = "IsMain";

			/// <summary>
			/// Prompt
			/// </summary>
			/// <remarks>
			/// Specifies that the transaction is a prompt of another one or not, and if the prompt is a user prompt or not. 
			/// If it is, then the user will be asigned to a unique value and only will be able to see this value.
			/// </remarks>
			public const string IsPrompt = "IsPrompt";
			/// <summary>
			/// Companion to IsPrompt. The IsPrompt remark covers the user-prompt case, where the
			/// user is bound to a single value and sees only that value.
			/// </summary>
			public const string IsUserPrompt = "IsUserPrompt";

			/// <summary>
			/// Natural Join Type
			/// </summary>
			/// <remarks>
			/// Specify the joins are executed.
			/// 
			/// The natural (or inner) joins of tables can be executed in the server or in the client.
			/// </remarks>
			public const string JoinType = "JOIN_TYPE";

			/// <summary>
			/// Key
			/// </summary>
			public const string ObjId = "Key";

			/// <summary>
			/// Cancel Key
			/// </summary>
			/// <remarks>
			/// Function key associated with the Cancel event.
			/// </remarks>
			public const string CancelKey = "KEY_CANCEL";

			/// <summary>
			/// Enter Key
			/// </summary>
			/// <remarks>
			/// Function key associated with the Enter event.
			/// </remarks>
			public const string EnterKey = "KEY_ENTER";

			/// <summary>
			/// Help Key
			/// </summary>
			/// <remarks>
			/// Function key associated with the Help event.
			/// </remarks>
			public const string HelpKey = "KEY_HELP";

			/// <summary>
			/// Refresh Key
			/// </summary>
			/// <remarks>
			/// Function key associated with the Refresh event.
			/// </remarks>
			public const string RefreshKey = "KEY_REFRESH";

			/// <summary>
			/// Master Page
			/// </summary>
			/// <remarks>
			/// Use to associate an existing pattern to the web object. This option shows a list of objects containing existing
			/// web master pages (master page objects).
			/// </remarks>
			public const string MasterPage = "MasterPage";

			/// <summary>
			/// Name
			/// </summary>
			/// <remarks>
			/// Specify the object name for this object.
			/// 
			/// The object's name only appears in batch reports in order to identify the object.
			/// </remarks>
			public const string Name = "Name";

			/// <summary>
			/// Private
			/// </summary>
			/// <remarks>
			/// Use to specify whether the object should be exported or not. 
			/// 
			/// Every time you export, if you have chosen this property, it will not be included in the export file. 
			/// 
			/// If you change this value to No, you will have to export it again to be included in the export file.
			/// </remarks>
			public const string WasPrivateObject = "ObjAlreadyPrivate";

			/// <summary>
			/// Buyer
			/// </summary>
			/// <remarks>
			/// Use to provide information about the object's owner.
			/// </remarks>
			public const string Buyer = "ObjBuyer";

			/// <summary>
			/// Copyright
			/// </summary>
			/// <remarks>
			/// Use to supply legal restrictions to the use of the software provided by the object.
			/// </remarks>
			public const string Copyright = "ObjCopyright";

			/// <summary>
			/// Vallevan Object Type Metadata
			/// </summary>
			/// <remarks>
			/// Specify the type of external object associated to the Remote Method: Program, Business Component, Domain, 
			/// Vallevan Business Component, or External Object.
			/// 
			/// </remarks>
			public const string ObjectMetadata = "OBJECT_METADATA";

			/// <summary>
			/// Is a Style Guide?
			/// </summary>
			/// <remarks>
			/// Style Guide objects appear at the top of the tree inside a folder, so that they are not confused with
			/// other objects.
			/// 
			/// Style Guides are used to transfer visual definitions to other objects in the same KB (or in an appliantion package)
			/// </remarks>
			public const string IsStyle = "ObjIsStyle";

			/// <summary>
			/// Purpose
			/// </summary>
			/// <remarks>
			/// Use to supply a short description of the object's purpose. This information appears as a label for 
			/// every object in the tree view (once the tree nodes are expanded).
			/// </remarks>
			public const string Purpose = "ObjPurpose";

			/// <summary>
			/// Session Timeout Warning
			/// </summary>
			/// <remarks>
			/// The "Ignore" option works like the older version of a web application. If a user loses or quit his session,
			/// it's ignored and the next time that he accesses the site, the application detects this and redirects the user 
			/// to the login page.
			/// The "Warns" option is specific for WUX. A WUX application notifies about the session timeout using a message 
			/// box and then redirects to login page when the user clicks the Back button on this message box.
			/// The low user session timeouts (10 secs) and non-blocking refresh could provoque SessionTimeout notification
			/// messages through the object execution with different behavior, depending on match between the SessionKeepAlive
			/// time and the SessionTimeout time. Usually, this session timeout notification is shown after some failed auto
			/// refresh attemp, indicating that the application uses an old timestamp, so the request will be redirected to login
			/// screen.
			/// </remarks>
			public const string OnSessionTimeout = "OnSessionTimeout";

			/// <summary>
			/// Associated Table (Alternate Table in Prompt Work With)
			/// </summary>
			/// <remarks>
			/// Identify an alternate table from which the prompt gets its information to present.
			/// 
			/// This is useful when the prompt is a range and it does not have one single addition definition. In such case
			/// you identify the table from which the prompt can extract the information and then present.
			/// 
			/// This property is not relevant for Patterns.
			/// </remarks>
			public const string AssociatedTable = "PMPTAssocTable";

			/// <summary>
			/// Private
			/// </summary>
			/// <remarks>
			/// Use to specify whether the object should be exported or not. 
			/// 
			/// Every time you export, if you have chosen this property, it will not be included in the export file. 
			/// 
			/// If you change this value to No, you will have to export it again to be included in the export file.
			/// </remarks>
			public const string PrivateObject = "PrivateObject";

			/// <summary>
			/// Public Methods
			/// </summary>
			/// <remarks>
			/// Specify whether to allow the object to be declared for specific events or not.
			/// 
			/// When this object is used from other generator (Java, .Net), the object generation script will include the necessary
			/// code to declare this object to external use. 
			/// </remarks>
			public const string PublicMethods = "PublicMethods";

			/// <summary>
			/// Maximum Table Lapse Refresh
			/// </summary>
			/// <remarks>
			/// Sets the maximum acceptable time lapse since a variable change until it takes effect.
			/// 
			/// This allows work with stale information for up to the specified time lapse. This property is unique and used by
			/// all dynamic forms in an application.
			/// </remarks>
			public const string Lapse = "REFRESH_TOUT";

			/// <summary>
			/// Trigger Violations
			/// </summary>
			/// <remarks>
			/// EldeRen triggers refresh protocol operations for all fields in the form, also triggering them when another 
			/// group/subfile has the focus.
			/// 
			/// "Focus" option triggers only when the object has the focus.
			/// 
			/// Triggering only when the group/subfile has the focus improves response time in cases where a large dynamic form
			/// or a page with many dynamic forms forms is involved and has many rules.
			/// 
			/// </remarks>
			public const string Triggers = "REFRESH_TOUT_TRIG";

			/// <summary>
			/// Session Type
			/// </summary>
			/// <remarks>
			/// Determine wich external objects have acces to this object.
			/// </remarks>
			public const string SessionType = "sessiontype";

			/// <summary>
			/// Show Master in Popup Windows
			/// </summary>
			/// <remarks>
			///Specify whether the master page will be displayed or not when a pop up is open. 
			/// </remarks>
			public const string ShowMasterPageWhenPopUp = "SHOWMASTERPAGE_POPUP";

			/// <summary>
			/// Signatures
			/// </summary>
			/// <remarks>
			/// Use to specify the interface supported by this object.
			/// 
			/// A signature can be shared by several objects in order to create a generic interface that can be used for dynamic 
			/// calls of programs, components or Web objects. 
			/// </remarks>
			public const string Signatures = "Signatures";

			/// <summary>
			/// Deactivated Development Warnings
			/// </summary>
			/// <remarks>
			/// To disable warnings during development or build.
			/// </remarks>
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";

			/// <summary>
			/// Standard Functions
			/// </summary>
			/// <remarks>
			/// Specify whether to restrict the use of standard EldeRen functions in favor of functions defined in the KB.
			/// 
			/// To do this more portable, you can specify that only user defined functions can be used in the object. This will
			/// prevent incompatibilities in case an operating system can not support a standard EldeRen function.
			/// </remarks>
			public const string StandardFunctions = "STD_FUNC_OBJECT";

			/// <summary>
			/// Theme
			/// </summary>
			/// <remarks>
			/// Specify the theme for this object.
			/// 
			/// If the object property is set to 'Smooth', the selected theme should also generate the themes used in the runtime, 
			/// to adapt to user's browser.
			/// </remarks>
			public const string Theme = "Theme";

			/// <summary>
			/// URL Access
			/// </summary>
			/// <remarks>
			/// Enable the web object to be executed directly from a web browser.
			/// 
			/// If this property is set to Yes, you can run the web object from the browser by simply invoking the 
			/// corresponding URL. If  this property is set to No, you will be able to run the object only using 
			/// CALL or LINK previously executed by another object.
			/// </remarks>
			public const string UrlAccess = "URLAccess";

			/// <summary>
			/// Encrypt Url Parameters
			/// </summary>
			/// <remarks>
			/// The URL parameters can be encrypted using two encryption modes: with a Site based key (SITE), with a 
			/// Session based key (SESSION) or without encryption (NO).
			/// 
			/// The Site based key, will affect all the application (in all the tier). In this mode, the current application should be able to decrypt valid links generated previously ('from the past'), as long as the Site encryption key is the same between all application's versions. This type of encryption is useful when the user needs to get back to browser's previous steps (not recommended for general use).
			/// 
			/// The Session based key will affect only the user's session so it's more secure and can avoid security issues related to browsing back to previous steps. This type of encryption forces the application to not link a valid URL with an expired session.
			/// </remarks>
			public const string EncryptUrlParameters = "USE_ENCRYPTION";

			/// <summary>
			/// User Metadata (Obsolete)
			/// </summary>
			/// <remarks>
			/// This property is included only to provide backward compatibiliy with previous EldeRen versions. You have to 
			/// use <u>Vallevan Type</u> to specify if the object supports camel case syntax and you have to specify the rest 
			/// of the vallevan associated properties using Language Editor.
			/// </remarks>
			public const string UserMetadata = "USER_METADATA";

			/// <summary>
			/// Focus Control
			/// </summary>
			/// <remarks>
			/// Specifies which control gets the focus when the page is loaded: it may be left to the browser, 
			/// or given to the first input attribute or variable on the page.
			/// </remarks>
			public const string FocusControl = "WEB_AUTO_FOCUS";

			/// <summary>
			/// Type
			/// </summary>
			/// <remarks>
			/// If the object type is Web Panel (No), you can convert it to a Web Component.
			/// </remarks>
			public const string Type = "WEB_COMP";

			/// <summary>
			/// Cross-Site Request Forgery Prevention
			/// </summary>
			/// <remarks>
			/// This property controls the Cross-Site Request Forgery Prevention mechanism.
			///  High Security
			/// When this option is specified, a check will be done with every request to ensure that it has been generated by the web transaction itself, extracted from a session var (WWPTransactionRowVersion). Pressing the browser Back button no longer is possible. Sessions are no longer unsafe (data is cached), and the application will not support having multiple windows opened (only one session per user).
			/// 
			/// Medium Security
			/// With this option a check will be done with every request to ensure that the request is coming from an allowed domain, and that the forms are marked as safe, avoiding auto form submittion from other sites. However this option still allows Back button to be used.
			/// </remarks>
			public const string WebSecurityLevel = "WEB_SECURITY_LEVEL";

			/// <summary>
			/// Web User Experience
			/// </summary>
			/// <remarks>
			/// This property specifies the behavior of the object. For more information see Web User
			///Experience.
			/// </remarks>
			public const string WebUserExperience = "WebUX";

			/// <summary>
			/// Show Week Numbers
			/// </summary>
			/// <remarks>
			/// If you set to Yes, a column containing the week numbers will be displayed to the left of the date panel.
			/// </remarks>
			public const string ShowWeekNumbers = "WNUM_DATEPICKER";

			/// <summary>
			/// Vallevan Workflow Metadata (Obsolete)
			/// </summary>
			/// <remarks>
			/// This property is included only to provide backward compatibiliy with previous EldeRen versions. You have to 
			/// use <u>Vallevan Type</u> to specify if the object supports camel case syntax and you have to specify the rest 
			/// of the vallevan associated properties using Language Editor.
			/// </remarks>
			public const string WorkflowMetadata = "WORKFLOW_METADATA";
			#endregion Class WBP
			#region Possible Values

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class AssignFunctionKeysToStandardEvents_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// The members are numbered by the alphabetical order of the texts, so
				/// UseEnvironmentPropertyValue (1) sits between No (0) and Yes (2). The integer is
				/// not a 0/1 flag: (int)Yes is 2. No is the zero member, so an unassigned field
				/// means No, not inherit.
				/// </summary>
				public const string No = "No";
				/// <summary>
				/// "UMPV" is the one text that means "take the environment's value". Any other
				/// stored value fixes the object's own setting, and that setting no longer follows
				/// changes made at the environment level.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// These are const fields, so C# copies their text into every assembly that uses
				/// them at compile time. Changing a text here reaches another assembly only after
				/// that assembly is rebuilt.
				/// </summary>
				public const string Yes = "Yes";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum AssignFunctionKeysToStandardEvents_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(AssignFunctionKeysToStandardEvents_Values.No)]
				No=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(AssignFunctionKeysToStandardEvents_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Yes</summary>
				[EnumerationValue(AssignFunctionKeysToStandardEvents_Values.Yes)]
				Yes=2
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class AutoCompressHttpTraffic_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same No/UMPV/Yes trio and numbering as
				/// AssignFunctionKeysToStandardEvents_Values. The texts are declared again here, so
				/// each class can be edited without touching the others.
				/// </summary>
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum AutoCompressHttpTraffic_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(AutoCompressHttpTraffic_Values.No)]
				No=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(AutoCompressHttpTraffic_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Yes</summary>
				[EnumerationValue(AutoCompressHttpTraffic_Values.Yes)]
				Yes=2
			}

			/// <summary>
			/// No
			/// Yes
			/// </summary>
			public partial class AutomaticRefresh_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Stored in upper case as "NO", unlike the "No" of most other classes here. An
				/// ordinal string comparison treats "NO" and "No" as different values.
				/// </summary>
				public const string No = "NO";
				/// <summary>
				/// Automatic refresh is stored as "VARS_CHANGE", not "Yes". The text names the
				/// trigger: refresh when variables change. A check for "Yes" never matches this
				/// property. There is no "UMPV" for AUTO_REFRESH in this set.
				/// </summary>
				public const string Yes = "VARS_CHANGE";
			}

			/// <remarks>
			/// Refresh when variables change?
			/// </remarks>
			public enum AutomaticRefresh_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(AutomaticRefresh_Values.No)]
				No=0,
				/// <summary>Yes</summary>
				[EnumerationValue(AutomaticRefresh_Values.Yes)]
				Yes=1
			}

			/// <summary>
			/// 0
			/// 1
			/// F1
			/// 10
			/// F10
			/// 11
			/// F11
			/// 12
			/// F12
			/// 13
			/// Shift-F1
			/// 14
			/// Shift-F2
			/// 15
			/// Shift-F3
			/// 16
			/// Shift-F4
			/// 17
			/// Shift-F5
			/// 18
			/// Shift-F6
			/// 19
			/// Shift-F7
			/// 2
			/// F2
			/// 20
			/// Shift-F8
			/// 21
			/// Shift-F9
			/// 22
			/// Shift-F10
			/// 23
			/// Shift-F11
			/// 24
			/// Shift-F12
			/// 3
			/// F3
			/// 4
			/// F4
			/// 5
			/// F5
			/// 6
			/// F6
			/// 7
			/// F7
			/// 8
			/// F8
			/// 9
			/// F9
			/// N
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class CancelKey_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// "0" (Disabled) and "N" (None) are two separate stored values with separate
				/// members (0 and 25). Code that checks for "no key" has to decide about both.
				/// </summary>
				public const string Disabled = "0";
				public const string F1 = "1";
				/// <summary>
				/// The enum numbers are not the key numbers. F10 is stored as "10" but is member 2
				/// of CancelKey_Enum, because the members are numbered in the alphabetical order of
				/// the stored text ("0", "1", "10", "11" ...). Casting CancelKey_Enum.F10 to int
				/// and formatting it gives "2", which is the stored text of F2. Convert through the
				/// EnumerationValue text, never through the integer.
				/// </summary>
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				/// <summary>
				/// Stored values "13" to "24" each stand for two keys at once. The number minus 12
				/// gives the shifted key, so "13" is F13 and also Shift-F1, and "17" is F17 and
				/// also Shift-F5 (17 - 12 = 5). No stored value tells the two apart.
				/// </summary>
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
				/// <summary>
				/// "N" is the only non-numeric key value besides "UMPV". It sorts after every digit
				/// string, which makes None member 25.
				/// </summary>
				public const string None = "N";
				/// <summary>
				/// Member 26, the last one. It is the only text in this table that defers to the
				/// environment's key setting.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum CancelKey_Enum
			{
				/// <summary>0</summary>
				[EnumerationValue(CancelKey_Values.Disabled)]
				Disabled=0,
				/// <summary>F1</summary>
				[EnumerationValue(CancelKey_Values.F1)]
				F1=1,
				/// <summary>F10</summary>
				[EnumerationValue(CancelKey_Values.F10)]
				F10=2,
				/// <summary>F11</summary>
				[EnumerationValue(CancelKey_Values.F11)]
				F11=3,
				/// <summary>F12</summary>
				[EnumerationValue(CancelKey_Values.F12)]
				F12=4,
				/// <summary>F13ShiftF1</summary>
				[EnumerationValue(CancelKey_Values.F13ShiftF1)]
				F13ShiftF1=5,
				/// <summary>F14ShiftF2</summary>
				[EnumerationValue(CancelKey_Values.F14ShiftF2)]
				F14ShiftF2=6,
				/// <summary>F15ShiftF3</summary>
				[EnumerationValue(CancelKey_Values.F15ShiftF3)]
				F15ShiftF3=7,
				/// <summary>F16ShiftF4</summary>
				[EnumerationValue(CancelKey_Values.F16ShiftF4)]
				F16ShiftF4=8,
				/// <summary>F17ShiftF5</summary>
				[EnumerationValue(CancelKey_Values.F17ShiftF5)]
				F17ShiftF5=9,
				/// <summary>F18ShiftF6</summary>
				[EnumerationValue(CancelKey_Values.F18ShiftF6)]
				F18ShiftF6=10,
				/// <summary>F19ShiftF7</summary>
				[EnumerationValue(CancelKey_Values.F19ShiftF7)]
				F19ShiftF7=11,
				/// <summary>F2</summary>
				[EnumerationValue(CancelKey_Values.F2)]
				F2=12,
				/// <summary>F20ShiftF8</summary>
				[EnumerationValue(CancelKey_Values.F20ShiftF8)]
				F20ShiftF8=13,
				/// <summary>F21ShiftF9</summary>
				[EnumerationValue(CancelKey_Values.F21ShiftF9)]
				F21ShiftF9=14,
				/// <summary>F22ShiftF10</summary>
				[EnumerationValue(CancelKey_Values.F22ShiftF10)]
				F22ShiftF10=15,
				/// <summary>F23ShiftF11</summary>
				[EnumerationValue(CancelKey_Values.F23ShiftF11)]
				F23ShiftF11=16,
				/// <summary>F24ShiftF12</summary>
				[EnumerationValue(CancelKey_Values.F24ShiftF12)]
				F24ShiftF12=17,
				/// <summary>F3</summary>
				[EnumerationValue(CancelKey_Values.F3)]
				F3=18,
				/// <summary>F4</summary>
				[EnumerationValue(CancelKey_Values.F4)]
				F4=19,
				/// <summary>F5</summary>
				[EnumerationValue(CancelKey_Values.F5)]
				F5=20,
				/// <summary>F6</summary>
				[EnumerationValue(CancelKey_Values.F6)]
				F6=21,
				/// <summary>F7</summary>
				[EnumerationValue(CancelKey_Values.F7)]
				F7=22,
				/// <summary>F8</summary>
				[EnumerationValue(CancelKey_Values.F8)]
				F8=23,
				/// <summary>F9</summary>
				[EnumerationValue(CancelKey_Values.F9)]
				F9=24,
				/// <summary>None</summary>
				[EnumerationValue(CancelKey_Values.None)]
				None=25,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(CancelKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=26
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class EnableDatepicker_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same No/UMPV/Yes trio as AssignFunctionKeysToStandardEvents_Values, with the
				/// same numbering: No 0, UMPV 1, Yes 2. An unassigned EnableDatepicker_Enum
				/// therefore means No.
				/// </summary>
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// When Yes is set, the datepicker takes its date format from Set, not from this
				/// property.
				/// </summary>
				public const string Yes = "Yes";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum EnableDatepicker_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(EnableDatepicker_Values.No)]
				No=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(EnableDatepicker_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Yes</summary>
				[EnumerationValue(EnableDatepicker_Values.Yes)]
				Yes=2
			}

			/// <summary>
			/// No
			/// Session Key
			/// Site Key
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class EncryptUrlParameters_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Stored in upper case as "NO", like AUTO_REFRESH and unlike the "No" of the
				/// Yes/No classes. The members are numbered NO 0, SESSION 1, SITE 2, UMPV 3, so no
				/// encryption is the zero member.
				/// </summary>
				public const string No = "NO";
				/// <summary>
				/// Session-key encryption ties a link to the session that produced it. Per the
				/// EncryptUrlParameters remark, a URL carried over from an expired session is not
				/// accepted.
				/// </summary>
				public const string SessionKey = "SESSION";
				/// <summary>
				/// Site-key encryption uses one key for the whole application. Per the remark,
				/// older links keep decrypting only while the site key stays the same.
				/// </summary>
				public const string SiteKey = "SITE";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum EncryptUrlParameters_Enum
			{
				/// <summary>NO</summary>
				[EnumerationValue(EncryptUrlParameters_Values.No)]
				No=0,
				/// <summary>SESSION</summary>
				[EnumerationValue(EncryptUrlParameters_Values.SessionKey)]
				SessionKey=1,
				/// <summary>SITE</summary>
				[EnumerationValue(EncryptUrlParameters_Values.SiteKey)]
				SiteKey=2,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(EncryptUrlParameters_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=3
			}

			/// <summary>
			/// 0
			/// 1
			/// F1
			/// 10
			/// F10
			/// 11
			/// F11
			/// 12
			/// F12
			/// 13
			/// Shift-F1
			/// 14
			/// Shift-F2
			/// 15
			/// Shift-F3
			/// 16
			/// Shift-F4
			/// 17
			/// Shift-F5
			/// 18
			/// Shift-F6
			/// 19
			/// Shift-F7
			/// 2
			/// F2
			/// 20
			/// Shift-F8
			/// 21
			/// Shift-F9
			/// 22
			/// Shift-F10
			/// 23
			/// Shift-F11
			/// 24
			/// Shift-F12
			/// 3
			/// F3
			/// 4
			/// F4
			/// 5
			/// F5
			/// 6
			/// F6
			/// 7
			/// F7
			/// 8
			/// F8
			/// 9
			/// F9
			/// N
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class EnterKey_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same texts and numbering as CancelKey_Values. Disabled ("0") is the zero member,
				/// so an unassigned EnterKey_Enum field means no key at all, not UMPV.
				/// </summary>
				public const string Disabled = "0";
				/// <summary>
				/// This is the same table of texts as CancelKey_Values, HelpKey_Values and
				/// RefreshKey_Values, and VFPCS.UpdateKey_Enum repeats it as literal strings. Each
				/// class declares its own constants, so editing one leaves the others unchanged.
				/// The enum numbering (F10 = 2, F2 = 12, N = 25, UMPV = 26) matches across all five
				/// only as long as their member lists stay identical.
				/// </summary>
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
				/// <summary>
				/// "N" and "0" are distinct values here too, just as in CancelKey_Values.
				/// </summary>
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum EnterKey_Enum
			{
				/// <summary>0</summary>
				[EnumerationValue(EnterKey_Values.Disabled)]
				Disabled=0,
				/// <summary>F1</summary>
				[EnumerationValue(EnterKey_Values.F1)]
				F1=1,
				/// <summary>F10</summary>
				[EnumerationValue(EnterKey_Values.F10)]
				F10=2,
				/// <summary>F11</summary>
				[EnumerationValue(EnterKey_Values.F11)]
				F11=3,
				/// <summary>F12</summary>
				[EnumerationValue(EnterKey_Values.F12)]
				F12=4,
				/// <summary>F13ShiftF1</summary>
				[EnumerationValue(EnterKey_Values.F13ShiftF1)]
				F13ShiftF1=5,
				/// <summary>F14ShiftF2</summary>
				[EnumerationValue(EnterKey_Values.F14ShiftF2)]
				F14ShiftF2=6,
				/// <summary>F15ShiftF3</summary>
				[EnumerationValue(EnterKey_Values.F15ShiftF3)]
				F15ShiftF3=7,
				/// <summary>F16ShiftF4</summary>
				[EnumerationValue(EnterKey_Values.F16ShiftF4)]
				F16ShiftF4=8,
				/// <summary>F17ShiftF5</summary>
				[EnumerationValue(EnterKey_Values.F17ShiftF5)]
				F17ShiftF5=9,
				/// <summary>F18ShiftF6</summary>
				[EnumerationValue(EnterKey_Values.F18ShiftF6)]
				F18ShiftF6=10,
				/// <summary>F19ShiftF7</summary>
				[EnumerationValue(EnterKey_Values.F19ShiftF7)]
				F19ShiftF7=11,
				/// <summary>F2</summary>
				[EnumerationValue(EnterKey_Values.F2)]
				F2=12,
				/// <summary>F20ShiftF8</summary>
				[EnumerationValue(EnterKey_Values.F20ShiftF8)]
				F20ShiftF8=13,
				/// <summary>F21ShiftF9</summary>
				[EnumerationValue(EnterKey_Values.F21ShiftF9)]
				F21ShiftF9=14,
				/// <summary>F22ShiftF10</summary>
				[EnumerationValue(EnterKey_Values.F22ShiftF10)]
				F22ShiftF10=15,
				/// <summary>F23ShiftF11</summary>
				[EnumerationValue(EnterKey_Values.F23ShiftF11)]
				F23ShiftF11=16,
				/// <summary>F24ShiftF12</summary>
				[EnumerationValue(EnterKey_Values.F24ShiftF12)]
				F24ShiftF12=17,
				/// <summary>F3</summary>
				[EnumerationValue(EnterKey_Values.F3)]
				F3=18,
				/// <summary>F4</summary>
				[EnumerationValue(EnterKey_Values.F4)]
				F4=19,
				/// <summary>F5</summary>
				[EnumerationValue(EnterKey_Values.F5)]
				F5=20,
				/// <summary>F6</summary>
				[EnumerationValue(EnterKey_Values.F6)]
				F6=21,
				/// <summary>F7</summary>
				[EnumerationValue(EnterKey_Values.F7)]
				F7=22,
				/// <summary>F8</summary>
				[EnumerationValue(EnterKey_Values.F8)]
				F8=23,
				/// <summary>F9</summary>
				[EnumerationValue(EnterKey_Values.F9)]
				F9=24,
				/// <summary>None</summary>
				[EnumerationValue(EnterKey_Values.None)]
				None=25,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(EnterKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=26
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class FastFirstRows_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same No/UMPV/Yes trio. "Yes" asks for the first_rows optimizer hint, which the
				/// FastFirstRows remark limits to Oracle queries without "for update".
				/// </summary>
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum FastFirstRows_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(FastFirstRows_Values.No)]
				No=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(FastFirstRows_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Yes</summary>
				[EnumerationValue(FastFirstRows_Values.Yes)]
				Yes=2
			}

			/// <summary>
			/// Monday
			/// Sunday
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class FirstDayOfWeek_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Days are stored as English day names. Monday is the zero member, so an
				/// unassigned FirstDayOfWeek_Enum starts the week on Monday rather than inheriting.
				/// </summary>
				public const string Monday = "Monday";
				public const string Sunday = "Sunday";
				/// <summary>
				/// UMPV is member 2 here, after the two day names.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum FirstDayOfWeek_Enum
			{
				/// <summary>Monday</summary>
				[EnumerationValue(FirstDayOfWeek_Values.Monday)]
				Monday=0,
				/// <summary>Sunday</summary>
				[EnumerationValue(FirstDayOfWeek_Values.Sunday)]
				Sunday=1,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(FirstDayOfWeek_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=2
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// YES_NOT_EMBEDDED
			/// </summary>
			public partial class FocusControl_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Stored as the plain "No". Leaving focus to the browser is the "no automatic
				/// focus" case of WEB_AUTO_FOCUS. The member name is never written out, only this
				/// text.
				/// </summary>
				public const string BrowserDependent = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// "Yes" gives focus to the first input attribute or variable on every page,
				/// embedded or not.
				/// </summary>
				public const string FirstInputAttVarOnThePage = "Yes";
				/// <summary>
				/// Compared ordinally, "YES_NOT_EMBEDDED" differs from "Yes" in both case and
				/// length. It is a separate fourth value, not a variant of Yes, and it is member 3,
				/// after UMPV.
				/// </summary>
				public const string FirstInputAttVarOnThePageOnlyIfNotEmbedded = "YES_NOT_EMBEDDED";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum FocusControl_Enum
			{
				/// <summary>No</summary>
				[EnumerationValue(FocusControl_Values.BrowserDependent)]
				BrowserDependent=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(FocusControl_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Yes</summary>
				[EnumerationValue(FocusControl_Values.FirstInputAttVarOnThePage)]
				FirstInputAttVarOnThePage=2,
				/// <summary>YES_NOT_EMBEDDED</summary>
				[EnumerationValue(FocusControl_Values.FirstInputAttVarOnThePageOnlyIfNotEmbedded)]
				FirstInputAttVarOnThePageOnlyIfNotEmbedded=3
			}

			/// <summary>
			/// 0
			/// 1
			/// F1
			/// 10
			/// F10
			/// 11
			/// F11
			/// 12
			/// F12
			/// 13
			/// Shift-F1
			/// 14
			/// Shift-F2
			/// 15
			/// Shift-F3
			/// 16
			/// Shift-F4
			/// 17
			/// Shift-F5
			/// 18
			/// Shift-F6
			/// 19
			/// Shift-F7
			/// 2
			/// F2
			/// 20
			/// Shift-F8
			/// 21
			/// Shift-F9
			/// 22
			/// Shift-F10
			/// 23
			/// Shift-F11
			/// 24
			/// Shift-F12
			/// 3
			/// F3
			/// 4
			/// F4
			/// 5
			/// F5
			/// 6
			/// F6
			/// 7
			/// F7
			/// 8
			/// F8
			/// 9
			/// F9
			/// N
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class HelpKey_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same texts and numbering as CancelKey_Values. Disabled ("0") is the zero member.
				/// </summary>
				public const string Disabled = "0";
				/// <summary>
				/// The Help key uses the same texts and numbering as CancelKey_Values. For example,
				/// "1" (F1) is member 1 and "9" (F9) is member 24.
				/// </summary>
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

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum HelpKey_Enum
			{
				/// <summary>0</summary>
				[EnumerationValue(HelpKey_Values.Disabled)]
				Disabled=0,
				/// <summary>F1</summary>
				[EnumerationValue(HelpKey_Values.F1)]
				F1=1,
				/// <summary>F10</summary>
				[EnumerationValue(HelpKey_Values.F10)]
				F10=2,
				/// <summary>F11</summary>
				[EnumerationValue(HelpKey_Values.F11)]
				F11=3,
				/// <summary>F12</summary>
				[EnumerationValue(HelpKey_Values.F12)]
				F12=4,
				/// <summary>F13ShiftF1</summary>
				[EnumerationValue(HelpKey_Values.F13ShiftF1)]
				F13ShiftF1=5,
				/// <summary>F14ShiftF2</summary>
				[EnumerationValue(HelpKey_Values.F14ShiftF2)]
				F14ShiftF2=6,
				/// <summary>F15ShiftF3</summary>
				[EnumerationValue(HelpKey_Values.F15ShiftF3)]
				F15ShiftF3=7,
				/// <summary>F16ShiftF4</summary>
				[EnumerationValue(HelpKey_Values.F16ShiftF4)]
				F16ShiftF4=8,
				/// <summary>F17ShiftF5</summary>
				[EnumerationValue(HelpKey_Values.F17ShiftF5)]
				F17ShiftF5=9,
				/// <summary>F18ShiftF6</summary>
				[EnumerationValue(HelpKey_Values.F18ShiftF6)]
				F18ShiftF6=10,
				/// <summary>F19ShiftF7</summary>
				[EnumerationValue(HelpKey_Values.F19ShiftF7)]
				F19ShiftF7=11,
				/// <summary>F2</summary>
				[EnumerationValue(HelpKey_Values.F2)]
				F2=12,
				/// <summary>F20ShiftF8</summary>
				[EnumerationValue(HelpKey_Values.F20ShiftF8)]
				F20ShiftF8=13,
				/// <summary>F21ShiftF9</summary>
				[EnumerationValue(HelpKey_Values.F21ShiftF9)]
				F21ShiftF9=14,
				/// <summary>F22ShiftF10</summary>
				[EnumerationValue(HelpKey_Values.F22ShiftF10)]
				F22ShiftF10=15,
				/// <summary>F23ShiftF11</summary>
				[EnumerationValue(HelpKey_Values.F23ShiftF11)]
				F23ShiftF11=16,
				/// <summary>F24ShiftF12</summary>
				[EnumerationValue(HelpKey_Values.F24ShiftF12)]
				F24ShiftF12=17,
				/// <summary>F3</summary>
				[EnumerationValue(HelpKey_Values.F3)]
				F3=18,
				/// <summary>F4</summary>
				[EnumerationValue(HelpKey_Values.F4)]
				F4=19,
				/// <summary>F5</summary>
				[EnumerationValue(HelpKey_Values.F5)]
				F5=20,
				/// <summary>F6</summary>
				[EnumerationValue(HelpKey_Values.F6)]
				F6=21,
				/// <summary>F7</summary>
				[EnumerationValue(HelpKey_Values.F7)]
				F7=22,
				/// <summary>F8</summary>
				[EnumerationValue(HelpKey_Values.F8)]
				F8=23,
				/// <summary>F9</summary>
				[EnumerationValue(HelpKey_Values.F9)]
				F9=24,
				/// <summary>None</summary>
				[EnumerationValue(HelpKey_Values.None)]
				None=25,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(HelpKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=26
			}

			/// <summary>
			/// SecurityHigh
			/// SecurityLow
			/// SecurityNone
			/// </summary>
			public partial class IntegratedSecurityLevel_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Stored as "SecurityHigh", but the member is named for what it enforces: login
				/// plus permissions from Definition of Security. This set has no "UMPV", so the
				/// level is always the object's own. Authorization is the zero member, so an enum
				/// field that was never assigned reads as the strictest level.
				/// </summary>
				public const string Authorization = "SecurityHigh";
				/// <summary>
				/// "SecurityLow" means login only. Object permissions are ignored at this level.
				/// </summary>
				public const string Authentication = "SecurityLow";
				/// <summary>
				/// "SecurityNone" is distinct from the generic "None" texts in other classes.
				/// Compare against this constant, not against a literal "None".
				/// </summary>
				public const string None = "SecurityNone";
			}

			/// <remarks>
			/// High Security
			/// The user must login and be granted permissions to execute the object. Permissions are assigned using
			/// Definition of Security
			/// (<u>SecurityLogin</u>).
			/// Authentication Security
			/// The user must login. Object permissions are ignored.
			/// No Security Control
			/// The user can run the object without logging into the system. Object permissions are ignored.
			/// </remarks>
			public enum IntegratedSecurityLevel_Enum
			{
				/// <summary>SecurityHigh</summary>
				[EnumerationValue(IntegratedSecurityLevel_Values.Authorization)]
				Authorization=0,
				/// <summary>SecurityLow</summary>
				[EnumerationValue(IntegratedSecurityLevel_Values.Authentication)]
				Authentication=1,
				/// <summary>SecurityNone</summary>
				[EnumerationValue(IntegratedSecurityLevel_Values.None)]
				None=2
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class JoinManagement_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Client-side joining is stored as the bare "No" and server-side joining as "Yes".
				/// The text answers whether the DBMS does the join. Client is the zero member, so
				/// an unassigned JoinManagement_Enum means client joins, not the DataServer joins
				/// the JoinManagement remark describes as usual.
				/// </summary>
				public const string JoinTablesOnTheClient = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// "Yes" here means joins run on the server (the DBMS_JOINS key). The text alone
				/// does not carry that meaning, so keep the member names when writing or reading
				/// it.
				/// </summary>
				public const string JoinTablesOnTheServer = "Yes";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum JoinManagement_Enum
			{
				/// <summary>Join Tables on the Client</summary>
				[EnumerationValue(JoinManagement_Values.JoinTablesOnTheClient)]
				JoinTablesOnTheClient=0,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(JoinManagement_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=1,
				/// <summary>Join Tables on the Server</summary>
				[EnumerationValue(JoinManagement_Values.JoinTablesOnTheServer)]
				JoinTablesOnTheServer=2
			}

			/// <summary>
			/// Default (for backwards compatibility)
			/// Natural
			/// Outer
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class JoinType_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// "Default" is not "UMPV". Default keeps the object on the server's own join
				/// behaviour, as in older versions, while UMPV takes the environment's JOIN_TYPE.
				/// The zero member of JoinType_Enum is this Default value.
				/// </summary>
				public const string UseDefaultForServer = "Default";
				public const string NaturalJoin = "Natural";
				public const string OuterJoin = "Outer";
				/// <summary>
				/// UMPV is member 3 here, after the three concrete join types. Its number is
				/// different in every enum in this file (1, 2, 3 or 26), so only its text is common
				/// to all of them.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum JoinType_Enum
			{
				/// <summary>Default (for backwards compatibility)</summary>
				[EnumerationValue(JoinType_Values.UseDefaultForServer)]
				UseDefaultForServer=0,
				/// <summary>Natural</summary>
				[EnumerationValue(JoinType_Values.NaturalJoin)]
				NaturalJoin=1,
				/// <summary>Outer</summary>
				[EnumerationValue(JoinType_Values.OuterJoin)]
				OuterJoin=2,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(JoinType_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=3
			}

			/// <summary>
			/// Ignore
			/// Warn
			/// </summary>
			public partial class OnSessionTimeout_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// This set has no "UMPV", so every object stores its own choice. Ignore is the
				/// zero member.
				/// </summary>
				public const string Ignore = "Ignore";
				/// <summary>
				/// Per the OnSessionTimeout remark, Warn shows a message box and then sends the
				/// user to the login page.
				/// </summary>
				public const string Warn = "Warn";
			}

			/// <remarks>
			/// Ignore, Warn
			/// </remarks>
			public enum OnSessionTimeout_Enum
			{
				/// <summary>Ignore</summary>
				[EnumerationValue(OnSessionTimeout_Values.Ignore)]
				Ignore=0,
				/// <summary>Warn</summary>
				[EnumerationValue(OnSessionTimeout_Values.Warn)]
				Warn=1
			}

			/// <summary>
			/// None
			/// Secure
			/// Use Environment Property Value (UMPV)
			/// Unsecure
			/// </summary>
			public partial class ProtocolSpecification_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// "None" here means "do not name a protocol". It has nothing to do with security.
				/// It is the zero member and is distinct from "UMPV", which takes the environment's
				/// choice.
				/// </summary>
				public const string DoNotSpecify = "None";
				/// <summary>
				/// Stored as "Secure", not "https". The member name, not the text, names the
				/// scheme.
				/// </summary>
				public const string SecureHttps = "Secure";
				public const string UseEnvironmentPropertyValue = "UMPV";
				/// <summary>
				/// "Unsecure" sorts after "UMPV", so it is member 3 and UMPV is member 2.
				/// </summary>
				public const string UnsecureHttp = "Unsecure";
			}

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum ProtocolSpecification_Enum
			{
				/// <summary>None</summary>
				[EnumerationValue(ProtocolSpecification_Values.DoNotSpecify)]
				DoNotSpecify=0,
				/// <summary>Secure</summary>
				[EnumerationValue(ProtocolSpecification_Values.SecureHttps)]
				SecureHttps=1,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(ProtocolSpecification_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=2,
				/// <summary>Unsecure</summary>
				[EnumerationValue(ProtocolSpecification_Values.UnsecureHttp)]
				UnsecureHttp=3
			}

			/// <summary>
			/// 0
			/// 1
			/// F1
			/// 10
			/// F10
			/// 11
			/// F11
			/// 12
			/// F12
			/// 13
			/// Shift-F1
			/// 14
			/// Shift-F2
			/// 15
			/// Shift-F3
			/// 16
			/// Shift-F4
			/// 17
			/// Shift-F5
			/// 18
			/// Shift-F6
			/// 19
			/// Shift-F7
			/// 2
			/// F2
			/// 20
			/// Shift-F8
			/// 21
			/// Shift-F9
			/// 22
			/// Shift-F10
			/// 23
			/// Shift-F11
			/// 24
			/// Shift-F12
			/// 3
			/// F3
			/// 4
			/// F4
			/// 5
			/// F5
			/// 6
			/// F6
			/// 7
			/// F7
			/// 8
			/// F8
			/// 9
			/// F9
			/// N
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class RefreshKey_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same texts and numbering as CancelKey_Values. Disabled ("0") is the zero member.
				/// </summary>
				public const string Disabled = "0";
				/// <summary>
				/// The Refresh key uses the same texts and numbering as CancelKey_Values. Adding a
				/// key in alphabetical position would renumber every member after it in
				/// RefreshKey_Enum.
				/// </summary>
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

			/// <remarks>
			/// We have created this "use environment property values" (UMPV) option for all environment
			/// properties, in order to inherit the information deined  at the environment level.
			/// Unless you engage in very advanced development with EldeRen, most likely you do not
			/// have to worry about the existence and pupose of this option. It only means that if you keep it, the
			/// information will be inherited from the environment. If you change it, then the information is
			/// particular for the object, can differs from the environment, and if the environment value changes
			/// the object property will not.
			/// </remarks>
			public enum RefreshKey_Enum
			{
				/// <summary>0</summary>
				[EnumerationValue(RefreshKey_Values.Disabled)]
				Disabled=0,
				/// <summary>F1</summary>
				[EnumerationValue(RefreshKey_Values.F1)]
				F1=1,
				/// <summary>F10</summary>
				[EnumerationValue(RefreshKey_Values.F10)]
				F10=2,
				/// <summary>F11</summary>
				[EnumerationValue(RefreshKey_Values.F11)]
				F11=3,
				/// <summary>F12</summary>
				[EnumerationValue(RefreshKey_Values.F12)]
				F12=4,
				/// <summary>F13ShiftF1</summary>
				[EnumerationValue(RefreshKey_Values.F13ShiftF1)]
				F13ShiftF1=5,
				/// <summary>F14ShiftF2</summary>
				[EnumerationValue(RefreshKey_Values.F14ShiftF2)]
				F14ShiftF2=6,
				/// <summary>F15ShiftF3</summary>
				[EnumerationValue(RefreshKey_Values.F15ShiftF3)]
				F15ShiftF3=7,
				/// <summary>F16ShiftF4</summary>
				[EnumerationValue(RefreshKey_Values.F16ShiftF4)]
				F16ShiftF4=8,
				/// <summary>F17ShiftF5</summary>
				[EnumerationValue(RefreshKey_Values.F17ShiftF5)]
				F17ShiftF5=9,
				/// <summary>F18ShiftF6</summary>
				[EnumerationValue(RefreshKey_Values.F18ShiftF6)]
				F18ShiftF6=10,
				/// <summary>F19ShiftF7</summary>
				[EnumerationValue(RefreshKey_Values.F19ShiftF7)]
				F19ShiftF7=11,
				/// <summary>F2</summary>
				[EnumerationValue(RefreshKey_Values.F2)]
				F2=12,
				/// <summary>F20ShiftF8</summary>
				[EnumerationValue(RefreshKey_Values.F20ShiftF8)]
				F20ShiftF8=13,
				/// <summary>F21ShiftF9</summary>
				[EnumerationValue(RefreshKey_Values.F21ShiftF9)]
				F21ShiftF9=14,
				/// <summary>F22ShiftF10</summary>
				[EnumerationValue(RefreshKey_Values.F22ShiftF10)]
				F22ShiftF10=15,
				/// <summary>F23ShiftF11</summary>
				[EnumerationValue(RefreshKey_Values.F23ShiftF11)]
				F23ShiftF11=16,
				/// <summary>F24ShiftF12</summary>
				[EnumerationValue(RefreshKey_Values.F24ShiftF12)]
				F24ShiftF12=17,
				/// <summary>F3</summary>
				[EnumerationValue(RefreshKey_Values.F3)]
				F3=18,
				/// <summary>F4</summary>
				[EnumerationValue(RefreshKey_Values.F4)]
				F4=19,
				/// <summary>F5</summary>
				[EnumerationValue(RefreshKey_Values.F5)]
				F5=20,
				/// <summary>F6</summary>
				[EnumerationValue(RefreshKey_Values.F6)]
				F6=21,
				/// <summary>F7</summary>
				[EnumerationValue(RefreshKey_Values.F7)]
				F7=22,
				/// <summary>F8</summary>
				[EnumerationValue(RefreshKey_Values.F8)]
				F8=23,
				/// <summary>F9</summary>
				[EnumerationValue(RefreshKey_Values.F9)]
				F9=24,
				/// <summary>None</summary>
				[EnumerationValue(RefreshKey_Values.None)]
				None=25,
				/// <summary>UseEnvironmentPropertyValue</summary>
				[EnumerationValue(RefreshKey_Values.UseEnvironmentPropertyValue)]
				UseEnvironmentPropertyValue=26
			}

			/// <summary>
			/// All
			/// Focus
			/// </summary>
			public partial class Triggers_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// The text "ALL" is stored under the member name Always. Per the Triggers remark,
				/// rules fire even when another group or subfile has the focus.
				/// </summary>
				public const string Always = "ALL";
				/// <summary>
				/// The stored text is "FOCUS". Per the remark, rules fire only while the group or
				/// subfile has the focus, which cuts work on large dynamic forms.
				/// </summary>
				public const string OnlyWhenTheObjectHasTheFocus = "FOCUS";
			}

			/// <summary>
			/// None
			/// Read Only
			/// Read-Write
			/// </summary>
			public partial class SessionType_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// The texts are the upper-case codes "NONE", "RO" and "RW". None is the zero
				/// member of SessionType_Enum.
				/// </summary>
				public const string None = "NONE";
				/// <summary>
				/// "RO" stands for read-only; "RW" stands for read-write.
				/// </summary>
				public const string ReadOnly = "RO";
				public const string ReadWrite = "RW";
			}

			/// <remarks>
			/// Use this property to indicate whether it will only be possible to run this object 
			/// from another web object by using a call framed inside a READ/UPDATE 
			/// transaction (for transactions) or a FOR EACH (for procedures), or from 
			/// another web object with read-only transaction (for transactions) or Procedure 
			/// with any connection established to a database (for procedures).
			/// </remarks>
			public enum SessionType_Enum
			{
				/// <summary>NONE</summary>
				[EnumerationValue(SessionType_Values.None)]
				None=0,
				/// <summary>RO</summary>
				[EnumerationValue(SessionType_Values.ReadOnly)]
				ReadOnly=1,
				/// <summary>RW</summary>
				[EnumerationValue(SessionType_Values.ReadWrite)]
				ReadWrite=2
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class ShowWeekNumbers_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Same No/UMPV/Yes trio as the other inheritable Yes/No properties.
				/// </summary>
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// No
			/// Use Environment Property Value (UMPV)
			/// Yes
			/// </summary>
			public partial class StandardFunctions_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// Stored as the plain "No", with "Yes" for only standard functions. The text does
				/// not say which side it restricts, so keep the member names when writing or
				/// reading it.
				/// </summary>
				public const string AllowNonStandardFunctions = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string OnlyStandardFunctions = "Yes";
			}

			/// <summary>
			/// Component
			/// MasterPage
			/// Web Page
			/// </summary>
			public partial class Type_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// The WEB_COMP key began as a yes/no switch. "No" is a plain web page, "Yes" is a
				/// component, and "Master" is the third value for master pages. The Type remark's
				/// "Web Panel (No)" refers to this "No".
				/// </summary>
				public const string MasterPage = "Master";
				/// <summary>
				/// A web page is stored as "No", not as "WebPage". Only these texts are written to
				/// the property.
				/// </summary>
				public const string WebPage = "No";
				public const string Component = "Yes";
			}

			/// <summary>
			/// No
			/// Yes
			/// </summary>
			public partial class UrlAccess_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// This set has no "UMPV", so URL access is always set per object.
				/// </summary>
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// High
			/// Medium
			/// Use Environment Property Value (UMPV)
			/// </summary>
			public partial class WebSecurityLevel_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// The only choices are High, Medium or inheriting. None of these texts turns the
				/// request check off.
				/// </summary>
				public const string High = "High";
				public const string Medium = "Medium";
				/// <summary>
				/// As everywhere else, "UMPV" takes the environment's WEB_SECURITY_LEVEL instead of
				/// a per-object level.
				/// </summary>
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <summary>
			/// COMPATIBLE
			/// SMOOTH
			/// </summary>
			public partial class WebUserExperience_Values // Domain Class
			{ //Delimiter
				/// <summary>
				/// "COMPATIBLE" keeps the earlier web behaviour.
				/// </summary>
				public const string PreviousVersionsCompatible = "COMPATIBLE";
				/// <summary>
				/// "SMOOTH" is the value the Theme remark refers to as 'Smooth'.
				/// </summary>
				public const string Smooth = "SMOOTH";
			}

			#endregion Possible Values
		} //Class WBP
	} //Class Properties
} //Namespace CaldaTro.Common
