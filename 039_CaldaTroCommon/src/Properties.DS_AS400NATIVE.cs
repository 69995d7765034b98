/*
 * Holds the key texts for a data store's settings as string constants, covering connection, JDBC,
 * library, journal, locking and connection pool settings. Nested _Values classes list the allowed
 * text values for seven of those settings. Unlike the other groups here, it declares no
 * enumerations, only constant values.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public partial class DS_AS400NATIVE
        {
            public const string AccessTechnologyToSet = "ACCESS_TECHNO";
            public const string ConnectionMethod = "CONNECT_METHOD";
            public const string CreateSaveFile = "CREATE_SAVF";
            public const string ShowConnectionDialogInWinForms = "CS_CNTDLG";
            public const string ConnectToServer = "CS_CONNECT";
            public const string DatabaseName = "CS_DBNAME";
            public const string DriverName = "CS_DRVNAME";
            public const string DataSourceName = "CS_DSNAME";
            public const string FileDataSourceName = "CS_FLEDSNAME";
            public const string LibraryList = "CS_LIBL400";
            public const string SqlPackageName = "CS_PACKAGE400";
            public const string SqlPackageLibrary = "CS_PACKGLIB400";
            public const string ListOfExternalStoredProcedures = "CS_RPCPGML";
            public const string ServerName = "CS_SERVER";
            public const string ConnectUsing = "CS_USETOCONNECT";
            public const string CustomJdbcUrl = "DB_URL";
            public const string DateDataTypeDefinition = "DB2400_DATE_DATATYPE";
            public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";
            public const string TimestampLastChange = "DS_LAST_CHANGE";
            public const string DataLibraryName = "DTALIB";
            public const string HelpKeyword = "HelpKeyword";
            /// <summary>
            /// CustomJdbcDriver and UseCustomJdbcUrl have JDBC_CUSTOM texts, while the URL itself
            /// is keyed by CustomJdbcUrl, whose text is "DB_URL".
            /// </summary>
            public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";
            public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";
            public const string JdbcDatasource = "JDBC_DATASOURCE";
            public const string JdbcDriver = "JDBC_DRIVER";
            public const string NameOfJournal = "JRN400";
            public const string LockRetryCount = "LOCK_RETRY";
            public const string OsForIseriesVersion = "OS400_VERSION";
            public const string ProgramsLibraryName = "PGMLIB";
            public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
            /// <summary>
            /// EnableConnectionPooling, Size, RecyclePoolConnections, RecycleTimeMinutes,
            /// RecycleType and UnlimitedSize all have texts containing "RW", which ties them to one
            /// pool.
            /// </summary>
            public const string EnableConnectionPooling = "PoolRWEnabled";
            public const string Size = "POOLSIZE_RW";
            public const string RecyclePoolConnections = "RecycleRW";
            public const string RecycleTimeMinutes = "RecycleRWMin";
            public const string RecycleType = "RecycleRWType";
            public const string OrderAttributesInFile = "SORT_ATTRIBUTES";
            public const string UnlimitedSize = "UnlimitedRWPool";
            public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
            public const string UserId = "USER_ID";
            /// <summary>
            /// Holds only the key text, never a password.
            /// </summary>
            public const string UserPassword = "USER_PASSWORD";
            /// <summary>
            /// The member name gives seconds as the unit, but the key text WAIT_RECORD does not.
            /// </summary>
            public const string LockTimeOutSeconds = "WAIT_RECORD";

            public class AccessTechnologyToSet_Values
            {
                public const string AdoNet = "ADONET";
                /// <summary>
                /// This value contains a slash and a space, unlike the other access technology
                /// values.
                /// </summary>
                public const string IseriesNative = "AS/400 Native";
                public const string EmbeddedSql = "EMBEDDED_SQL";
                public const string Jdbc = "JDBC";
                public const string Odbc = "ODBC";
                public const string Ruby = "Ruby";
            }
            public class ConnectionMethod_Values
            {
                public const string DatabaseServer = "DBMS";
                public const string IntegratedToOperatingSystem = "OPSYS";
            }
            public class CreateSaveFile_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }
            /// <summary>
            /// These values are the digit strings "1" to "3", not integers, so they compare as
            /// text.
            /// </summary>
            public class ShowConnectionDialogInWinForms_Values
            {
                public const string Automatic = "1";
                public const string Never = "2";
                public const string Always = "3";
            }
            public class ConnectToServer_Values
            {
                public const string AtFirstRequest = "First";
                public const string AtApplicationStartup = "Startup";
            }
            public class ConnectUsing_Values
            {
                public const string Datasource = "Datasource";
                public const string Driver = "Driver";
                public const string File = "File";
            }
            /// <summary>
            /// Char8 is stored as "Character"; the 8 appears only in the member name.
            /// </summary>
            public class DateDataTypeDefinition_Values
            {
                public const string Char8 = "Character";
                public const string Date = "Date";
            }
        }
    }
}
