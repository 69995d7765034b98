/*
 * Holds the literal strings the GAM package shares. These are the names of properties read at
 * environment, model, object and application level, a preference key, event identifiers, and fixed
 * values such as security levels, DBMS identifiers, file and folder names, and brace-delimited
 * tags. Nested static classes group the names by where the property is kept, so callers write
 * GAMConstants.Properties.Object.ClientId and so on. Members declared const are copied into
 * calling code when it compiles, while the static readonly fields are read when the program runs.
 */
using System;

namespace Jalnora.Packages.GAM
{
    /// <summary>
    /// All members are constants or nested static classes, so nothing here needs an instance, and
    /// internal limits use to this assembly.
    /// </summary>
    internal class GAMConstants
    {
        public const string LIBRARY_NAME = "GAM";
        /// <summary>
        /// In a regular C# literal each doubled backslash is one character, so the run-time value
        /// is \MODEL\Integrated Security with two single backslashes.
        /// </summary>
        public const string LIBRARY_ENVIRONMENT_GROUP_NAME = "\\MODEL\\Integrated Security";

        public const string EVENT_BEFORE_DEPLOY = "event://Package/GAM/BeforeDeploy";
        public const string EVENT_BEFORE_INSTALL_API = "event://Package/GAM/BeforeInstallApi";

        public static class Properties
        {
            /// <summary>
            /// These names are static readonly rather than const, so they cannot serve as switch
            /// case labels or attribute arguments, and a changed value reaches callers without
            /// recompiling them.
            /// </summary>
            public static class Environment
            {
                public static readonly string ReorganizeGamDatabase = "ReorganizeGamDatabase";
                public static readonly string RepositoryId = "IntegratedSecurityRepositoryId";
                public static readonly string IntegratedSecurityAdministratorUserName = "IntegratedSecurityAdministratorUserName";
                public static readonly string IntegratedSecurityAdministratorUserPassword = "IntegratedSecurityAdministratorUserPassword";
                public static readonly string IntegratedSecurityConnectionUserName = "IntegratedSecurityConnectionUserName";
                public static readonly string IntegratedSecurityConnectionUserPassword = "IntegratedSecurityConnectionUserPassword";
                /// <summary>
                /// Holds the same text as Object.ObjectLevel; the two names differ only in the
                /// nested class that holds them, so comparing them by value gives equal.
                /// </summary>
                public static readonly string IntegratedSecurityLevel = "IntegratedSecurityLevel";
                public static readonly string IntegratedSecurityPermissionPrefix = "IntegratedSecurityPermissionPrefix";
                public static readonly string GeneratedLanguage = "GeneratedLanguage";
                /// <summary>
                /// SOAP, REST and WEB_COMP below are plain strings kept next to this key, while the
                /// HTTP string lives separately as the const Values.CallProtocolHTTP.
                /// </summary>
                public static readonly string CallProtocol = "CALL_PROTOCOL";
                public static readonly string IdISPRCWEBSERVICE = "idISPRCWEBSERVICE";
                public static readonly string IdISBCWEBSERVICE = "idISBCWEBSERVICE";
                public static readonly string IdISWEBSERVICE = "idISWEBSERVICE";
                public static readonly string SOAP = "SOAP";
                public static readonly string REST = "REST";
                public static readonly string WEB_COMP = "WEB_COMP";
            }
            public static class Model
            {
                public static readonly string EnableIntegratedSecurity = "EnableIntegratedSecurity";
                public static readonly string ApplicationID = "IntegratedSecurityApplicationId";
                public static readonly string ObjectLoginSD = "IntegratedSecurityLoginSD";
            }
            public static class Object
            {
                public static readonly string IsMain = "IsMain";
                public static readonly string ObjectLevel = "IntegratedSecurityLevel";
                public static readonly string ClientId = "IntegratedSecurityObjClientID";
                public static readonly string ClientSecret = "IntegratedSecurityObjClientSecret";
                public static readonly string EncryptionKey = "IntegratedSecurityObjClientEncriptionKey";
                public static readonly string AutoregisterAnonymousUser = "IntegratedSecurityAnonymous";
                /// <summary>
                /// Takes its value from SecurityInfoEntity when this nested class is initialized,
                /// so it follows that member instead of holding its own literal.
                /// </summary>
                public static readonly string UpdateSampleOptions = SecurityInfoEntity.UPDATE_SAMPLES_OPTION_PROPERTY_NAME;
            }
            public static class Application
            {
                public static readonly string UpdateApplicationIdAndSecret = "UpdateClientIdAndClientSecret";
            }
        }
        public static class Preferences
        {
            public const string ContinueOnDBVersionError = "GAMContinueOnDBVersionError";
        }

        public static class Values
        {
            /// <summary>
            /// Alias of LIBRARY_NAME, so it changes with it; GAMDataStoreName has the same text but
            /// its own literal, so it does not.
            /// </summary>
            public const string MetadataLibraryName = LIBRARY_NAME;
            public const string GAMDataStoreName = "GAM";
            public const string SecurityHighLevel = "SecurityHigh";
            public const string NoneLevel = "SecurityNone";
            public const string CallProtocolHTTP = "HTTP";
            public const string PEYes = "Yes";
            public const string PENo = "No";
            public const string PermissionWorkWithForSD = "WorkWithDevices";
            /// <summary>
            /// A const initializer may refer to a constant declared further down; the compiler
            /// folds this one to "*.prm".
            /// </summary>
            public const string AllProgramExtensions = "*" + PermissionExtension;
            public const string PermissionExtension = ".prm";
            public const string Classes = "classes";
            public const string ObjectOnAuthenticationFailureSD = "ObjectOnAuthenticationFailureSD";
            public const string ObjectOnAuthenticationFailureWeb = "ObjectOnAuthenticationFailureWeb";
            public const string NotAuthorizedSDObject = "NotAuthorizedSDObject";
            public const string NotAuthorizedWebObject = "NotAuthorizedWebObject";
            public const string ChangePasswordSDObject = "ChangePasswordSDObject";
            public const string CompleteUserDataSDObject = "CompleteUserDataSDObject";
            public const string DBMSIDAs400 = "AS400";
            public const string DBMSIDDb2 = "DB2";
            public const string DBMSIDInformix = "INFORMIX";
            public const string DBMSIDOracle7 = "ORACLE";
            public const string DBMSIDPostgreSQL = "POSTGRESQL";
            public const string DBMSIDMySQL = "MYSQL";
            public const string DBMSIDSQLServer = "SQLSERVER";

            public static class Directory
            {
                public const string LibraryMetadata = "LibraryMetadata";
            }
            public static class File
            {
                public const string ConfigFileTemplate = "Template.client.exe.config";
            }
            public static class Nodes
            {
                public const string ApplicationId = "Id";
            }
            /// <summary>
            /// Each tag carries its curly braces as part of the text, so a search for it must
            /// include them; they are not string.Format indexes like {0}.
            /// </summary>
            public static class Tags
            {
                public const string GAMDbms = "{GAMDbms}";
                public const string GAMPort = "{GAMPort}";
                public const string GAMServer = "{GAMServer}";
                public const string GAMUserName = "{GAMUserName}";
                public const string GAMUserPassword = "{GAMUserPassword}";
                public const string GAMDatabase = "{GAMDatabase}";
                public const string GAMIntegratedSecurity = "{GAMIntegratedSecurity}";
                public const string GAMAddConnection = "{GAMAddConnection}";
                public const string GAMInfxInstance = "{GAMInfxInstance}";
                public const string LanguageName = "{LanguageName}";
                public const string ModelNumber = "{ModelNumber}";
                public const string KBPath = "{KBPath}";
            }
        }
    }
}
