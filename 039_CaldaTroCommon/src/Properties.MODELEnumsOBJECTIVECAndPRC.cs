using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
   public partial class Properties
   {
      public partial class MODEL
      {
         /// <summary>
         /// Every enumeration here maps its members to stored values through EnumerationValue.
         /// Members are numbered from 0 in alphabetical order of those values, so No = 0 and Yes =
         /// 1.
         /// </summary>
         public enum EnableNationalLanguageSupport_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// This has the same stored strings and numbers as PRC.EncryptUrlParameters_Enum: NO 0,
         /// SESSION 1, SITE 2, UMPV 3. The two are distinct types, so moving a value between them
         /// needs an explicit cast. A change to one breaks that equivalence unless it is repeated
         /// in the other.
         /// </summary>
         public enum EncryptUrlParameters_Enum
         {
            [EnumerationValue("NO")]
            No = 0,
            [EnumerationValue("SESSION")]
            SessionKey = 1,
            [EnumerationValue("SITE")]
            SiteKey = 2,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 3
         }

         public enum GeneratePromptPrograms_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// Ordinal order is "HTML4" &lt; "HTML4S" &lt; "HTML5" &lt; "None" &lt; "XHTML1".
         /// DoNotSpecify is therefore 3 and sits between the HTML and XHTML members.
         /// </summary>
         public enum HtmlDocumentType_Enum
         {
            [EnumerationValue("HTML4")]
            Html401Transitional = 0,
            [EnumerationValue("HTML4S")]
            Html401Strict = 1,
            [EnumerationValue("HTML5")]
            Html5 = 2,
            [EnumerationValue("None")]
            DoNotSpecify = 3,
            [EnumerationValue("XHTML1")]
            Xhtml10Transitional = 4
         }

         /// <summary>
         /// The member names and stored strings share no words. Authorization is stored as
         /// "SecurityHigh", Authentication as "SecurityLow" and None as "SecurityNone", the same
         /// strings as PRC.IntegratedSecurityLevel_Values.
         /// </summary>
         public enum IntegratedSecurityLevel_Enum
         {
            [EnumerationValue("SecurityHigh")]
            Authorization = 0,
            [EnumerationValue("SecurityLow")]
            Authentication = 1,
            [EnumerationValue("SecurityNone")]
            None = 2
         }

         public enum NullsBehavior_Enum
         {
            [EnumerationValue("idNB_Current")]
            CurrentVersion = 0,
            [EnumerationValue("idNB_Ver8AndPrior")]
            Version80AndPriorDeprecated = 1
         }

         public enum OnSessionTimeout_Enum
         {
            [EnumerationValue("Ignore")]
            Ignore = 0,
            [EnumerationValue("Warn")]
            Warn = 1
         }

         /// <summary>
         /// The numbers follow ordinal order of the stored strings, not meaning. Uppercase 'M' (77)
         /// sorts before lowercase 'n' (110), so the order is "None", "Secure", "UMPV", "Unsecure".
         /// That makes UseEnvironmentPropertyValue 2 and UnsecureHttp 3, even though the Values
         /// class lists UMPV before Unsecure too. Convert through the stored string, never by
         /// casting the integer from another enumeration.
         /// </summary>
         public enum ProtocolSpecification_Enum
         {
            [EnumerationValue("None")]
            DoNotSpecify = 0,
            [EnumerationValue("Secure")]
            SecureHttps = 1,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 2,
            [EnumerationValue("Unsecure")]
            UnsecureHttp = 3
         }

         /// <summary>
         /// These are the same stored strings as PRC.ReportOutput_Values, numbered alphabetically:
         /// ASK 0, FIL 1, PRN 2, SCR 3.
         /// </summary>
         public enum ReportOutput_Enum
         {
            [EnumerationValue("ASK")]
            AskUser = 0,
            [EnumerationValue("FIL")]
            OnlyToFile = 1,
            [EnumerationValue("PRN")]
            OnlyToPrinter = 2,
            [EnumerationValue("SCR")]
            OnlyToScreen = 3
         }

         public enum StopOnError_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         public enum TranslationType_Enum
         {
            [EnumerationValue("None")]
            NoTranslation = 0,
            [EnumerationValue("RunTime")]
            RunTime = 1,
            [EnumerationValue("Static")]
            Static = 2
         }

         public enum UrlAccess_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// The stored strings are lower case "all" and "one". Under case-sensitive comparison,
         /// "All" from PRC.Confirmation_Values is a different value.
         /// </summary>
         public enum ValidationMessageDisplay_Enum
         {
            [EnumerationValue("all")]
            AllAtOnce = 0,
            [EnumerationValue("one")]
            OneAtATime = 1
         }

         public enum ValidationMessageOverlapAdjacentControls_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// Lower case stored strings, numbered alphabetically: bottom 0, left 1, right 2, top 3.
         /// </summary>
         public enum ValidationMessagePosition_Enum
         {
            [EnumerationValue("bottom")]
            Bottom = 0,
            [EnumerationValue("left")]
            Left = 1,
            [EnumerationValue("right")]
            Right = 2,
            [EnumerationValue("top")]
            Top = 3
         }

         public enum WebFormDefaults_Enum
         {
            /// <summary>
            /// Every other enumeration in this file gives EnumerationValue a string, but this one
            /// gives it an integer. The stored value of ResponsiveWebDesign is therefore 0 and that
            /// of PreviousVersionsCompatible is 1, the same as the member numbers. Text such as
            /// "ResponsiveWebDesign" is not what is stored.
            /// </summary>
            [EnumerationValue(0)]
            ResponsiveWebDesign = 0,
            [EnumerationValue(1)]
            PreviousVersionsCompatible = 1,
         }

         /// <summary>
         /// These stored strings match PRC.WebSecurityLevel_Values: High 0, Medium 1, UMPV 2.
         /// </summary>
         public enum WebSecurityLevel_Enum
         {
            [EnumerationValue("High")]
            High = 0,
            [EnumerationValue("Medium")]
            Medium = 1,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 2
         }

         /// <summary>
         /// "COMPATIBLE" sorts before "SMOOTH", so PreviousVersionsCompatible is 0 and Smooth is 1.
         /// </summary>
         public enum WebUserExperience_Enum
         {
            [EnumerationValue("COMPATIBLE")]
            PreviousVersionsCompatible = 0,
            [EnumerationValue("SMOOTH")]
            Smooth = 1
         }

         /// <summary>
         /// A shorter string that is a prefix of a longer one sorts first. The include-time-zone
         /// value is therefore 1 and the one ending in "AndMillis" is 2.
         /// </summary>
         public enum XmlDateSerialization_Enum
         {
            [EnumerationValue("idXmlDateDefaultFormat")]
            DateTime = 0,
            [EnumerationValue("idXmlDateIncludeTimeZone")]
            DateTimeWithTimezone = 1,
            [EnumerationValue("idXmlDateIncludeTimeZoneAndMillis")]
            DateTimeWithTimezoneAndMilliseconds = 2
         }

         /// <summary>
         /// The member names do not repeat the stored strings: EmptyTag is "idXmlIncludeAlways",
         /// NilTag is "idXmlIncludeAsNil" and NoTag is "idXmlIncludeNotNull". Look members up by
         /// the attribute, never by name.
         /// </summary>
         public enum XmlNullSerialization_Enum
         {
            [EnumerationValue("idXmlIncludeAlways")]
            EmptyTag = 0,
            [EnumerationValue("idXmlIncludeAsNil")]
            NilTag = 1,
            [EnumerationValue("idXmlIncludeNotNull")]
            NoTag = 2
         }
      }
      public class OBJECTIVEC
      {
         public const String BlankWhenEmpty = "BLANK_EMPTY_DATE";
         /// <summary>
         /// TransactionalIntegrity is stored under "COMMITMENT". That key is separate from
         /// PRC.Commitment, which uses "TRNCMT".
         /// </summary>
         public const String TransactionalIntegrity = "COMMITMENT";
         public const String CreateDatabaseOptions = "CreateDataBaseOptions";
         public const String DateFormatInCtodFunction = "CTOD_FMT";
         public const String FirstDayOfWeek = "FIRST_WD_DATEPICKER";
         /// <summary>
         /// This is the same key string as PRC.HelpKeyword.
         /// </summary>
         public const String HelpKeyword = "HelpKeyword";
         public const String EnableDatepicker = "idUSE_WEB_DATEPICKER";
         /// <summary>
         /// This is the same key string, "INITIALIZE_NEW", as
         /// PRC.InitializeNotReferencedAttributes, and both use the No, UMPV and Yes value set.
         /// </summary>
         public const String InitializeNotReferencedAttributes = "INITIALIZE_NEW";
         public const String IsWebGenerator = "IS_WEB_GEN";
         public const String MainDbms = "MAIN_DBMS";
         public const String MainGenerator = "MAIN_GEN";
         public const String ReorganizationOptions = "ReorganizationOptions";
         public const String GeneratorEnabled = "SD_GENERATOR_ENABLED";
         public const String ShowWeekNumbers = "WNUM_DATEPICKER";
         /// <summary>
         /// FirstYearOf20thCentury is stored under the key "YEAR_LIMIT". Only this string
         /// identifies it, so it must not change.
         /// </summary>
         public const String FirstYearOf20thCentury = "YEAR_LIMIT";

         /// <summary>
         /// These are the accepted stored strings for the TransactionalIntegrity key. Each must
         /// equal an EnumerationValue on TransactionalIntegrity_Enum.
         /// </summary>
         public class TransactionalIntegrity_Values
         {
            // Application’s default value of transactional integrity
            public const String AllFilesExceptDataViews = "GX"; 
            public const String AllFiles = "Yes";
            public const String NoFiles = "No";
         }

         /// <summary>
         /// The numbers follow the alphabetical order "GX" &lt; "No" &lt; "Yes", so AllFiles is 2
         /// and NoFiles is 1. TransactionalIntegrity_Values declares them in the opposite order.
         /// Never rely on declaration order in the Values class to find a member number.
         /// </summary>
         public enum TransactionalIntegrity_Enum
         {
            [EnumerationValue("GX")]
            AllFilesExceptDataViews = 0,
            [EnumerationValue("No")]
            NoFiles = 1,
            [EnumerationValue("Yes")]
            AllFiles = 2
         }
         public class DateFormatInCtodFunction_Values
         {
            /// <summary>
            /// "ENG" puts the month first and "SPA" the day first. A trailing 4 on either selects a
            /// four-digit year, and "L" takes the order from the language.
            /// </summary>
            public const String MmDdYy = "ENG";
            public const String MmDdYyyy = "ENG4";
            public const String LanguageDependent = "L";
            public const String DdMmYy = "SPA";
            public const String DdMmYyyy = "SPA4";
            public const String YyyyMmDd = "Y4MD";
            public const String YyMmDd = "YMD";
         }

         /// <summary>
         /// "Y4MD" sorts before "YMD" because '4' precedes 'M'. That gives YyyyMmDd 5 and YyMmDd 6,
         /// and the other members run ENG 0, ENG4 1, L 2, SPA 3, SPA4 4.
         /// </summary>
         public enum DateFormatInCtodFunction_Enum
         {
            [EnumerationValue("ENG")]
            MmDdYy = 0,
            [EnumerationValue("ENG4")]
            MmDdYyyy = 1,
            [EnumerationValue("L")]
            LanguageDependent = 2,
            [EnumerationValue("SPA")]
            DdMmYy = 3,
            [EnumerationValue("SPA4")]
            DdMmYyyy = 4,
            [EnumerationValue("Y4MD")]
            YyyyMmDd = 5,
            [EnumerationValue("YMD")]
            YyMmDd = 6
         }

         /// <summary>
         /// UseEnvironmentPropertyValue is declared last here and is also last in
         /// FirstDayOfWeek_Enum, where it is 2.
         /// </summary>
         public class FirstDayOfWeek_Values
         {
            public const String Monday = "Monday";
            public const String Sunday = "Sunday";
            
            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         public class EnableDatepicker_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class InitializeNotReferencedAttributes_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class ShowWeekNumbers_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// The alphabetical numbering places UseEnvironmentPropertyValue between the other two: No
         /// = 0, UMPV = 1, Yes = 2. FirstDayOfWeek_Enum differs because "UMPV" sorts last there, so
         /// the same member is 2. Casting one enumeration's integer into another therefore changes
         /// the meaning; go through the stored string instead.
         /// </summary>
         public enum EnableDatepicker_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         public enum FirstDayOfWeek_Enum
         {
            [EnumerationValue("Monday")]
            Monday = 0,
            [EnumerationValue("Sunday")]
            Sunday = 1,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 2
         }

         public enum InitializeNotReferencedAttributes_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         public enum ShowWeekNumbers_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }
      }
      /// <summary>
      /// Procedure type information
      /// </summary>
      public partial class PRC
      {
         /// <summary>
         /// Source Generator for sources generated by this procedure.
         /// </summary>
         public const String Generator = "AppGenerator";
         /// <summary>
         /// EldeRen theme DLL Icon Index.
         /// </summary>
         public const String ApplicationIcon = "AppIcon";
         /// <summary>
         /// DLL or JAR used to delimited the application (GXE file).
         /// </summary>
         public const String Location = "AppLocation";
         /// <summary>
         /// Application title.
         /// </summary>
         public const String ApplicationTitle = "AppTitle";
         /// <summary>
         /// This property is used only with the former Web PADs, now replaced by the 
         /// themes. It is present only for compatibility with models that contain web 
         /// transactions from the 2006 version or earlier. See Compatibility. The default 
         /// value has been set to div-000.
         /// </summary>
         public const String AutocenterObjectsIn00 = "AUTOCENTER";
         /// <summary>
         /// Use this option to specify whether user is alerted with a sound. 
         /// </summary> 
         public const String BeepOnMessages = "BEEPONMSG";
         /// <summary>
         /// In general (the default option value), calls between objects are made using 
         /// their protocol. This option allows making the object behave as if all calls were 
         /// made in command line, that is, without the protocol. This change only harms a 
         /// call from outside the boundaries of the main program.
         /// </summary>
         public const String CallProtocol = "CALL_PROTOCOL";
         /// <summary>
         /// Use this attribute to  allow or not the user to cancel a processing (report for 
         /// printing purpose), pressing the CNL key. By default it appears as YES.
         /// </summary>
         public const String AllowUserToCancelProcessing = "CANCEL";
         /// <summary>
         /// Use this property specify  when a commit is automatically done when an object 
         /// ends.  Changes made to the database from that object, and those made from any 
         /// other object executed by that object, will be persisted into the database as soon 
         /// as the object (it can be a main program or another object called by a main 
         /// program) is closed.
         /// </summary>
         public const String CommitOnExit = "CommitOnExit";
         /// <summary>
         /// Use this property to specify whether the HTML is compressed before it's sent 
         /// from the application server to the client. The most recent versions (released in 
         /// the early 2000s) support compressed HTML, providing much faster Web 
         /// communications for long HTML pages. 
         /// </summary>
         public const String AutoCompressHttpTraffic = "COMPRESS_HTML";
         /// <summary>
         /// Use this attribute to specify whether an additional message box will be 
         /// displayed, asking the user whether he/she actually wants to escape from the 
         /// program.
         /// </summary>
         public const String CompatibilityConfirmation = "CONFIRM";
         /// <summary>
         /// Use this attribute to specify when to confirm transactions (Yes, No, or First), 
         /// which is equivalent to their Confirm option in the Events part. 
         /// </summary>
         public const String Confirmation = "ConfirmTransaction";
         /// <summary>
         /// Use this property to specify whether the SELECT command created by the 
         /// EldeRen should use the FOR UPDATE clause with Oracle databases to improve 
         /// the performance when concurrent transactions occur.
         /// </summary>
         public const String GenerateForUpdateClause = "CS_ORA_FORUPD";
         /// <summary>
         /// Use this option when EldeRen produces joins between the tables. Here you 
         /// determine if the joins will be processed on the server side or on the client side.
         /// </summary>
         public const String JoinManagement = "DBMS_JOINS";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String VallevanMetadata = "VALLEVAN_METADATA";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String VallevanType = "VALLEVAN_TYPE";
         /// <summary>
         /// Object description text. This text can be edited at KB level using the Object 
         /// properties window and appears in the object's TRN file. 
         /// </summary>
         public const String Description = "Description";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklActions = "DKL_ACTIONS";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklCustomProperties = "DKL_CUSTOM_PROPERTIES";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklDatasetTouse = "DKL_DATASET_TOUSE";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklDependenciesProps = "DKL_DEPENDENCIES_PROPS";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String VallevanLayout = "DKL_LAYOUT";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String ReadUncommitedForDataProvider = "DKL_READ_UNCOMMITED_DP";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String ReferenceByCandidateKey = "DKL_REF_BY_CANDIDATE";
         /// <summary>
         /// Not supported
         /// </summary>
         public const String Security = "DKL_ROLES";
         /// <summary>
         /// Functionality
         /// </summary>
         public const String DklVersion = "DKL_VERSION";
         /// <summary>
         /// When selected, executes this procedure in a new transaction and thus, 
         /// independently of the transaction containing it. 
         /// </summary>
         public const String ExecuteInNewLuw = "EXECUTE_IN_NEW_UTL";
         /// <summary>
         /// Set this property to use native SOAP support provided by Java on Java and iSeries generation
         /// </summary>
         public const String UseNativeSoap = "ExposeUsingNativeSoapSupport";
         /// <summary>
         /// Name of the folder containing the object being opened, or its closest antecedent
         /// </summary>
         public const String Folder = "Folder";
         /// <summary>
         /// Now that CoolGen generation has been discontinued, this field should always 
         /// have the value No. 
         /// </summary>
         public const String GenerateIleRpgForIseries = "GENERATE_ILE";
         /// <summary>
         /// Sets whether the object will be generated.
         /// </summary>
         public const String GenerateObject = "GenerateObject";
         /// <summary>
         /// Sets a context help that is related to the procedure. The topic indicated here 
         /// will be automatically displayed, if is found in the Help file, when the user is 
         /// in a procedure and presses [F1].
         /// </summary>
         public const String HelpKeyword = "HelpKeyword";
         /// <summary>
         /// Use this property to specify if you want to use secure or unsecure http protocol 
         /// to send and receive messages.  
         /// <para>
         /// Secure HTTP specifies a secure communication performed in the application 
         /// layer.
         /// </para>
         /// <para>
         /// Secure HTTP is useful if you want to enable integrity, confidentiality and 
         /// authentication of secure information requests, as well as make a secure 
         /// communication of financial information, organizational control,  etc.
         /// </para>
         /// </summary>
         public const String ProtocolSpecification = "HTTP_PROTOCOL";
         /// <summary>
         /// Set this property to specify the Connection Factory Jndi name. 
         /// </summary>
         public const String ConnectionFactoryJndiName = "idCON_FACTORY_JNDI_Name";
         /// <summary>
         /// The values for this key are the "id"-prefixed strings in ConnectivitySupport_Values.
         /// </summary>
         public const String ConnectivitySupport = "idConnectivitySupport";
         /// <summary>
         /// Specifies a destination for the Queue. 
         /// </summary>
         public const String DestinationJndiName = "idDEST_JNDI_Name";
         /// <summary>
         /// Specifies the destination type for the queue.  
         /// </summary>
         public const String DestinationType = "idDEST_Type";
         /// <summary>
         /// This property is read-only. Use this information after you have set the 
         /// procedure to generate a EJB parameter.  
         /// </summary>
         public const String ExposeAsEnterpriseJavaBean = "idISBCEJB";
         /// <summary>
         /// Use this property to expose this procedure in the Web Services.
         /// </summary>
         public const String ExposeAsWebService = "idISPRCWEBSERVICE";
         /// <summary>
         /// Set this property to specify the Jndi name. 
         /// </summary>
         public const String JndiName = "idJNDI_Name";
         /// <summary>
         /// This property defines what is the transaction attribute when the SOA 
         /// “container” is used. 
         /// </summary>
         public const String TransactionAttribute = "idTRN_Attribute";
         /// <summary>
         /// Specifies the transaction type. 
         /// </summary>
         public const String TransactionType = "idTRN_Type";
         /// <summary>
         /// This property allows to initialize not referenced attributes in Java or C# code.
         /// </summary>
         public const String InitializeNotReferencedAttributes = "INITIALIZE_NEW";
         /// <summary>
         /// By changing the security access level you change the information controlled by 
         /// the security.
         /// </summary>
         public const String IntegratedSecurityLevel = "IntegratedSecurityLevel";
         /// <summary>
         /// The key for encrypting or decoding the calling parameters.From Ver. 8, this is
         /// always blank.  
         /// </summary>
         public const String SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";
         /// <summary>
         ///  The client’s ID. From Ver. 8, this is always blank.  
         /// </summary>
         public const String SecurityClientId = "IntegratedSecurityObjClientID";
         /// <summary>
         /// The client’s unique word for the procedure. This word defines the security when 
         /// applied together with the Client ID. From Ver. 8, this is always blank.  
         /// </summary>
         public const String SecurityClientSecret = "IntegratedSecurityObjClientSecret";
         /// <summary>
         /// The Security Prefix is the object id (if >32767) concatenated to this property which 
         /// is the first word of the id to assume. From Ver. 8, this is always blank.  
         /// </summary>
         public const String PermissionPrefix = "IntegratedSecurityPermissionPrefix";
         /// <summary>
         /// Use this property to specify if the procedure will be a program in the JavaScript
         /// code. 
         /// </summary>
         public const String ExposeAsClientSideScript = "IS_CS_SCRIPT";
         /// <summary>
         /// Sets that the object is the main one. This option has no practical use for the 
         /// developer; its sole use is to define the main object to the Tools, in the Web 
         /// communication.
         /// </summary>
         public const String MainProgram = "IsMain";
         /// <summary>
         /// Set the join type to be generated. You have the following options: Outer, 
         /// Natural, or Default for Server.
         /// </summary>
         public const String JoinType = "JOIN_TYPE";
         /// <summary>
         /// Object ID. This number does not appear in any KB window, and is used 
         /// internally as the value of one of the primary key fields in the underlying 
         /// database.
         /// </summary>
         public const String ObjId = "Key";
         /// <summary>
         /// Set this property to YES when you want a page footer line to be printed 
         /// also on the monitor, after the last line of a report.
         /// </summary>
         public const String FooterOnLastPage = "LSTPFOOT";
         /// <summary>
         /// Object name. This property differs from the main Object name property than 
         /// it can be modified. 
         /// </summary>
         public const String Name = "Name";
         /// <summary>
         /// This property defines whether a variable or attribute is set to a NULL value in 
         /// the database if it is set to 0, an empty string or a blank date or time.
         /// </summary>
         public const String GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
         /// <summary>
         /// Use this property to indicate if the procedure was a private one, but is now a 
         /// public procedure.
         /// </summary>
         public const String WasPrivateObject = "ObjAlreadyPrivate";
         /// <summary>
         /// The Author property is no longer used. To view the object's author, use the 
         /// Properties window after you select the object in the Knowledge Base Navigator, 
         /// or right-click on the object in the Navigator and from the resulting shortcut 
         /// menu, select Object History.
         /// </summary>
         public const String Buyer = "ObjBuyer";
         /// <summary>
         /// The property is no longer used. You can add the desired notice in the Text 
         /// comments property located in the header (Attributes).
         /// </summary>
         public const String Copyright = "ObjCopyright";
         /// <summary>
         /// This property is used to specify the metadata associated to this procedure.
         /// </summary>
         public const String ObjectMetadata = "OBJECT_METADATA";
         /// <summary>
         /// The property is no longer used. Commands used in PAD objects should now be 
         /// placed in their XML file. 
         /// </summary>
         public const String IsStyle = "ObjIsStyle";
         /// <summary>
         /// Use this property to describe the program and make any specific observations. 
         /// </summary>
         public const String Purpose = "ObjPurpose";
         /// <summary>
         /// When the Optimize Copy option is set, EldeRen optimizes the generated copy 
         /// commands considering that the target tables may be empty, and has a unique 
         /// index inherited from the primary key of the source table.
         /// </summary>
         public const String CopyTableGroups = "Optimize_copy";
         /// <summary>
         /// Controls whether the report is directed to the printer, to a file, to the screen, or 
         /// allows the user to decide when the report runs.
         /// </summary>
         public const String ReportOutput = "OUTPUT";
         /// <summary>
         /// Use this field to specify if you want to printed in the client or server.
         /// </summary>
         public const String OutputDeviceLocation = "OUTPUT_DEV_LOC";
         /// <summary>
         /// Use this property to specify if the report has a customizable layout.
         /// If you change this property value after the report client object 
         /// was generated you must regenerate the client object.
         /// </summary>
         public const String CustomizableLayout = "PRINT_CUST_LAYOUT";
         /// <summary>
         /// This property marks the object as private.  A private object can not be 
         /// called by other objects, only the ones in the same main program.
         /// </summary>
         public const String PrivateObject = "PrivateObject";
         /// <summary>
         /// Use this property to specify if you want to use the .NET code generation 
         /// engine (DDSS) to get better performance. It is necessary  to generate 
         /// the client object again to apply the changes. 
         /// </summary>
         public const String PrintUsingDdss = "PRT_DDS";
         /// <summary>
         /// The property is not available for change. Value is No for PRCs (APIs).
         /// </summary>
         public const String PublicMethods = "PublicMethods";
         /// <summary>
         /// Use this property to expose this procedure as a RESTFul service.
         /// </summary> 
         public const String RestProtocol = "REST";
         /// <summary>
         /// Specify the database type of session:
         /// <para>
         /// None,
         /// </para>
         /// <para>
         /// ReadOnly (RO),
         /// </para>
         /// <para>
         /// ReadWrite (RW)
         /// </para>
         /// </summary>
         public const String SessionType = "sessiontype";
         /// <summary>
         /// Opens the signatures window to see the signatures of this object vs. the signatures 
         /// of the referenced objects.
         /// </summary>
         public const String Signatures = "Signatures";
         /// <summary>
         /// Specifies how you will access the procedure using web services clients (SOAP). 
         /// This protocol works on HTTP; it accepts XML objects in the request and 
         /// generates XML objects in the response.
         /// </summary>
         public const String SoapProtocol = "SOAP";
         /// <summary>
         /// If C, the procedure continues its execution after receiving an error while calling 
         /// a procedure via SOAP.
         ///  If R, executes the Message on Error action and ends. 
         /// </summary>
         public const String CancelCallerExecutionOnError = "SOAP_CANCELERROR";
         /// <summary>
         /// Namespace exposed on .NET web services. Is always the 
         /// name of the exposed object, eg 
         /// http://tempuri.org/HelloElderenWorld/Service1. From 
         /// EldeRen ver 11 on, this property has not been 
         /// editable.
         /// 
         /// </summary>
         public const String ExposedNamespace = "SOAP_NAMESPACE";
         /// <summary>
         /// This property is used to specify those warnings to be disabled for this procedure an d use 
         /// the standard ones.
         /// </summary>
         public const String DisabledWarnings = "SPC_WARNINGS_DISABLED";
         /// <summary>
         /// It controls the type of functions can be used in this procedure.
         /// A procedure that does not have this property enabled will compile a source 
         /// with specific code to that language/environment.
         /// </summary>
         public const String StandardFunctions = "STD_FUNC_OBJECT";
         /// <summary>
         /// THe selected theme will overwrites the theme defined at level of Model/Knowledge base
         /// for this object.
         /// </summary>
         public const String Theme = "Theme";
         /// <summary>
         /// Use this property to specify whether a transaction must be executed as a 
         /// transaction or it will be converted again into a procedure.
         /// </summary>
         public const String Commitment = "TRNCMT";
         /// <summary>
         /// Use this property to specify where the parameters should be encrypted.
         /// </summary>
         public const String EncryptUrlParameters = "USE_ENCRYPTION";
         /// <summary>
         /// This property is used to specify the user metadata associated to this procedure.
         /// </summary>
         public const String UserMetadata = "USER_METADATA";
         /// <summary>
         /// By changing the security access level you change the information controlled by 
         /// the security.
         /// </summary>
         public const String WebSecurityLevel = "WEB_SECURITY_LEVEL";
         public const String WorkflowMetadata = "WORKFLOW_METADATA";

         /// <summary>
         /// The No, UMPV and Yes sets from here on match their _Enum counterparts string for
         /// string. In each of those enumerations "UMPV" takes the number 1.
         /// </summary>
         public class AutocenterObjectsIn00_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class BeepOnMessages_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// These match CallProtocol_Enum, which is numbered alphabetically: CLINE 0, EJB 1, HTTP
         /// 2, INTERNAL 3, SOAP 4.
         /// </summary>
         public class CallProtocol_Values
         {
            public const String CommandLine = "CLINE";
            public const String EnterpriseJavaBean = "EJB";
            public const String Http = "HTTP";
            public const String Internal = "INTERNAL";
            public const String Soap = "SOAP";
         }
         /// <summary>
         /// Upper case "NO" and "YES", unlike the "No" and "Yes" used by most value sets here.
         /// Equality on these strings is case sensitive.
         /// </summary>
         public class AllowUserToCancelProcessing_Values
         {
            public const String No = "NO";
            public const String Yes = "YES";
         }

         public class CommitOnExit_Values
         {
            public const String No = "No";
            public const String Yes = "Yes";
         }


         /// <summary>
         /// These strings match AutoCompressHttpTraffic_Enum, where UseEnvironmentPropertyValue is
         /// 1 even though it is declared last here.
         /// </summary>
         public class AutoCompressHttpTraffic_Values
         {
            public const String No = "No";
            public const String Yes = "Yes";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         public class CompatibilityConfirmation_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// These strings match Confirmation_Enum, where "NoFirst" is 1 and "None" is 2.
         /// </summary>
         public class Confirmation_Values
         {
            public const String AlwaysPrompt = "All";
            public const String DoNotPromptOnFirstLevel = "NoFirst";
            public const String NeverPrompt = "None";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         public class GenerateForUpdateClause_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class JoinManagement_Values
         {
            /// <summary>
            /// Joining on the client is stored as the plain "No", and joining on the server (below)
            /// as "Yes". A stored "Yes" or "No" under JoinManagement therefore means server or
            /// client, not an on/off switch.
            /// </summary>
            public const String JoinTablesOnTheClient = "No";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String JoinTablesOnTheServer = "Yes";
         }

         /// <summary>
         /// These are the standard No, UMPV and Yes strings, identical to those in the other
         /// three-way sets.
         /// </summary>
         public class ReadUncommitedForDataProvider_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class UseNativeSoap_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class GenerateIleRpgForIseries_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// These are the same four strings as MODEL.ProtocolSpecification_Enum, where "UMPV" is 2
         /// and "Unsecure" is 3.
         /// </summary>
         public class ProtocolSpecification_Values
         {
            public const String DoNotSpecify = "None";
            public const String SecureHttps = "Secure";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String UnsecureHttp = "Unsecure";
         }

         /// <summary>
         /// These match ConnectivitySupport_Enum: idInherit 0, idOffline 1, idOnline 2.
         /// </summary>
         public class ConnectivitySupport_Values
         {
            public const String Inherit = "idInherit";
            public const String Offline = "idOffline";
            public const String Online = "idOnline";
         }

         /// <summary>
         /// These match DestinationType_Enum: Queue 0, Topic 1.
         /// </summary>
         public class DestinationType_Values
         {
            public const String Queue = "idDEST_Type_QUEUE";
            public const String Topic = "idDEST_Type_TOPIC";
         }

         /// <summary>
         /// Each of the six strings carries the "idTRN_Attribute_" prefix followed by the
         /// upper-case attribute name.
         /// </summary>
         public class TransactionAttribute_Values
         {
            public const String Mandatory = "idTRN_Attribute_MANDATORY";
            public const String Never = "idTRN_Attribute_NEVER";
            public const String NotSupported = "idTRN_Attribute_NOTSUPPORTED";
            public const String Required = "idTRN_Attribute_REQUIRED";
            public const String RequiresNew = "idTRN_Attribute_REQUIRESNEW";
            public const String Supports = "idTRN_Attribute_SUPPORTS";
         }

         public class TransactionType_Values
         {
            /// <summary>
            /// Object is stored as "idTRN_Type_BEAN" and Container as "idTRN_Type_CONTAINER". Only
            /// the second shares its word with the member name.
            /// </summary>
            public const String Object = "idTRN_Type_BEAN";
            public const String Container = "idTRN_Type_CONTAINER";
         }

         public class InitializeNotReferencedAttributes_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// The same three strings appear on MODEL.IntegratedSecurityLevel_Enum. Authorization
         /// sorts first there and is 0.
         /// </summary>
         public class IntegratedSecurityLevel_Values
         {
            public const String Authorization = "SecurityHigh";
            public const String Authentication = "SecurityLow";
            public const String None = "SecurityNone";
         }

         public class ExposeAsClientSideScript_Values
         {
            public const String No = "No";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// "Default", "Natural" and "Outer" are stored as given. UseEnvironmentPropertyValue
         /// shares the "UMPV" string used by every other value set here.
         /// </summary>
         public class JoinType_Values
         {
            public const String UseDefaultForServer = "Default";
            public const String NaturalJoin = "Natural";
            public const String OuterJoin = "Outer";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         /// <summary>
         /// Upper case "NO" and "YES", matching FooterOnLastPage_Enum. They do not equal "No" and
         /// "Yes" under ordinal comparison.
         /// </summary>
         public class FooterOnLastPage_Values
         {
            public const String No = "NO";
            public const String Yes = "YES";
         }

         /// <summary>
         /// Only No and Yes are offered here besides "UMPV", so there is no separate always-null
         /// string.
         /// </summary>
         public class GenerateNullForNullvalue_Values
         {
            public const String No = "No";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";

         }

         /// <summary>
         /// "UMPV" sorts after "Never", so UseEnvironmentPropertyValue is 3 in
         /// CopyTableGroups_Enum.
         /// </summary>
         public class CopyTableGroups_Values
         {
            /// <summary>
            /// Stored as "Alway". Keep this spelling identical to the EnumerationValue on
            /// CopyTableGroups_Enum.Always, since matching is by exact string.
            /// </summary>
            public const String Always = "Alway";

            public const String IfNoUniqueIndex = "IfNoUniqueIndex";

            public const String Never = "Never";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         /// <summary>
         /// These are the same four strings as MODEL.ReportOutput_Enum.
         /// </summary>
         public class ReportOutput_Values
         {
            public const String AskUser = "ASK";
            public const String OnlyToFile = "FIL";
            public const String OnlyToPrinter = "PRN";
            public const String OnlyToScreen = "SCR";
         }

         public class OutputDeviceLocation_Values
         {
            /// <summary>
            /// Upper case "CLIENT" and "SERVER". Comparison on these strings is case sensitive.
            /// </summary>
            public const String Client = "CLIENT";
            public const String Server = "SERVER";
         }

         public class CustomizableLayout_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         public class PrintUsingDdss_Values
         {
            public const String No = "No";
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String Yes = "Yes";
         }

         /// <summary>
         /// The stored values are upper case "NONE", "RO" and "RW". The key they belong to,
         /// "sessiontype", is lower case, and both must match exactly.
         /// </summary>
         public class SessionType_Values
         {
            public const String None = "NONE";
            public const String ReadOnly = "RO";
            public const String ReadWrite = "RW";
         }

         /// <summary>
         /// Upper case "NO" and "YES", matching CancelCallerExecutionOnError_Enum.
         /// </summary>
         public class CancelCallerExecutionOnError_Values
         {
            public const String No = "NO";
            public const String Yes = "YES";
         }

         public class StandardFunctions_Values
         {
            /// <summary>
            /// AllowNonStandardFunctions is stored as "No" and OnlyStandardFunctions as "Yes". The
            /// stored answer is about restricting to standard functions, so "Yes" is the stricter
            /// setting.
            /// </summary>
            public const String AllowNonStandardFunctions = "No";

            // Same value as the Application Environment Property
            public const String UseEnvironmentPropertyValue = "UMPV";
            public const String OnlyStandardFunctions = "Yes";
         }

         /// <summary>
         /// Disabled is stored as "NO" and Enabled as "YES", in upper case. The member names do not
         /// appear in the stored value.
         /// </summary>
         public class Commitment_Values
         {
            public const String Disabled = "NO";
            public const String Enabled = "YES";
         }

         /// <summary>
         /// These are the same four strings as both EncryptUrlParameters_Enum types. Only "NO"
         /// differs in case from the corresponding member name.
         /// </summary>
         public class EncryptUrlParameters_Values
         {
            /// <summary>
            /// Upper case "NO", while the other members use upper case "SESSION", "SITE" and
            /// "UMPV". A mixed-case "No" is not one of these values.
            /// </summary>
            public const String No = "NO";
            public const String SessionKey = "SESSION";
            public const String SiteKey = "SITE";
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         /// <summary>
         /// These are the same three strings as MODEL.WebSecurityLevel_Enum.
         /// </summary>
         public class WebSecurityLevel_Values
         {
            public const String High = "High";
            public const String Medium = "Medium";
            public const String UseEnvironmentPropertyValue = "UMPV";
         }

         /// <summary>
         /// The stored strings are upper case "NO" and "YES". C# string equality is case sensitive,
         /// so a stored value compared with CommitOnExit_Values.Yes ("Yes") never matches. Compare
         /// against this enumeration's own strings.
         /// </summary>
         public enum AllowUserToCancelProcessing_Enum
         {
            [EnumerationValue("NO")]
            No = 0,
            [EnumerationValue("YES")]
            Yes = 1
         }

         public enum AutoCompressHttpTraffic_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         public enum AutocenterObjectsIn00_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         public enum BeepOnMessages_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         /// <summary>
         /// The numbers match the alphabetical order of the CallProtocol_Values strings, so Soap is
         /// 4.
         /// </summary>
         public enum CallProtocol_Enum
         {
            [EnumerationValue("CLINE")]
            CommandLine = 0,
            [EnumerationValue("EJB")]
            EnterpriseJavaBean = 1,
            [EnumerationValue("HTTP")]
            Http = 2,
            [EnumerationValue("INTERNAL")]
            Internal = 3,
            [EnumerationValue("SOAP")]
            Soap = 4
         }

         /// <summary>
         /// Upper case "NO" and "YES", the same strings as CancelCallerExecutionOnError_Values.
         /// </summary>
         public enum CancelCallerExecutionOnError_Enum
         {
            [EnumerationValue("NO")]
            No = 0,
            [EnumerationValue("YES")]
            Yes = 1
         }

         public enum CommitOnExit_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// "NO" maps to Disabled (0) and "YES" to Enabled (1). The case differs from
         /// CommitOnExit_Enum, so the two enumerations cannot share a string lookup.
         /// </summary>
         public enum Commitment_Enum
         {
            [EnumerationValue("NO")]
            Disabled = 0,
            [EnumerationValue("YES")]
            Enabled = 1
         }

         public enum CompatibilityConfirmation_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         /// <summary>
         /// "NoFirst" sorts before "None" because 'F' (70) precedes 'n' (110). This gives
         /// AlwaysPrompt 0, DoNotPromptOnFirstLevel 1, NeverPrompt 2 and
         /// UseEnvironmentPropertyValue 3.
         /// </summary>
         public enum Confirmation_Enum
         {
            [EnumerationValue("All")]
            AlwaysPrompt = 0,
            [EnumerationValue("NoFirst")]
            DoNotPromptOnFirstLevel = 1,
            [EnumerationValue("None")]
            NeverPrompt = 2,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 3
         }

         /// <summary>
         /// Inherit is 0 because "idInherit" sorts before "idOffline" and "idOnline".
         /// </summary>
         public enum ConnectivitySupport_Enum
         {
            [EnumerationValue("idInherit")]
            Inherit = 0,
            [EnumerationValue("idOffline")]
            Offline = 1,
            [EnumerationValue("idOnline")]
            Online = 2
         }

         /// <summary>
         /// The numbers are alphabetical by stored string: "Alway" 0, "IfNoUniqueIndex" 1, "Never"
         /// 2, "UMPV" 3.
         /// </summary>
         public enum CopyTableGroups_Enum
         {
            /// <summary>
            /// The stored string is "Alway", with no trailing s. It must stay identical to
            /// CopyTableGroups_Values.Always, because only that exact string links the constant to
            /// this member. An attribute of "Always" here would never match the constant.
            /// </summary>
            [EnumerationValue("Alway")]
            Always = 0,
            [EnumerationValue("IfNoUniqueIndex")]
            IfNoUniqueIndex = 1,
            [EnumerationValue("Never")]
            Never = 2,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 3
         }

         /// <summary>
         /// Use this property to specify if the report has a customizable layout.
         /// If you change this property value after the report client object 
         /// was generated you must regenerate the client object.
         /// </summary>
         public enum CustomizableLayout_Enum
         {
            /// <summary>
            /// This follows the No = 0, UMPV = 1, Yes = 2 pattern shared with
            /// CustomizableLayout_Values.
            /// </summary>
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }

         /// <summary>
         /// Queue is 0 and Topic is 1, following the string order of their stored values.
         /// </summary>
         public enum DestinationType_Enum
         {
            [EnumerationValue("idDEST_Type_QUEUE")]
            Queue = 0,
            [EnumerationValue("idDEST_Type_TOPIC")]
            Topic = 1
         }

         /// <summary>
         /// The strings and numbers are identical to MODEL.EncryptUrlParameters_Enum. Keep both in
         /// step for the reason noted there.
         /// </summary>
         public enum EncryptUrlParameters_Enum
         {
            [EnumerationValue("NO")]
            No = 0,
            [EnumerationValue("SESSION")]
            SessionKey = 1,
            [EnumerationValue("SITE")]
            SiteKey = 2,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 3
         }

         public enum ExposeAsClientSideScript_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("Yes")]
            Yes = 1
         }

         /// <summary>
         /// Upper case "NO" and "YES", the same strings as FooterOnLastPage_Values.
         /// </summary>
         public enum FooterOnLastPage_Enum
         {
            [EnumerationValue("NO")]
            No = 0,
            [EnumerationValue("YES")]
            Yes = 1
         }

         /// <summary>
         /// No = 0, UMPV = 1, Yes = 2, matching GenerateForUpdateClause_Values.
         /// </summary>
         public enum GenerateForUpdateClause_Enum
         {
            [EnumerationValue("No")]
            No = 0,
            [EnumerationValue("UMPV")]
            UseEnvironmentPropertyValue = 1,
            [EnumerationValue("Yes")]
            Yes = 2
         }
      }
   }
}
