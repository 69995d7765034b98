/*
 * Defines, for SQL CE, SQLite and SQL Server data stores, the key string of each setting and the
 * fixed strings allowed for choice-type settings. Each nested class lists key constants whose C#
 * names often differ from the key text (Size is POOLSIZE_RW), then _Values classes of allowed
 * strings and, for some settings, _Enum types whose members carry the same strings through an
 * EnumerationValue attribute. Many key strings recur unchanged across the three classes, such as
 * CONNECT_METHOD and CS_DBNAME. Every member is a C# const, so another assembly compiled against
 * these values embeds the literals and keeps the old text until it is rebuilt.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Properties;
using System.Drawing;
using System.Drawing.Design;
using Jalnora.Common;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Key constants for SQL CE data stores come first, followed by allowed-value classes and
		/// enums for its choice settings; each of its keys also appears, under the same constant
		/// name and with the same text, among the DS_SQLSERVER keys below.
		/// </summary>
		public class DS_SQLCE
		{
			/// <summary>
			/// GenerateCommentOnStatements has the key COMMENT_ON, and its allowed words are in
			/// GenerateCommentOnStatements_Values.
			/// </summary>
			public const string GenerateCommentOnStatements       = @"COMMENT_ON";
			public const string ConnectionMethod                  = @"CONNECT_METHOD";
			public const string DatabaseName                      = @"CS_DBNAME";
			public const string DeclareReferentialIntegrity       = @"DCL_REF_INT_DB";
			/// <summary>
			/// The key text DS_DBMS_ADDINFO shares no words with the constant name, so search for
			/// uses by the constant rather than by the text.
			/// </summary>
			public const string AdditionalConnectionStringAttributes = @"DS_DBMS_ADDINFO";
			public const string TimestampLastChange               = @"DS_LAST_CHANGE";
			public const string HelpKeyword                       = @"HelpKeyword";
			public const string MainDatastore                     = @"MAIN_DS";
			public const string CreateAllPoolConnectionsAtStartup = @"POOL_STARTUP";
			/// <summary>
			/// Key text mixes styles, for example PoolRWEnabled beside POOLSIZE_RW, so each key has
			/// to be copied exactly; it cannot be rebuilt from a naming rule.
			/// </summary>
			public const string EnableConnectionPooling           = @"PoolRWEnabled";
			/// <summary>
			/// Size and UnlimitedSize are separate keys, POOLSIZE_RW and UnlimitedRWPool, and this
			/// class declares no allowed-value list for either.
			/// </summary>
			public const string Size                              = @"POOLSIZE_RW";
			public const string PrimaryKeyDefinition              = @"PRIMARY_KEY_TYPE";
			/// <summary>
			/// RecyclePoolConnections, RecycleTimeMinutes and RecycleType are three separate keys;
			/// only RecycleType has listed codes, in RecycleType_Values.
			/// </summary>
			public const string RecyclePoolConnections            = @"RecycleRW";
			public const string RecycleTimeMinutes                = @"RecycleRWMin";
			public const string RecycleType                       = @"RecycleRWType";
			public const string ReorganizationGenerator           = @"REORG_GEN";
			public const string UnlimitedSize                     = @"UnlimitedRWPool";
			public const string UserPassword                      = @"USER_PASSWORD";
			/// <summary>
			/// The allowed values are the words No and Yes with this capitalisation, not Boolean
			/// text such as true or false.
			/// </summary>
			public class GenerateCommentOnStatements_Values
			{
				public const string No                                = @"No";
				public const string Yes                               = @"Yes";
			}

			/// <summary>
			/// The codes DBMS and OPSYS are short forms; the constant names DatabaseServer and
			/// IntegratedToOperatingSystem are not part of the stored text.
			/// </summary>
			public class ConnectionMethod_Values
			{
				public const string DatabaseServer                    = @"DBMS";
				public const string IntegratedToOperatingSystem       = @"OPSYS";
			}

			/// <summary>
			/// Three choices, not a flag: Remove is a third code besides Yes and No, so this
			/// setting cannot be read as a yes/no value.
			/// </summary>
			public class DeclareReferentialIntegrity_Values
			{
				public const string No                                = @"No";
				public const string Remove                            = @"Remove";
				public const string Yes                               = @"Yes";
			}

			public class CreateAllPoolConnectionsAtStartup_Values
			{
				public const string No                                = @"No";
				public const string Yes                               = @"Yes";
			}

			public class PrimaryKeyDefinition_Values
			{
				public const string Constraint                        = @"CNST";
				public const string Index                             = @"IDX";
				public const string PrimaryKey                        = @"PK";
			}

			/// <summary>
			/// The codes are the digit strings 1 and 2, held as text rather than integers.
			/// </summary>
			public class RecycleType_Values
			{
				public const string ByCreationTime                    = @"1";
				public const string ByIdleTime                        = @"2";
			}

			/// <summary>
			/// The enums below carry the same strings as the _Values classes above, but their
			/// integers start at 0, so DatabaseServer is 0 while its code is DBMS.
			/// </summary>
			public enum ConnectionMethod_Enum
			{
				[EnumerationValue(@"DBMS")]                           DatabaseServer, 
				[EnumerationValue(@"OPSYS")]                          IntegratedToOperatingSystem, 
			}

			public enum CreateAllPoolConnectionsAtStartup_Enum
			{
				[EnumerationValue(@"No")]                             No, 
				[EnumerationValue(@"Yes")]                            Yes, 
			}

			/// <summary>
			/// No, Remove and Yes have underlying values 0, 1 and 2 in declaration order, separate
			/// from the word codes they carry.
			/// </summary>
			public enum DeclareReferentialIntegrity_Enum
			{
				[EnumerationValue(@"No")]                             No, 
				[EnumerationValue(@"Remove")]                         Remove, 
				[EnumerationValue(@"Yes")]                            Yes, 
			}

			public enum GenerateCommentOnStatements_Enum
			{
				[EnumerationValue(@"No")]                             No, 
				[EnumerationValue(@"Yes")]                            Yes, 
			}

			/// <summary>
			/// Constraint, Index and PrimaryKey are 0, 1 and 2 as integers and carry CNST, IDX and
			/// PK.
			/// </summary>
			public enum PrimaryKeyDefinition_Enum
			{
				[EnumerationValue(@"CNST")]                           Constraint, 
				[EnumerationValue(@"IDX")]                            Index, 
				[EnumerationValue(@"PK")]                             PrimaryKey, 
			}

			/// <summary>
			/// ByCreationTime is 0 as an integer but carries 1, and ByIdleTime is 1 but carries 2,
			/// so an integer cast never yields the code.
			/// </summary>
			public enum RecycleType_Enum
			{
				[EnumerationValue(@"1")]                              ByCreationTime, 
				[EnumerationValue(@"2")]                              ByIdleTime, 
			}

		}

		/// <summary>
		/// Keys and choices for SQLite data stores; compared with DS_SQLCE it adds
		/// access-technology, JDBC driver, custom URL and lock-retry keys and declares no
		/// primary-key, referential-integrity or password keys.
		/// </summary>
		public class DS_SQLITE
		{
			public const string AccessTechnologyToSet             = @"ACCESS_TECHNO";
			public const string ConnectionMethod                  = @"CONNECT_METHOD";
			public const string DatabaseName                      = @"CS_DBNAME";
			/// <summary>
			/// CustomJdbcUrl has the key DB_URL; the key that contains the word URL,
			/// JDBC_CUSTOM_URL, belongs to UseCustomJdbcUrl instead.
			/// </summary>
			public const string CustomJdbcUrl                     = @"DB_URL";
			public const string TimestampLastChange               = @"DS_LAST_CHANGE";
			public const string HelpKeyword                       = @"HelpKeyword";
			/// <summary>
			/// CustomJdbcDriver (JDBC_CUSTOM_DRIVER) and JdbcDriver (JDBC_DRIVER) are separate
			/// keys; JdbcDriver's listed codes include CUSTOM.
			/// </summary>
			public const string CustomJdbcDriver                  = @"JDBC_CUSTOM_DRIVER";
			public const string UseCustomJdbcUrl                  = @"JDBC_CUSTOM_URL";
			public const string JdbcDriver                        = @"JDBC_DRIVER";
			public const string LockRetryCount                    = @"LOCK_RETRY";
			public const string MainDatastore                     = @"MAIN_DS";
			public const string CreateAllPoolConnectionsAtStartup = @"POOL_STARTUP";
			public const string EnableConnectionPooling           = @"PoolRWEnabled";
			public const string Size                              = @"POOLSIZE_RW";
			public const string RecyclePoolConnections            = @"RecycleRW";
			public const string RecycleTimeMinutes                = @"RecycleRWMin";
			public const string RecycleType                       = @"RecycleRWType";
			public const string ReorganizationGenerator           = @"REORG_GEN";
			public const string UnlimitedSize                     = @"UnlimitedRWPool";
			/// <summary>
			/// Six codes identical in text and order to AccessTechnologyToSet_Enum below; the
			/// AS/400 Native code alone contains a space and a slash.
			/// </summary>
			public class AccessTechnologyToSet_Values
			{
				public const string AdoNet                            = @"ADONET";
				public const string IseriesNative                     = @"AS/400 Native";
				public const string EmbeddedSql                       = @"EMBEDDED_SQL";
				public const string Jdbc                              = @"JDBC";
				public const string Odbc                              = @"ODBC";
				public const string Ruby                              = @"Ruby";
			}

			public class ConnectionMethod_Values
			{
				public const string DatabaseServer                    = @"DBMS";
				public const string IntegratedToOperatingSystem       = @"OPSYS";
			}

			/// <summary>
			/// The same twenty driver class strings, in the same order, appear in
			/// DS_SQLSERVER.JdbcDriver_Values and in this class's JdbcDriver_Enum; each copy is
			/// declared separately, so changing one leaves the others as they were.
			/// </summary>
			public class JdbcDriver_Values
			{
				public const string IseriesToolboxType4               = @"com.ibm.as400.access.AS400JDBCDriver";
				public const string IbmDb2DriverType4                 = @"com.ibm.db2.jcc.DB2Driver";
				/// <summary>
				/// This value and the next differ only in the case of the first package segment,
				/// com versus COM, so a case-insensitive match cannot tell them apart.
				/// </summary>
				public const string IseriesNativeType2                = @"com.ibm.db2.jdbc.app.DB2Driver";
				public const string IbmDb2DriverType2                 = @"COM.ibm.db2.jdbc.app.DB2Driver";
				public const string INetAuguroType4                   = @"com.inet.ora.OraDriver";
				public const string INetUnaSprintaType4               = @"com.inet.tds.TdsDriver";
				public const string InformixThinType4                 = @"com.informix.jdbc.IfxDriver";
				public const string MerantJdbcConnectType4            = @"com.merant.datadirect.jdbc.db2.DB2Driver";
				public const string MerantJdbcConnectType42           = @"com.merant.datadirect.jdbc.sqlserver.SQLServerDriver";
				public const string MicrosoftJdbcDriverType4          = @"com.microsoft.jdbc.sqlserver.SQLServerDriver";
				public const string MicrosoftJdbcDriverType42         = @"com.microsoft.sqlserver.jdbc.SQLServerDriver";
				public const string MysqlJdbcDriverType4              = @"com.mysql.jdbc.Driver";
				/// <summary>
				/// CUSTOM is the only value in this list that is not a dotted class name.
				/// </summary>
				public const string CustomDriver                      = @"CUSTOM";
				public const string MerantSequeLinkType3              = @"intersolv.jdbc.sequelink.SequeLinkDriver";
				public const string JtdsDriverType4                   = @"net.sourceforge.jtds.jdbc.Driver";
				public const string OracleThinType4                   = @"oracle.jdbc.driver.OracleDriver";
				public const string PostgreSQLJdbcDriverType4         = @"org.postgresql.Driver";
				public const string SqliteJdbcDriver                  = @"org.sqlite.JDBC";
				public const string WebLogicJdriverType4              = @"weblogic.jdbc.informix4.Driver";
				public const string WebLogicJdriverType42             = @"weblogic.jdbc.mssqlserver4.Driver";
			}

			/// <summary>
			/// The words No and Yes with this capitalisation, matching
			/// CreateAllPoolConnectionsAtStartup_Enum below.
			/// </summary>
			public class CreateAllPoolConnectionsAtStartup_Values
			{
				public const string No                                = @"No";
				public const string Yes                               = @"Yes";
			}

			public class RecycleType_Values
			{
				public const string ByCreationTime                    = @"1";
				public const string ByIdleTime                        = @"2";
			}

			/// <summary>
			/// AdoNet is 0 through Ruby 5 in declaration order; the attribute strings match
			/// AccessTechnologyToSet_Values.
			/// </summary>
			public enum AccessTechnologyToSet_Enum
			{
				[EnumerationValue(@"ADONET")]                         AdoNet, 
				[EnumerationValue(@"AS/400 Native")]                  IseriesNative, 
				[EnumerationValue(@"EMBEDDED_SQL")]                   EmbeddedSql, 
				[EnumerationValue(@"JDBC")]                           Jdbc, 
				[EnumerationValue(@"ODBC")]                           Odbc, 
				[EnumerationValue(@"Ruby")]                           Ruby, 
			}

			public enum ConnectionMethod_Enum
			{
				[EnumerationValue(@"DBMS")]                           DatabaseServer, 
				[EnumerationValue(@"OPSYS")]                          IntegratedToOperatingSystem, 
			}

			public enum CreateAllPoolConnectionsAtStartup_Enum
			{
				[EnumerationValue(@"No")]                             No, 
				[EnumerationValue(@"Yes")]                            Yes, 
			}

			/// <summary>
			/// Each member's underlying value is its position counting from zero, so
			/// PostgreSQLJdbcDriverType4 is 16 and SqliteJdbcDriver is 17, whatever their attribute
			/// strings.
			/// </summary>
			public enum JdbcDriver_Enum
			{
				[EnumerationValue(@"com.ibm.as400.access.AS400JDBCDriver")] IseriesToolboxType4, 
				[EnumerationValue(@"com.ibm.db2.jcc.DB2Driver")]      IbmDb2DriverType4, 
				[EnumerationValue(@"com.ibm.db2.jdbc.app.DB2Driver")] IseriesNativeType2, 
				[EnumerationValue(@"COM.ibm.db2.jdbc.app.DB2Driver")] IbmDb2DriverType2, 
				[EnumerationValue(@"com.inet.ora.OraDriver")]         INetAuguroType4, 
				[EnumerationValue(@"com.inet.tds.TdsDriver")]         INetUnaSprintaType4, 
				[EnumerationValue(@"com.informix.jdbc.IfxDriver")]    InformixThinType4, 
				[EnumerationValue(@"com.merant.datadirect.jdbc.db2.DB2Driver")] MerantJdbcConnectType4, 
				[EnumerationValue(@"com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")] MerantJdbcConnectType42, 
				[EnumerationValue(@"com.microsoft.jdbc.sqlserver.SQLServerDriver")] MicrosoftJdbcDriverType4, 
				[EnumerationValue(@"com.microsoft.sqlserver.jdbc.SQLServerDriver")] MicrosoftJdbcDriverType42, 
				[EnumerationValue(@"com.mysql.jdbc.Driver")]          MysqlJdbcDriverType4, 
				[EnumerationValue(@"CUSTOM")]                         CustomDriver, 
				[EnumerationValue(@"intersolv.jdbc.sequelink.SequeLinkDriver")] MerantSequeLinkType3, 
				[EnumerationValue(@"net.sourceforge.jtds.jdbc.Driver")] JtdsDriverType4, 
				[EnumerationValue(@"oracle.jdbc.driver.OracleDriver")] OracleThinType4, 
				[EnumerationValue(@"org.postgresql.Driver")]          PostgreSQLJdbcDriverType4, 
				[EnumerationValue(@"org.sqlite.JDBC")]                SqliteJdbcDriver, 
				[EnumerationValue(@"weblogic.jdbc.informix4.Driver")] WebLogicJdriverType4, 
				[EnumerationValue(@"weblogic.jdbc.mssqlserver4.Driver")] WebLogicJdriverType42, 
			}

			/// <summary>
			/// ByCreationTime is 0 as an integer but carries 1, so converting with a cast or
			/// ToString never gives the code.
			/// </summary>
			public enum RecycleType_Enum
			{
				[EnumerationValue(@"1")]                              ByCreationTime, 
				[EnumerationValue(@"2")]                              ByIdleTime, 
			}

		}

		public partial class DS_SQLSERVER
		{
			/// <summary>
			/// Declared ahead of the key constants, which has no effect on their values; AdoNet is
			/// 0 through Ruby 5, and the attribute strings match AccessTechnologyToSet_Values
			/// below.
			/// </summary>
			public enum AccessTechnologyToSet_Enum
			{
				[EnumerationValue(@"ADONET")]                         AdoNet, 
				[EnumerationValue(@"AS/400 Native")]                  IseriesNative, 
				[EnumerationValue(@"EMBEDDED_SQL")]                   EmbeddedSql, 
				[EnumerationValue(@"JDBC")]                           Jdbc, 
				[EnumerationValue(@"ODBC")]                           Odbc, 
				[EnumerationValue(@"Ruby")]                           Ruby, 
			}

			/// <summary>
			/// The CompileTime keys (CC_DBNAME, CC_SERVER, CC_USER_ID, CC_USER_PASS) are distinct
			/// from CS_DBNAME, CS_SERVER, USER_ID and USER_PASSWORD further down, so each pair has
			/// to be read and written under its own key.
			/// </summary>
			public const string AccessTechnologyToSet                     = @"ACCESS_TECHNO";
			public const string DatabaseNameCompileTime                   = @"CC_DBNAME";
			public const string ServerNameCompileTime                     = @"CC_SERVER";
			public const string UserIdCompileTime                         = @"CC_USER_ID";
			public const string UserPasswordCompileTime                   = @"CC_USER_PASS";
			/// <summary>
			/// PrimaryKeyIndexClustering has the key CLUSTERED_PRIMARY_KEY and its words are in
			/// PrimaryKeyIndexClustering_Values; it is a separate setting from PrimaryKeyDefinition
			/// at PRIMARY_KEY_TYPE.
			/// </summary>
			public const string PrimaryKeyIndexClustering                 = @"CLUSTERED_PRIMARY_KEY";
			public const string GenerateCommentOnStatements               = @"COMMENT_ON";
			public const string ConnectionMethod                          = @"CONNECT_METHOD";
			public const string CreateSaveFile                            = @"CREATE_SAVF";
			/// <summary>
			/// ShowConnectionDialogInWinForms has the key CS_CNTDLG and takes the digit codes 1 to
			/// 3 from ShowConnectionDialogInWinForms_Values.
			/// </summary>
			public const string ShowConnectionDialogInWinForms            = @"CS_CNTDLG";
			public const string ConnectToServer                           = @"CS_CONNECT";
			public const string DatabaseName                              = @"CS_DBNAME";
			public const string DriverName                                = @"CS_DRVNAME";
			public const string DataSourceName                            = @"CS_DSNAME";
			public const string FileDataSourceName                        = @"CS_FLEDSNAME";
			public const string ListOfExternalStoredProcedures            = @"CS_RPCPGML";
			public const string DatabaseSchema                            = @"CS_SCHEMA";
			public const string ServerName                                = @"CS_SERVER";
			/// <summary>
			/// ConnectUsing takes Datasource, Driver or File from ConnectUsing_Values;
			/// DataSourceName, DriverName and FileDataSourceName are separate keys with their own
			/// text.
			/// </summary>
			public const string ConnectUsing                              = @"CS_USETOCONNECT";
			/// <summary>
			/// As in DS_SQLITE, the URL text has the key DB_URL, while JDBC_CUSTOM_URL is the key
			/// of UseCustomJdbcUrl.
			/// </summary>
			public const string CustomJdbcUrl                             = @"DB_URL";
			public const string ServerTcpIpPort                           = @"DBMS_PORT";
			public const string DeclareReferentialIntegrity               = @"DCL_REF_INT_DB";
			public const string DefaultIndicesStorageArea                 = @"DFT_IDX_TBLSPACE";
			public const string DefaultTablesStorageArea                  = @"DFT_TBL_TBLSPACE";
			public const string DefaultTemporaryStorageArea               = @"DFT_TMP_TBLSPACE";
			public const string AdditionalConnectionStringAttributes      = @"DS_DBMS_ADDINFO";
			public const string TimestampLastChange                       = @"DS_LAST_CHANGE";
			public const string DataLibraryName                           = @"DTALIB";
			public const string HelpKeyword                               = @"HelpKeyword";
			public const string CustomJdbcDriver                          = @"JDBC_CUSTOM_DRIVER";
			public const string UseCustomJdbcUrl                          = @"JDBC_CUSTOM_URL";
			/// <summary>
			/// JdbcDatasource has the key JDBC_DATASOURCE, and UseDatasourceForWebBasedApplications
			/// has the separate key USE_JDBC_DATASOURCE.
			/// </summary>
			public const string JdbcDatasource                            = @"JDBC_DATASOURCE";
			public const string JdbcDriver                                = @"JDBC_DRIVER";
			public const string NameOfJournal                             = @"JRN400";
			public const string LockRetryCount                            = @"LOCK_RETRY";
			public const string MainDatastore                             = @"MAIN_DS";
			public const string ProgramsLibraryName                       = @"PGMLIB";
			public const string CreateAllPoolConnectionsAtStartup         = @"POOL_STARTUP";
			public const string EnableConnectionPooling                   = @"PoolRWEnabled";
			public const string Size                                      = @"POOLSIZE_RW";
			public const string PrimaryKeyDefinition                      = @"PRIMARY_KEY_TYPE";
			public const string RecyclePoolConnections                    = @"RecycleRW";
			public const string RecycleTimeMinutes                        = @"RecycleRWMin";
			public const string RecycleType                               = @"RecycleRWType";
			public const string ReorganizationGenerator                   = @"REORG_GEN";
			public const string OrderAttributesInFile                     = @"SORT_ATTRIBUTES";
			/// <summary>
			/// SqlServerVersion has the key SQLSERVER_VERSION and takes the digit codes listed in
			/// SqlServerVersion_Values.
			/// </summary>
			public const string SqlServerVersion                          = @"SQLSERVER_VERSION";
			public const string UseTrustedConnection                      = @"TRUSTED_CONNECTION";
			public const string UnlimitedSize                             = @"UnlimitedRWPool";
			public const string UseDatasourceForWebBasedApplications      = @"USE_JDBC_DATASOURCE";
			public const string UserId                                    = @"USER_ID";
			public const string UserPassword                              = @"USER_PASSWORD";
			/// <summary>
			/// LockTimeOutSeconds has the key WAIT_RECORD, whose text does not mention a timeout,
			/// so find its uses by the constant name.
			/// </summary>
			public const string LockTimeOutSeconds                        = @"WAIT_RECORD";

			public class AccessTechnologyToSet_Values
			{
				public const string AdoNet                                = @"ADONET";
				public const string IseriesNative                         = @"AS/400 Native";
				public const string EmbeddedSql                           = @"EMBEDDED_SQL";
				public const string Jdbc                                  = @"JDBC";
				public const string Odbc                                  = @"ODBC";
				public const string Ruby                                  = @"Ruby";
			}

			/// <summary>
			/// The constant names differ from the stored words: NotClustered is No and Clustered is
			/// Yes, so looking up a value by constant name does not match the stored text.
			/// </summary>
			public class PrimaryKeyIndexClustering_Values
			{
				public const string NotClustered                          = @"No";
				public const string Clustered                             = @"Yes";
			}

			public class GenerateCommentOnStatements_Values
			{
				public const string No                                    = @"No";
				public const string Yes                                   = @"Yes";
			}

			public class ConnectionMethod_Values
			{
				public const string DatabaseServer                        = @"DBMS";
				public const string IntegratedToOperatingSystem           = @"OPSYS";
			}

			/// <summary>
			/// The words No and Yes with this capitalisation.
			/// </summary>
			public class CreateSaveFile_Values
			{
				public const string No                                    = @"No";
				public const string Yes                                   = @"Yes";
			}

			/// <summary>
			/// Digit strings held as text, 1 for Automatic, 2 for Never and 3 for Always; they do
			/// not match the underlying integers of the PostgreSQL
			/// ShowConnectionDialogInWinForms_Enum, which start at 0.
			/// </summary>
			public class ShowConnectionDialogInWinForms_Values
			{
				public const string Automatic                             = @"1";
				public const string Never                                 = @"2";
				public const string Always                                = @"3";
			}

			/// <summary>
			/// The codes are First and Startup, not the constant names AtFirstRequest and
			/// AtApplicationStartup.
			/// </summary>
			public class ConnectToServer_Values
			{
				public const string AtFirstRequest                        = @"First";
				public const string AtApplicationStartup                  = @"Startup";
			}

			public class ConnectUsing_Values
			{
				public const string Datasource                            = @"Datasource";
				public const string Driver                                = @"Driver";
				public const string File                                  = @"File";
			}

			/// <summary>
			/// Three choices: Remove is a third code besides Yes and No, so this setting cannot be
			/// handled as a flag.
			/// </summary>
			public class DeclareReferentialIntegrity_Values
			{
				public const string No                                    = @"No";
				public const string Remove                                = @"Remove";
				public const string Yes                                   = @"Yes";
			}

			/// <summary>
			/// Same twenty strings in the same order as DS_SQLITE.JdbcDriver_Values, declared again
			/// here as a separate copy.
			/// </summary>
			public class JdbcDriver_Values
			{
				public const string IseriesToolboxType4                   = @"com.ibm.as400.access.AS400JDBCDriver";
				public const string IbmDb2DriverType4                     = @"com.ibm.db2.jcc.DB2Driver";
				/// <summary>
				/// Differs from the next value only in the case of com versus COM.
				/// </summary>
				public const string IseriesNativeType2                    = @"com.ibm.db2.jdbc.app.DB2Driver";
				public const string IbmDb2DriverType2                     = @"COM.ibm.db2.jdbc.app.DB2Driver";
				public const string INetAuguroType4                       = @"com.inet.ora.OraDriver";
				public const string INetUnaSprintaType4                   = @"com.inet.tds.TdsDriver";
				public const string InformixThinType4                     = @"com.informix.jdbc.IfxDriver";
				public const string MerantJdbcConnectType4                = @"com.merant.datadirect.jdbc.db2.DB2Driver";
				public const string MerantJdbcConnectType42               = @"com.merant.datadirect.jdbc.sqlserver.SQLServerDriver";
				public const string MicrosoftJdbcDriverType4              = @"com.microsoft.jdbc.sqlserver.SQLServerDriver";
				public const string MicrosoftJdbcDriverType42             = @"com.microsoft.sqlserver.jdbc.SQLServerDriver";
				public const string MysqlJdbcDriverType4                  = @"com.mysql.jdbc.Driver";
				/// <summary>
				/// The only value here that is not a dotted class name.
				/// </summary>
				public const string CustomDriver                          = @"CUSTOM";
				public const string MerantSequeLinkType3                  = @"intersolv.jdbc.sequelink.SequeLinkDriver";
				public const string JtdsDriverType4                       = @"net.sourceforge.jtds.jdbc.Driver";
				public const string OracleThinType4                       = @"oracle.jdbc.driver.OracleDriver";
				public const string PostgreSQLJdbcDriverType4             = @"org.postgresql.Driver";
				public const string SqliteJdbcDriver                      = @"org.sqlite.JDBC";
				public const string WebLogicJdriverType4                  = @"weblogic.jdbc.informix4.Driver";
				public const string WebLogicJdriverType42                 = @"weblogic.jdbc.mssqlserver4.Driver";
			}

			public class CreateAllPoolConnectionsAtStartup_Values
			{
				public const string No                                    = @"No";
				public const string Yes                                   = @"Yes";
			}

			public class PrimaryKeyDefinition_Values
			{
				public const string Constraint                            = @"CNST";
				public const string Index                                 = @"IDX";
				public const string PrimaryKey                            = @"PK";
			}

			public class RecycleType_Values
			{
				public const string ByCreationTime                        = @"1";
				public const string ByIdleTime                            = @"2";
			}

			public class OrderAttributesInFile_Values
			{
				public const string No                                    = @"No";
				public const string Yes                                   = @"Yes";
			}

			/// <summary>
			/// Declared in ordinal string order of the codes (10, 100, 8, 9), which is not their
			/// numeric order (8, 9, 10, 100), so compare codes as text only for equality and parse
			/// them before ranking.
			/// </summary>
			public class SqlServerVersion_Values
			{
				/// <summary>
				/// The code 10 is a prefix of Azure's code 100, so a StartsWith or prefix test on
				/// 10 matches both; use a whole-string comparison.
				/// </summary>
				public const string V_2012OrHigher                        = @"10";
				public const string Azure                                 = @"100";
				public const string V_2000                                = @"8";
				public const string V_2005To2008R2                        = @"9";
			}

			/// <summary>
			/// The words No and Yes with this capitalisation.
			/// </summary>
			public class UseTrustedConnection_Values
			{
				public const string No                                    = @"No";
				public const string Yes                                   = @"Yes";
			}

		}
	}
}
