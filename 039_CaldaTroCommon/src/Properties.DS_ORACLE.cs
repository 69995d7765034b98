/*
 * Defines, as compile-time string constants, the stored text of datastore property keys and of the
 * codes those properties may hold. Each datastore class has key constants giving a property's
 * stored name, nested _Values classes listing the codes a property allows, and _Enum types that
 * list the same codes, each member carrying its code in an EnumerationValue attribute. The code
 * string is what links a _Values constant to its enum member; the enum's integer value is never
 * that code. The types hold no state and no methods, so nothing here depends on the order of
 * calls.
 */
namespace CaldaTro.Common
{
	using System;
	using System.Drawing;
	using System.Data;
	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Properties;
	using Jalnora.Architecture.Common.Collections;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Common;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Framework;
	using Jalnora.Architecture.BL.Framework;
	using Jalnora.Architecture.UI.Framework;
	using Jalnora.Architecture.Language.Services;

	public partial class Properties
	{
		public partial class DS_MYSQL
		{
			/// <summary>
			/// Holds the same twenty driver codes as DS_ORACLE.JdbcDriver_Values, with the same
			/// member names and order, so a code taken from either class compares equal to the
			/// other.
			/// </summary>
			public class JdbcDriver_Values
			{
   public const string IseriesToolboxType4 = "com.ibm.as400.access.AS400JDBCDriver";
   public const string IbmDb2DriverType4 = "com.ibm.db2.jcc.DB2Driver";
   /// <summary>
   /// IseriesNativeType2 and IbmDb2DriverType2 differ only in the letter case of their first
   /// segment, so only a case-sensitive comparison can tell these two codes apart.
   /// </summary>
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
   /// <summary>
   /// The only code in this list that is not a dotted Java class name.
   /// </summary>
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
			/// Codes are single digits: V_4XTo502 stores "4" and V_503OrHigher stores "5". The
			/// matching enum members have integers 0 and 1 and ToString names like V_503OrHigher,
			/// and neither equals a stored code.
			/// </summary>
			public class MySQLVersion_Values
			{
   public const string V_4XTo502 = "4";
   public const string V_503OrHigher = "5";
}

			/// <summary>
			/// Uses the same Yes and No codes as the DS_ORACLE class of the same name.
			/// </summary>
			public class CreateAllPoolConnectionsAtStartup_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

			/// <summary>
			/// The three short codes CNST, IDX and PK are the same strings used by
			/// DS_ORACLE.PrimaryKeyDefinition_Values.
			/// </summary>
			public class PrimaryKeyDefinition_Values
			{
   public const string Constraint = "CNST";
   public const string Index = "IDX";
   public const string PrimaryKey = "PK";
}

			/// <summary>
			/// Each code is a digit string starting at "1", one above the integer of the same-named
			/// member in RecycleType_Enum.
			/// </summary>
			public class RecycleType_Values
			{
   public const string ByCreationTime = "1";
   public const string ByIdleTime = "2";
}

/// <summary>
/// In this declaration of DS_MYSQL there are eleven enums but only five _Values classes, so for six
/// settings the EnumerationValue attributes below are the only place their codes appear.
/// </summary>
public enum AccessTechnologyToSet_Enum {
   [EnumerationValue("ADONET")]
   AdoNet,
   /// <summary>
   /// The IseriesNative code contains a slash and a space; text compared against it must keep both
   /// exactly.
   /// </summary>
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
/// The codes are words, so casting a member to its integer and writing that as text ("0" or "1")
/// never produces a valid code.
/// </summary>
public enum ConnectToServer_Enum {
   [EnumerationValue("First")]
   AtFirstRequest,
   [EnumerationValue("Startup")]
   AtApplicationStartup
}
public enum ConnectUsing_Enum {
   [EnumerationValue("Datasource")]
   Datasource,
   [EnumerationValue("Driver")]
   Driver,
   [EnumerationValue("File")]
   File
}
/// <summary>
/// The codes DBMS and OPSYS differ from the member names, so Enum.ToString or Enum.Parse on a
/// member name neither produces nor reads these codes.
/// </summary>
public enum ConnectionMethod_Enum {
   [EnumerationValue("DBMS")]
   DatabaseServer,
   [EnumerationValue("OPSYS")]
   IntegratedToOperatingSystem
}
public enum CreateAllPoolConnectionsAtStartup_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
public enum DeclareReferentialIntegrity_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Remove")]
   Remove,
   [EnumerationValue("Yes")]
   Yes
}
/// <summary>
/// Member order matches JdbcDriver_Values above, and each attribute carries the same string as the
/// constant of the same name.
/// </summary>
public enum JdbcDriver_Enum {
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
public enum MySQLVersion_Enum {
   [EnumerationValue("4")]
   V_4XTo502,
   [EnumerationValue("5")]
   V_503OrHigher
}
public enum PrimaryKeyDefinition_Enum {
   [EnumerationValue("CNST")]
   Constraint,
   [EnumerationValue("IDX")]
   Index,
   [EnumerationValue("PK")]
   PrimaryKey
}
/// <summary>
/// Worked case: ByIdleTime has integer 1, so writing its integer as text gives "1", which is the
/// code for ByCreationTime; the EnumerationValue string "2" is the right code.
/// </summary>
public enum RecycleType_Enum {
   [EnumerationValue("1")]
   ByCreationTime,
   [EnumerationValue("2")]
   ByIdleTime
}
/// <summary>
/// Codes run "1" to "3" while the enum integers run 0 to 2. For example, Never is integer 1 but
/// code "2", and its integer written as text is Automatic's code.
/// </summary>
public enum ShowConnectionDialogInWinForms_Enum {
   [EnumerationValue("1")]
   Automatic,
   [EnumerationValue("2")]
   Never,
   [EnumerationValue("3")]
   Always
}
		}

		/// <summary>
		/// Declared without partial, so every member of DS_ORACLE is in this declaration. It lists
		/// the property keys first. Each of its 19 coded settings then has both a _Values class and
		/// an _Enum.
		/// </summary>
		public class DS_ORACLE
		{
			/// <summary>
			/// A key's C# name and its string can differ widely; for example, Size holds
			/// POOLSIZE_RW. Lookups go by the string. Because these are const, other assemblies
			/// keep the old text inlined until they are recompiled.
			/// </summary>
			public const string AccessTechnologyToSet = "ACCESS_TECHNO";
			public const string AdoNetProvider = "ADONET_DRIVER";
			public const string GenerateCommentOnStatements = "COMMENT_ON";
			public const string ConnectionMethod = "CONNECT_METHOD";
			public const string CreateSaveFile = "CREATE_SAVF";
			public const string ShowConnectionDialogInWinForms = "CS_CNTDLG";
			public const string ConnectToServer = "CS_CONNECT";
			public const string DatabaseName = "CS_DBNAME";
			public const string DriverName = "CS_DRVNAME";
			public const string DataSourceName = "CS_DSNAME";
			public const string FileDataSourceName = "CS_FLEDSNAME";
			/// <summary>
			/// The key for a setting with three codes, listed in GenerateForUpdateClause_Values.
			/// </summary>
			public const string GenerateForUpdateClause = "CS_ORA_FORUPD";
			public const string ListOfExternalStoredProcedures = "CS_RPCPGML";
			public const string DatabaseSchema = "CS_SCHEMA";
			public const string ServerName = "CS_SERVER";
			public const string ConnectUsing = "CS_USETOCONNECT";
			/// <summary>
			/// CustomJdbcUrl is DB_URL and UseCustomJdbcUrl is JDBC_CUSTOM_URL; despite the similar
			/// C# names, the two strings share no prefix.
			/// </summary>
			public const string CustomJdbcUrl = "DB_URL";
			public const string ServerTcpIpPort = "DBMS_PORT";
			public const string DeclareReferentialIntegrity = "DCL_REF_INT_DB";
			public const string DefaultIndicesStorageArea = "DFT_IDX_TBLSPACE";
			public const string DefaultTablesStorageArea = "DFT_TBL_TBLSPACE";
			public const string DefaultTemporaryStorageArea = "DFT_TMP_TBLSPACE";
			public const string DriverCommunicationMethod = "DS_CS_ORADRVTYPE";
			public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";
			public const string TimestampLastChange = "DS_LAST_CHANGE";
			public const string ServerNameAttribute = "DS_ODBCDRV_CNT_SRV_SRVATT";
			public const string DatabaseNameAttribute = "DS_ODBCDRV_CNTSTR_DBATT";
			public const string ServiceNameAttribute = "DS_ODBCDRV_CNTSTR_ORASVC";
			public const string DataLibraryName = "DTALIB";
			public const string HelpKeyword = "HelpKeyword";
			public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";
			public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";
			public const string JdbcDatasource = "JDBC_DATASOURCE";
			public const string JdbcDriver = "JDBC_DRIVER";
			public const string NameOfJournal = "JRN400";
			public const string LockRetryCount = "LOCK_RETRY";
			public const string MainDatastore = "MAIN_DS";
			public const string OracleVersion = "ORACLE_VERSION";
			public const string ProgramsLibraryName = "PGMLIB";
			public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
			/// <summary>
			/// Pooling keys mix case, such as PoolRWEnabled beside POOL_STARTUP, so each string
			/// must be used exactly as written wherever key text is compared.
			/// </summary>
			public const string EnableConnectionPooling = "PoolRWEnabled";
			public const string Size = "POOLSIZE_RW";
			public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";
			public const string RecyclePoolConnections = "RecycleRW";
			public const string RecycleTimeMinutes = "RecycleRWMin";
			/// <summary>
			/// The key whose codes are the digit strings in RecycleType_Values.
			/// </summary>
			public const string RecycleType = "RecycleRWType";
			public const string ReorganizationGenerator = "REORG_GEN";
			public const string OrderAttributesInFile = "SORT_ATTRIBUTES";
			public const string DeclareVarcharAsVarchar2 = "SVCHAR_AS_VARCHAR2";
			public const string UseTrustedConnection = "TRUSTED_CONNECTION";
			/// <summary>
			/// UnlimitedSize (UnlimitedRWPool) and Size (POOLSIZE_RW) are separate keys; nothing in
			/// these constants ties one to the other.
			/// </summary>
			public const string UnlimitedSize = "UnlimitedRWPool";
			public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
			public const string UserId = "USER_ID";
			public const string UserPassword = "USER_PASSWORD";
			public const string LockTimeOutSeconds = "WAIT_RECORD";

			/// <summary>
			/// The same six codes appear in DS_MYSQL.AccessTechnologyToSet_Enum and
			/// DS_POSTGRESQL.AccessTechnologyToSet_Values, so one code string matches members in
			/// all three datastore classes.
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

			/// <summary>
			/// The provider codes mix all-capital and capitalised words, so an exact comparison
			/// needs this casing.
			/// </summary>
			public class AdoNetProvider_Values
			{
   public const string HisDataProvider = "HIS";
   public const string IbmDataProvider = "IBM";
   public const string MicrosoftDataProvider = "Microsoft";
   public const string OracleDataProvider = "Oracle";
}

			/// <summary>
			/// Yes/No settings like this one store the words Yes and No as text. bool.Parse accepts
			/// only true/false text and throws on these, so compare against the constants instead.
			/// </summary>
			public class GenerateCommentOnStatements_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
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
			/// The codes are digits 1 to 3 in the order Automatic, Never, Always. The same-named
			/// enum below repeats them, but its integers start at 0.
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

			/// <summary>
			/// Besides Yes and No, this setting allows a third code, UMPV, whose member name is
			/// UseEnvironmentPropertyValue; code that tests only for Yes treats UMPV the same as
			/// No.
			/// </summary>
			public class GenerateForUpdateClause_Values
			{
   public const string No = "No";
   public const string UseEnvironmentPropertyValue = "UMPV";
   public const string Yes = "Yes";
}

			public class ConnectUsing_Values
			{
   public const string Datasource = "Datasource";
   public const string Driver = "Driver";
   public const string File = "File";
}

			public class DeclareReferentialIntegrity_Values
			{
   public const string No = "No";
   public const string Remove = "Remove";
   public const string Yes = "Yes";
}

			public class DriverCommunicationMethod_Values
			{
   public const string ThroughOracleClient = "ORACLI";
   public const string ThinClientWireProtocol = "WIRE";
}

			/// <summary>
			/// Identical in names, order and strings to DS_MYSQL.JdbcDriver_Values, twenty codes in
			/// all.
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
			/// The codes are not in version order. Ordinal string comparison puts "12" before
			/// "8_15" before "9", so a version must be found by matching a code, not by sorting
			/// codes or comparing them with less-than.
			/// </summary>
			public class OracleVersion_Values
			{
   public const string V_12cOrHigher = "12";
   public const string V_815To8XX = "8_15";
   public const string V_9To11g = "9";
}

			public class CreateAllPoolConnectionsAtStartup_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

			public class PrimaryKeyDefinition_Values
			{
   public const string Constraint = "CNST";
   public const string Index = "IDX";
   public const string PrimaryKey = "PK";
}

			public class RecycleType_Values
			{
   public const string ByCreationTime = "1";
   public const string ByIdleTime = "2";
}

			public class OrderAttributesInFile_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

			public class DeclareVarcharAsVarchar2_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

			public class UseTrustedConnection_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

/// <summary>
/// Same codes and member order as DS_MYSQL.AccessTechnologyToSet_Enum.
/// </summary>
public enum AccessTechnologyToSet_Enum {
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
public enum AdoNetProvider_Enum {
   [EnumerationValue("HIS")]
   HisDataProvider,
   [EnumerationValue("IBM")]
   IbmDataProvider,
   [EnumerationValue("Microsoft")]
   MicrosoftDataProvider,
   [EnumerationValue("Oracle")]
   OracleDataProvider
}
public enum ConnectToServer_Enum {
   [EnumerationValue("First")]
   AtFirstRequest,
   [EnumerationValue("Startup")]
   AtApplicationStartup
}
public enum ConnectUsing_Enum {
   [EnumerationValue("Datasource")]
   Datasource,
   [EnumerationValue("Driver")]
   Driver,
   [EnumerationValue("File")]
   File
}
public enum ConnectionMethod_Enum {
   [EnumerationValue("DBMS")]
   DatabaseServer,
   [EnumerationValue("OPSYS")]
   IntegratedToOperatingSystem
}
public enum CreateAllPoolConnectionsAtStartup_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
public enum CreateSaveFile_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
public enum DeclareReferentialIntegrity_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Remove")]
   Remove,
   [EnumerationValue("Yes")]
   Yes
}
public enum DeclareVarcharAsVarchar2_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
public enum DriverCommunicationMethod_Enum {
   [EnumerationValue("ORACLI")]
   ThroughOracleClient,
   [EnumerationValue("WIRE")]
   ThinClientWireProtocol
}
public enum GenerateCommentOnStatements_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
/// <summary>
/// UseEnvironmentPropertyValue sits between No and Yes, following the sorted codes No, UMPV, Yes.
/// Its integer is therefore 1, while its stored code is UMPV.
/// </summary>
public enum GenerateForUpdateClause_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("UMPV")]
   UseEnvironmentPropertyValue,
   [EnumerationValue("Yes")]
   Yes
}
/// <summary>
/// Twenty members, one per JdbcDriver_Values constant, in the same order and with the same strings.
/// IseriesNativeType2 and IbmDb2DriverType2 again differ only in letter case.
/// </summary>
public enum JdbcDriver_Enum {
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
/// Members follow the order of the codes, so V_12cOrHigher is integer 0 and V_9To11g is 2.
/// Comparing members with less-than or greater-than therefore does not compare versions.
/// </summary>
public enum OracleVersion_Enum {
   [EnumerationValue("12")]
   V_12cOrHigher,
   [EnumerationValue("8_15")]
   V_815To8XX,
   [EnumerationValue("9")]
   V_9To11g
}
public enum OrderAttributesInFile_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
public enum PrimaryKeyDefinition_Enum {
   [EnumerationValue("CNST")]
   Constraint,
   [EnumerationValue("IDX")]
   Index,
   [EnumerationValue("PK")]
   PrimaryKey
}
public enum RecycleType_Enum {
   [EnumerationValue("1")]
   ByCreationTime,
   [EnumerationValue("2")]
   ByIdleTime
}
/// <summary>
/// Same "1" to "3" codes as in DS_MYSQL. Only the EnumerationValue string, not the integer 0 to 2,
/// matches ShowConnectionDialogInWinForms_Values.
/// </summary>
public enum ShowConnectionDialogInWinForms_Enum {
   [EnumerationValue("1")]
   Automatic,
   [EnumerationValue("2")]
   Never,
   [EnumerationValue("3")]
   Always
}
/// <summary>
/// A trusted-connection choice is stored as the text Yes or No, matching
/// UseTrustedConnection_Values, not as a bool.
/// </summary>
public enum UseTrustedConnection_Enum {
   [EnumerationValue("No")]
   No,
   [EnumerationValue("Yes")]
   Yes
}
		}

		public partial class DS_POSTGRESQL
		{
			/// <summary>
			/// Every key here except PostgreSQLVersion carries the same string as the DS_ORACLE key
			/// of the same C# name, so code reading a shared key by its string finds the same
			/// property name in either class.
			/// </summary>
			public const string AccessTechnologyToSet = "ACCESS_TECHNO";
			public const string GenerateCommentOnStatements = "COMMENT_ON";
			public const string ConnectionMethod = "CONNECT_METHOD";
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
			public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
			public const string EnableConnectionPooling = "PoolRWEnabled";
			public const string Size = "POOLSIZE_RW";
			/// <summary>
			/// POSTGRESQL_VERSION is the only key in DS_POSTGRESQL with no same-named key in
			/// DS_ORACLE.
			/// </summary>
			public const string PostgreSQLVersion = "POSTGRESQL_VERSION";
			public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";
			public const string RecyclePoolConnections = "RecycleRW";
			public const string RecycleTimeMinutes = "RecycleRWMin";
			public const string RecycleType = "RecycleRWType";
			public const string ReorganizationGenerator = "REORG_GEN";
			public const string UnlimitedSize = "UnlimitedRWPool";
			public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
			public const string UserId = "USER_ID";
			public const string UserPassword = "USER_PASSWORD";
			public const string LockTimeOutSeconds = "WAIT_RECORD";
			
			/// <summary>
			/// The seven _Values classes in DS_POSTGRESQL carry the same codes as their DS_ORACLE
			/// namesakes, member for member.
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

			public class GenerateCommentOnStatements_Values
			{
   public const string No = "No";
   public const string Yes = "Yes";
}

			public class ConnectionMethod_Values
			{
   public const string DatabaseServer = "DBMS";
   public const string IntegratedToOperatingSystem = "OPSYS";
}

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
			/// Besides Yes and No, this setting allows the code Remove; a check for Yes alone
			/// treats Remove and No the same.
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
