/*
 * Declares the string vocabulary for data store settings as nested classes of Properties:
 * DS_DB2COMMONSERVERS, DS_INFORMIX and DS_MYSQL. A setting is named by a key string constant, for
 * example the DS_INFORMIX field LockMode holding "INFX_LOCK". Its values appear as string
 * constants in a *_Values class, as members of a *_Enum whose EnumerationValue attribute records
 * the same string, or both. Every member here is a const, a nested class of consts or an enum, so
 * nothing runs and no state is kept. C# compiles const strings and enum integers into the code
 * that uses them, so changing a value here takes effect elsewhere only after that code is rebuilt.
 */
namespace CaldaTro.Common
{
    using Jalnora.Common;
    using System;

    public partial class Properties
    {
        public partial class DS_DB2COMMONSERVERS
        {
            /// <summary>
            /// The attribute string, not the member name, gives the stored form: IseriesNative
            /// records "AS/400 Native", which has a space and a slash, so it cannot be produced
            /// from the member name by changing case or calling ToString().
            /// </summary>
            public enum AccessTechnologyToSet_Enum
            {
                [EnumerationValue("ADONET")]
                AdoNet,
                [EnumerationValue("AS/400 Native")]
                IseriesNative,
                [EnumerationValue("EMBEDDED_SQL")]
                EmbeddedSql,
                [EnumerationValue("JDBC")]
                Jdbc,
                [EnumerationValue("ODBC")]
                Odbc,
                [EnumerationValue("Ruby")]
                Ruby
            }

            /// <summary>
            /// Most entries are Java class names of JDBC drivers in dotted form; CustomDriver holds
            /// the marker "CUSTOM" instead. IseriesNativeType2 and IbmDb2DriverType2 differ only in
            /// the letter case of their first segment, so a lookup over these strings has to stay
            /// case-sensitive or the two entries collide.
            /// </summary>
            public class JdbcDriver_Values
            {
                public const string IseriesToolboxType4 = "com.ibm.as400.access.AS400JDBCDriver";
                public const string IbmDb2DriverType4 = "com.ibm.db2.jcc.DB2Driver";
                public const string IseriesNativeType2 = "com.ibm.db2.jdbc.app.DB2Driver";
                public const string IbmDb2DriverType2 = "COM.ibm.db2.jdbc.app.DB2Driver";
                public const string INetAuguroType4 = "com.inet.ora.OraDriver";
                public const string INetUnaSprintaType4 = "com.inet.tds.TdsDriver";
                public const string InformixThinType4 = "com.informix.jdbc.IfxDriver";
                public const string MerantJdbcConnectType4 = "com.merant.datadirect.jdbc.db2.DB2Driver";
                public const string MerantJdbcConnectType42 = "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver";
                public const string MicrosoftJdbcDriverType4 = "com.microsoft.jdbc.sqlserver.SQLServerDriver";
                public const string MicrosoftJdbcDriverType42 = "com.microsoft.sqlserver.jdbc.SQLServerDriver";
                public const string MysqlJdbcDriverType4 = "com.mysql.jdbc.Driver";
                public const string CustomDriver = "CUSTOM";
                public const string MerantSequeLinkType3 = "intersolv.jdbc.sequelink.SequeLinkDriver";
                public const string JtdsDriverType4 = "net.sourceforge.jtds.jdbc.Driver";
                public const string OracleThinType4 = "oracle.jdbc.driver.OracleDriver";
                public const string PostgreSQLJdbcDriverType4 = "org.postgresql.Driver";
                public const string SqliteJdbcDriver = "org.sqlite.JDBC";
                public const string WebLogicJdriverType4 = "weblogic.jdbc.informix4.Driver";
                public const string WebLogicJdriverType42 = "weblogic.jdbc.mssqlserver4.Driver";
            }

            /// <summary>
            /// Lists the same twenty strings in the same order as JdbcDriver_Values. Member
            /// integers follow declaration order, so IseriesToolboxType4 is 0 and
            /// WebLogicJdriverType42 is 19. Inserting a driver anywhere but the end shifts the
            /// integers of every member after it, while their attribute strings stay the same.
            /// </summary>
            public enum JdbcDriver_Enum
            {
                [EnumerationValue("com.ibm.as400.access.AS400JDBCDriver")]
                IseriesToolboxType4,
                [EnumerationValue("com.ibm.db2.jcc.DB2Driver")]
                IbmDb2DriverType4,
                [EnumerationValue("com.ibm.db2.jdbc.app.DB2Driver")]
                IseriesNativeType2,
                [EnumerationValue("COM.ibm.db2.jdbc.app.DB2Driver")]
                IbmDb2DriverType2,
                [EnumerationValue("com.inet.ora.OraDriver")]
                INetAuguroType4,
                [EnumerationValue("com.inet.tds.TdsDriver")]
                INetUnaSprintaType4,
                [EnumerationValue("com.informix.jdbc.IfxDriver")]
                InformixThinType4,
                [EnumerationValue("com.merant.datadirect.jdbc.db2.DB2Driver")]
                MerantJdbcConnectType4,
                [EnumerationValue("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")]
                MerantJdbcConnectType42,
                [EnumerationValue("com.microsoft.jdbc.sqlserver.SQLServerDriver")]
                MicrosoftJdbcDriverType4,
                [EnumerationValue("com.microsoft.sqlserver.jdbc.SQLServerDriver")]
                MicrosoftJdbcDriverType42,
                [EnumerationValue("com.mysql.jdbc.Driver")]
                MysqlJdbcDriverType4,
                /// <summary>
                /// The one member whose string is not a class name. By declaration order its
                /// integer is 12.
                /// </summary>
                [EnumerationValue("CUSTOM")]
                CustomDriver,
                [EnumerationValue("intersolv.jdbc.sequelink.SequeLinkDriver")]
                MerantSequeLinkType3,
                [EnumerationValue("net.sourceforge.jtds.jdbc.Driver")]
                JtdsDriverType4,
                [EnumerationValue("oracle.jdbc.driver.OracleDriver")]
                OracleThinType4,
                [EnumerationValue("org.postgresql.Driver")]
                PostgreSQLJdbcDriverType4,
                [EnumerationValue("org.sqlite.JDBC")]
                SqliteJdbcDriver,
                [EnumerationValue("weblogic.jdbc.informix4.Driver")]
                WebLogicJdriverType4,
                [EnumerationValue("weblogic.jdbc.mssqlserver4.Driver")]
                WebLogicJdriverType42
            }

            /// <summary>
            /// The recorded strings are shorter than the member names: AtFirstRequest records
            /// "First" and AtApplicationStartup records "Startup". A member's name does not give
            /// the stored text.
            /// </summary>
            public enum ConnectToServer_Enum
            {
                [EnumerationValue("First")]
                AtFirstRequest,
                [EnumerationValue("Startup")]
                AtApplicationStartup
            }

            public enum ConnectUsing_Enum
            {
                [EnumerationValue("Datasource")]
                Datasource,
                [EnumerationValue("Driver")]
                Driver,
                [EnumerationValue("File")]
                File
            }

            /// <summary>
            /// Yes/no settings are spelled as the exact strings "No" and "Yes", not as a bool. In
            /// the paired enum below, No is integer 0 and Yes is 1, in declaration order.
            /// </summary>
            public class CreateAllPoolConnectionsAtStartup_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            public enum CreateAllPoolConnectionsAtStartup_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// DatabaseServer records "DBMS" and IntegratedToOperatingSystem records "OPSYS". The
            /// DS_INFORMIX copy of this set adds ConnectionMethod_Values with the same two strings.
            /// </summary>
            public enum ConnectionMethod_Enum
            {
                [EnumerationValue("DBMS")]
                DatabaseServer,
                [EnumerationValue("OPSYS")]
                IntegratedToOperatingSystem
            }

            public enum CreateSaveFile_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Three abbreviations, "CNST", "IDX" and "PK". PrimaryKeyDefinition_Enum at the end of
            /// this class maps them back to Constraint, Index and PrimaryKey, with integers 0, 1
            /// and 2.
            /// </summary>
            public class PrimaryKeyDefinition_Values
            {
                public const string Constraint = "CNST";
                public const string Index = "IDX";
                public const string PrimaryKey = "PK";
            }

            /// <summary>
            /// The values are digit strings, not numbers: ByCreationTime is "1" and ByIdleTime is
            /// "2". RecycleType_Enum gives those members the integers 0 and 1, so the enum's
            /// integer is one less than its string.
            /// </summary>
            public class RecycleType_Values
            {
                public const string ByCreationTime = "1";
                public const string ByIdleTime = "2";
            }

            /// <summary>
            /// The integer and the text of a member differ here. Automatic is integer 0 but records
            /// "1", and Always is integer 2 but records "3".
            /// (int)ShowConnectionDialogInWinForms_Enum.Always formatted as text gives "2", which
            /// is Never's string, so conversions have to go through the attribute string and not
            /// the integer.
            /// </summary>
            public enum ShowConnectionDialogInWinForms_Enum
            {
                [EnumerationValue("1")]
                Automatic,
                [EnumerationValue("2")]
                Never,
                [EnumerationValue("3")]
                Always
            }

            /// <summary>
            /// Only DS_DB2COMMONSERVERS declares this set. V_7X records "7" and V_80OrHigher
            /// records "8", while their integers are 0 and 1.
            /// </summary>
            public enum Db2udbVersion_Enum
            {
                [EnumerationValue("7")]
                V_7X,

                [EnumerationValue("8")]
                V_80OrHigher
            }

            /// <summary>
            /// A three-way setting rather than yes/no. Remove sits between No and Yes, so Yes is
            /// integer 2, not 1, and a yes/no set's integers cannot be used for it.
            /// </summary>
            public enum DeclareReferentialIntegrity_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Remove")]
                Remove,
                [EnumerationValue("Yes")]
                Yes
            }

            public class OrderAttributesInFile_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            public enum OrderAttributesInFile_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// Same "No"/"Yes" pair as OrderAttributesInFile_Enum above. The two enums are
            /// different types, so a value of one cannot be assigned to the other without a cast.
            /// </summary>
            public enum GenerateCommentOnStatements_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            public enum RecycleType_Enum
            {
                [EnumerationValue("1")]
                ByCreationTime,
                [EnumerationValue("2")]
                ByIdleTime
            }

            public enum PrimaryKeyDefinition_Enum
            {
                [EnumerationValue("CNST")]
                Constraint,
                [EnumerationValue("IDX")]
                Index,
                [EnumerationValue("PK")]
                PrimaryKey
            }


        }

        /// <summary>
        /// Holds every piece of each setting for this data store kind. First come eighteen value
        /// sets, each a *_Values string class beside a *_Enum with the same attribute strings. Then
        /// come the key constants. Each value set's prefix matches a key constant's name, so
        /// LockMode_Values lists the values of the key LockMode, "INFX_LOCK".
        /// </summary>
        public class DS_INFORMIX
        {
            public class ConnectionMethod_Values
            {
                public const string DatabaseServer = "DBMS";
                public const string IntegratedToOperatingSystem = "OPSYS";
            }

            public enum ConnectionMethod_Enum
            {
                [EnumerationValue("DBMS")]
                DatabaseServer,
                [EnumerationValue("OPSYS")]
                IntegratedToOperatingSystem
            }

            public class CreateSaveFile_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            public enum CreateSaveFile_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            public enum ShowConnectionDialogInWinForms_Enum
            {
                [EnumerationValue("1")]
                Automatic,
                [EnumerationValue("2")]
                Never,
                [EnumerationValue("3")]
                Always
            }

            /// <summary>
            /// Same digit strings as the enum above. Comparing a setting's text against these
            /// constants avoids the enum's integer offset:
            /// (int)ShowConnectionDialogInWinForms_Enum.Always is 2 while its string is "3".
            /// </summary>
            public class ShowConnectionDialogInWinForms_Values
            {
                public const string Automatic = "1";
                public const string Never = "2";
                public const string Always = "3";
            }

            /// <summary>
            /// Same six strings as DS_DB2COMMONSERVERS.AccessTechnologyToSet_Enum. The key they
            /// belong to is AccessTechnologyToSet, "ACCESS_TECHNO", among the key constants at the
            /// end of this class.
            /// </summary>
            public class AccessTechnologyToSet_Values
            {
                public const string AdoNet = "ADONET";
                public const string IseriesNative = "AS/400 Native";
                public const string EmbeddedSql = "EMBEDDED_SQL";
                public const string Jdbc = "JDBC";
                public const string Odbc = "ODBC";
                public const string Ruby = "Ruby";
            }

            public enum AccessTechnologyToSet_Enum
            {
                [EnumerationValue("ADONET")]
                AdoNet,
                [EnumerationValue("AS/400 Native")]
                IseriesNative,
                [EnumerationValue("EMBEDDED_SQL")]
                EmbeddedSql,
                [EnumerationValue("JDBC")]
                Jdbc,
                [EnumerationValue("ODBC")]
                Odbc,
                [EnumerationValue("Ruby")]
                Ruby
            }

            /// <summary>
            /// Matches DS_DB2COMMONSERVERS.JdbcDriver_Values in names, strings and order. An edit
            /// to one list has to be copied to the other, and to both enums, for the data store
            /// kinds to agree.
            /// </summary>
            public class JdbcDriver_Values
            {
                public const string IseriesToolboxType4 = "com.ibm.as400.access.AS400JDBCDriver";
                public const string IbmDb2DriverType4 = "com.ibm.db2.jcc.DB2Driver";
                public const string IseriesNativeType2 = "com.ibm.db2.jdbc.app.DB2Driver";
                public const string IbmDb2DriverType2 = "COM.ibm.db2.jdbc.app.DB2Driver";
                public const string INetAuguroType4 = "com.inet.ora.OraDriver";
                public const string INetUnaSprintaType4 = "com.inet.tds.TdsDriver";
                public const string InformixThinType4 = "com.informix.jdbc.IfxDriver";
                public const string MerantJdbcConnectType4 = "com.merant.datadirect.jdbc.db2.DB2Driver";
                public const string MerantJdbcConnectType42 = "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver";
                public const string MicrosoftJdbcDriverType4 = "com.microsoft.jdbc.sqlserver.SQLServerDriver";
                public const string MicrosoftJdbcDriverType42 = "com.microsoft.sqlserver.jdbc.SQLServerDriver";
                public const string MysqlJdbcDriverType4 = "com.mysql.jdbc.Driver";
                public const string CustomDriver = "CUSTOM";
                public const string MerantSequeLinkType3 = "intersolv.jdbc.sequelink.SequeLinkDriver";
                public const string JtdsDriverType4 = "net.sourceforge.jtds.jdbc.Driver";
                public const string OracleThinType4 = "oracle.jdbc.driver.OracleDriver";
                public const string PostgreSQLJdbcDriverType4 = "org.postgresql.Driver";
                public const string SqliteJdbcDriver = "org.sqlite.JDBC";
                public const string WebLogicJdriverType4 = "weblogic.jdbc.informix4.Driver";
                public const string WebLogicJdriverType42 = "weblogic.jdbc.mssqlserver4.Driver";
            }

            public enum JdbcDriver_Enum
            {
                [EnumerationValue("com.ibm.as400.access.AS400JDBCDriver")]
                IseriesToolboxType4,
                [EnumerationValue("com.ibm.db2.jcc.DB2Driver")]
                IbmDb2DriverType4,
                [EnumerationValue("com.ibm.db2.jdbc.app.DB2Driver")]
                IseriesNativeType2,
                [EnumerationValue("COM.ibm.db2.jdbc.app.DB2Driver")]
                IbmDb2DriverType2,
                [EnumerationValue("com.inet.ora.OraDriver")]
                INetAuguroType4,
                [EnumerationValue("com.inet.tds.TdsDriver")]
                INetUnaSprintaType4,
                [EnumerationValue("com.informix.jdbc.IfxDriver")]
                InformixThinType4,
                [EnumerationValue("com.merant.datadirect.jdbc.db2.DB2Driver")]
                MerantJdbcConnectType4,
                [EnumerationValue("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")]
                MerantJdbcConnectType42,
                [EnumerationValue("com.microsoft.jdbc.sqlserver.SQLServerDriver")]
                MicrosoftJdbcDriverType4,
                [EnumerationValue("com.microsoft.sqlserver.jdbc.SQLServerDriver")]
                MicrosoftJdbcDriverType42,
                [EnumerationValue("com.mysql.jdbc.Driver")]
                MysqlJdbcDriverType4,
                [EnumerationValue("CUSTOM")]
                CustomDriver,
                [EnumerationValue("intersolv.jdbc.sequelink.SequeLinkDriver")]
                MerantSequeLinkType3,
                [EnumerationValue("net.sourceforge.jtds.jdbc.Driver")]
                JtdsDriverType4,
                [EnumerationValue("oracle.jdbc.driver.OracleDriver")]
                OracleThinType4,
                [EnumerationValue("org.postgresql.Driver")]
                PostgreSQLJdbcDriverType4,
                [EnumerationValue("org.sqlite.JDBC")]
                SqliteJdbcDriver,
                [EnumerationValue("weblogic.jdbc.informix4.Driver")]
                WebLogicJdriverType4,
                [EnumerationValue("weblogic.jdbc.mssqlserver4.Driver")]
                WebLogicJdriverType42
            }

            /// <summary>
            /// Two-letter lower-case codes: OnLine is "ol" and StandardEngine is "se". An exact
            /// comparison against "OL" matches neither.
            /// </summary>
            public class Server_Values
            {
                public const string OnLine = "ol";
                public const string StandardEngine = "se";
            }

            public enum Server_Enum
            {
                [EnumerationValue("ol")]
                OnLine,
                [EnumerationValue("se")]
                StandardEngine
            }

            /// <summary>
            /// The strings are not numbers. "7_31" uses an underscore, so int.Parse or double.Parse
            /// on it throws a FormatException, and it has to be compared as text. V_9OrHigher
            /// records "9".
            /// </summary>
            public class InformixVersion_Values
            {
                public const string V_731To8X = "7_31";
                public const string V_9OrHigher = "9";
            }

            public enum InformixVersion_Enum
            {
                [EnumerationValue("7_31")]
                V_731To8X,
                [EnumerationValue("9")]
                V_9OrHigher
            }

            public enum CreateAllPoolConnectionsAtStartup_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            public class CreateAllPoolConnectionsAtStartup_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three values, "ANSI", "Logged" and "NotLogged". "NotLogged" is one word with no
            /// space or underscore. In DatabaseType_Enum below, Ansi is 0, Logged is 1 and
            /// NotLogged is 2.
            /// </summary>
            public class DatabaseType_Values
            {
                public const string Ansi = "ANSI";
                public const string Logged = "Logged";
                public const string NotLogged = "NotLogged";
            }

            public enum DatabaseType_Enum
            {
                [EnumerationValue("ANSI")]
                Ansi,
                [EnumerationValue("Logged")]
                Logged,
                [EnumerationValue("NotLogged")]
                NotLogged
            }

            public enum ConnectToServer_Enum
            {
                [EnumerationValue("First")]
                AtFirstRequest,
                [EnumerationValue("Startup")]
                AtApplicationStartup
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

            public enum ConnectUsing_Enum
            {
                [EnumerationValue("Datasource")]
                Datasource,
                [EnumerationValue("Driver")]
                Driver,
                [EnumerationValue("File")]
                File
            }

            /// <summary>
            /// Upper-case words "NONE", "PAGE" and "ROW". DoNotSpecifyLockLevel is itself the
            /// string "NONE", so it is a distinct value that compares unequal to null or an empty
            /// string.
            /// </summary>
            public class LockMode_Values
            {
                public const string DoNotSpecifyLockLevel = "NONE";
                public const string UsePageLevelLocking = "PAGE";
                public const string UseRowLevelLocking = "ROW";
            }

            public enum LockMode_Enum
            {
                [EnumerationValue("NONE")]
                DoNotSpecifyLockLevel,
                [EnumerationValue("PAGE")]
                UsePageLevelLocking,
                [EnumerationValue("ROW")]
                UseRowLevelLocking
            }

            public class DeclareReferentialIntegrity_Values
            {
                public const string No = "No";
                public const string Remove = "Remove";
                public const string Yes = "Yes";
            }

            public enum DeclareReferentialIntegrity_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Remove")]
                Remove,
                [EnumerationValue("Yes")]
                Yes
            }

            public class OrderAttributesInFile_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            public enum OrderAttributesInFile_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            public class GenerateCommentOnStatements_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            public enum GenerateCommentOnStatements_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            public class RecycleType_Values
            {
                public const string ByCreationTime = "1";
                public const string ByIdleTime = "2";
            }

            public enum RecycleType_Enum
            {
                [EnumerationValue("1")]
                ByCreationTime,
                [EnumerationValue("2")]
                ByIdleTime
            }

            public class PrimaryKeyDefinition_Values
            {
                public const string Constraint = "CNST";
                public const string Index = "IDX";
                public const string PrimaryKey = "PK";
            }

            public enum PrimaryKeyDefinition_Enum
            {
                [EnumerationValue("CNST")]
                Constraint,
                [EnumerationValue("IDX")]
                Index,
                [EnumerationValue("PK")]
                PrimaryKey
            }

            /// <summary>
            /// Reuses the "No"/"Yes" strings under other member names: NotClustered is "No" and
            /// Clustered is "Yes". The text alone does not tell this setting from other yes/no
            /// settings; the key PrimaryKeyIndexClustering, "CLUSTERED_PRIMARY_KEY", does.
            /// </summary>
            public class PrimaryKeyIndexClustering_Values
            {
                public const string NotClustered = "No";
                public const string Clustered = "Yes";
            }

            public enum PrimaryKeyIndexClustering_Enum
            {
                [EnumerationValue("No")]
                NotClustered,
                [EnumerationValue("Yes")]
                Clustered
            }

            /// <summary>
            /// Setting keys start here, not values. A key string often differs from its constant's
            /// name, for example AccessTechnologyToSet is "ACCESS_TECHNO", so keys are reached
            /// through these constants and not by spelling the member name.
            /// </summary>
            public const string AccessTechnologyToSet = "ACCESS_TECHNO";

            public const string PrimaryKeyIndexClustering = "CLUSTERED_PRIMARY_KEY";

            public const string GenerateCommentOnStatements = "COMMENT_ON";

            public const string ConnectionMethod = "CONNECT_METHOD";

            public const string CreateSaveFile = "CREATE_SAVF";

            public const string ShowConnectionDialogInWinForms = "CS_CNTDLG";

            public const string ConnectToServer = "CS_CONNECT";

            public const string DatabaseName = "CS_DBNAME";

            public const string DriverName = "CS_DRVNAME";

            public const string DataSourceName = "CS_DSNAME";

            public const string FileDataSourceName = "CS_FLEDSNAME";

            public const string ListOfExternalStoredProcedures = "CS_RPCPGML";

            public const string DatabaseSchema = "CS_SCHEMA";

            public const string ServerName = "CS_SERVER";

            public const string ConnectUsing = "CS_USETOCONNECT";

            /// <summary>
            /// Not the same key as UseCustomJdbcUrl, which is "JDBC_CUSTOM_URL". These two
            /// constants, and CustomJdbcDriver, name separate settings with separate strings.
            /// </summary>
            public const string CustomJdbcUrl = "DB_URL";

            public const string ServerTcpIpPort = "DBMS_PORT";

            public const string DeclareReferentialIntegrity = "DCL_REF_INT_DB";

            public const string DefaultIndicesStorageArea = "DFT_IDX_TBLSPACE";

            public const string DefaultTablesStorageArea = "DFT_TBL_TBLSPACE";

            public const string DefaultTemporaryStorageArea = "DFT_TMP_TBLSPACE";

            public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";

            public const string TimestampLastChange = "DS_LAST_CHANGE";

            public const string DataLibraryName = "DTALIB";

            /// <summary>
            /// Mixed case, and equal to the constant's name. Keys such as this one and
            /// EnableConnectionPooling's "PoolRWEnabled" must be used exactly as written, because
            /// an upper-cased form is a different string.
            /// </summary>
            public const string HelpKeyword = "HelpKeyword";

            public const string InformixServerInstance = "IFX_SERVER_INST";

            /// <summary>
            /// Values for this key are the DatabaseType_Values strings "ANSI", "Logged" and
            /// "NotLogged".
            /// </summary>
            public const string DatabaseType = "INFORMIX_DB";

            /// <summary>
            /// Takes the Server_Values codes "ol" or "se". It is a separate key from ServerName,
            /// "CS_SERVER", and from InformixServerInstance, "IFX_SERVER_INST".
            /// </summary>
            public const string Server = "INFORMIX_SERVER";

            /// <summary>
            /// Takes the InformixVersion_Values strings "7_31" or "9".
            /// </summary>
            public const string InformixVersion = "INFORMIX_VERSION";

            /// <summary>
            /// Spelled with "INFX_", unlike the "INFORMIX_" prefix of the three keys above. Its
            /// values are the LockMode_Values strings "NONE", "PAGE" and "ROW".
            /// </summary>
            public const string LockMode = "INFX_LOCK";

            /// <summary>
            /// A separate setting from JdbcDriver. JdbcDriver_Enum.CustomDriver records "CUSTOM",
            /// while this key is "JDBC_CUSTOM_DRIVER".
            /// </summary>
            public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";

            public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";

            public const string JdbcDatasource = "JDBC_DATASOURCE";

            public const string JdbcDriver = "JDBC_DRIVER";

            public const string NameOfJournal = "JRN400";

            public const string LockRetryCount = "LOCK_RETRY";

            public const string MainDatastore = "MAIN_DS";

            public const string ProgramsLibraryName = "PGMLIB";

            public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";

            /// <summary>
            /// Pool settings span seven keys: EnableConnectionPooling, Size, UnlimitedSize,
            /// CreateAllPoolConnectionsAtStartup, RecyclePoolConnections, RecycleTimeMinutes and
            /// RecycleType. Only CreateAllPoolConnectionsAtStartup and RecycleType have value sets
            /// in this class.
            /// </summary>
            public const string EnableConnectionPooling = "PoolRWEnabled";

            public const string Size = "POOLSIZE_RW";

            public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";

            public const string RecyclePoolConnections = "RecycleRW";

            public const string RecycleTimeMinutes = "RecycleRWMin";

            /// <summary>
            /// Takes the RecycleType_Values digit strings "1" or "2", not the enum integers 0 or 1.
            /// </summary>
            public const string RecycleType = "RecycleRWType";

            public const string ReorganizationGenerator = "REORG_GEN";

            public const string OrderAttributesInFile = "SORT_ATTRIBUTES";

            public const string UnlimitedSize = "UnlimitedRWPool";

            public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";

            public const string UserId = "USER_ID";

            public const string UserPassword = "USER_PASSWORD";

            public const string LockTimeOutSeconds = "WAIT_RECORD";
        }

        public partial class DS_MYSQL
        {
            /// <summary>
            /// Every key that DS_MYSQL shares with DS_INFORMIX has the same string in both classes;
            /// for example ConnectionMethod is "CONNECT_METHOD" in each. MySQLVersion,
            /// "MYSQL_VERSION", is its only key with no DS_INFORMIX counterpart.
            /// </summary>
            public const string AccessTechnologyToSet = "ACCESS_TECHNO";
            public const string ConnectionMethod = "CONNECT_METHOD";
            public const string ShowConnectionDialogInWinForms = "CS_CNTDLG";
            public const string ConnectToServer = "CS_CONNECT";
            public const string DatabaseName = "CS_DBNAME";
            public const string DriverName = "CS_DRVNAME";
            public const string DataSourceName = "CS_DSNAME";
            public const string FileDataSourceName = "CS_FLEDSNAME";
            public const string ListOfExternalStoredProcedures = "CS_RPCPGML";
            public const string ServerName = "CS_SERVER";
            public const string ConnectUsing = "CS_USETOCONNECT";
            public const string CustomJdbcUrl = "DB_URL";
            public const string ServerTcpIpPort = "DBMS_PORT";
            public const string DeclareReferentialIntegrity = "DCL_REF_INT_DB";
            public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";
            public const string TimestampLastChange = "DS_LAST_CHANGE";
            public const string HelpKeyword = "HelpKeyword";
            public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";
            public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";
            public const string JdbcDatasource = "JDBC_DATASOURCE";
            public const string JdbcDriver = "JDBC_DRIVER";
            public const string LockRetryCount = "LOCK_RETRY";
            public const string MainDatastore = "MAIN_DS";
            public const string MySQLVersion = "MYSQL_VERSION";
            public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
            public const string EnableConnectionPooling = "PoolRWEnabled";
            public const string Size = "POOLSIZE_RW";
            public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";
            public const string RecyclePoolConnections = "RecycleRW";
            public const string RecycleTimeMinutes = "RecycleRWMin";
            public const string RecycleType = "RecycleRWType";
            public const string ReorganizationGenerator = "REORG_GEN";
            public const string UnlimitedSize = "UnlimitedRWPool";
            public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
            public const string UserId = "USER_ID";
            public const string UserPassword = "USER_PASSWORD";

            /// <summary>
            /// Value sets in this DS_MYSQL body are string classes only. Each holds the same
            /// strings as the DS_INFORMIX class of the same name.
            /// </summary>
            public class AccessTechnologyToSet_Values
            {
                public const string AdoNet = "ADONET";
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

            /// <summary>
            /// As in DS_INFORMIX, these are the digit strings "1" to "3" rather than integers.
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
            /// Keeps the three-way No, Remove and Yes set for the key DeclareReferentialIntegrity,
            /// "DCL_REF_INT_DB", declared at the top of DS_MYSQL.
            /// </summary>
            public class DeclareReferentialIntegrity_Values
            {
                public const string No = "No";
                public const string Remove = "Remove";
                public const string Yes = "Yes";
            }
        }
    }
}
