/*
 * Holds the fixed string choices for several PostgreSQL data-store settings in two parallel forms:
 * nested classes of string constants ending in _Values, and enums ending in _Enum whose members
 * each carry a string through an EnumerationValue attribute. Where a setting has both forms, the
 * strings match member for member and in the same order, so editing one form without the other
 * leaves them disagreeing. Each enum's underlying integers come from declaration order starting at
 * zero, not from the attribute strings. Nothing is computed and no state is kept; every member is
 * a compile-time constant.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Properties;
using System.Drawing.Design;
using Jalnora.Common;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class DS_POSTGRESQL
		{
			/// <summary>
			/// Values are Java driver class names kept exactly as written, dots and letter case
			/// included; the same twenty strings, in the same order, are the attribute strings of
			/// JdbcDriver_Enum below.
			/// </summary>
			public class JdbcDriver_Values
			{
				public const string IseriesToolboxType4               = @"com.ibm.as400.access.AS400JDBCDriver";
				public const string IbmDb2DriverType4                 = @"com.ibm.db2.jcc.DB2Driver";
				/// <summary>
				/// IseriesNativeType2 and IbmDb2DriverType2 differ only in the case of the first
				/// package segment, com versus COM, so any case-insensitive comparison of these
				/// strings treats the two drivers as one.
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
				/// Unlike every other value here, CUSTOM is not a dotted class name, so any code
				/// that treats each value as a class name to load would have to handle this one
				/// separately.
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
			/// The codes are the exact words Yes and No with this capitalisation; under ordinal
			/// comparison a lower-case yes matches neither constant.
			/// </summary>
			public class CreateAllPoolConnectionsAtStartup_Values
			{
				public const string No                                = @"No";
				public const string Yes                               = @"Yes";
			}

			/// <summary>
			/// The codes are short strings with underscores rather than full version numbers, and
			/// 7_1, 8_1 and 8_3 do not parse as numbers, so test them for equality against these
			/// constants instead of parsing them.
			/// </summary>
			public class PostgreSQLVersion_Values
			{
				public const string V_7X                              = @"7_1";
				public const string V_80                              = @"8";
				public const string V_81Or82                          = @"8_1";
				public const string V_83OrHigher                      = @"8_3";
			}

			public class PrimaryKeyDefinition_Values
			{
				public const string Constraint                        = @"CNST";
				public const string Index                             = @"IDX";
				public const string PrimaryKey                        = @"PK";
			}

			/// <summary>
			/// The codes are the digit strings 1 and 2, held as text; RecycleType_Enum's own
			/// integers for the same choices are 0 and 1, so the two never coincide.
			/// </summary>
			public class RecycleType_Values
			{
				public const string ByCreationTime                    = @"1";
				public const string ByIdleTime                        = @"2";
			}

			/// <summary>
			/// Members get underlying values 0 to 5 in declaration order, so AdoNet is 0 and Ruby
			/// is 5; moving a member changes the integer of every member after its old or new
			/// place.
			/// </summary>
			public enum AccessTechnologyToSet_Enum
			{
				[EnumerationValue(@"ADONET")]                         AdoNet, 
				/// <summary>
				/// The only code in this enum that contains a space and a slash; the other five are
				/// single tokens.
				/// </summary>
				[EnumerationValue(@"AS/400 Native")]                  IseriesNative, 
				[EnumerationValue(@"EMBEDDED_SQL")]                   EmbeddedSql, 
				[EnumerationValue(@"JDBC")]                           Jdbc, 
				[EnumerationValue(@"ODBC")]                           Odbc, 
				[EnumerationValue(@"Ruby")]                           Ruby, 
			}

			public enum ConnectToServer_Enum
			{
				[EnumerationValue(@"First")]                          AtFirstRequest, 
				[EnumerationValue(@"Startup")]                        AtApplicationStartup, 
			}

			public enum ConnectUsing_Enum
			{
				[EnumerationValue(@"Datasource")]                     Datasource, 
				[EnumerationValue(@"Driver")]                         Driver, 
				[EnumerationValue(@"File")]                           File, 
			}

			public enum ConnectionMethod_Enum
			{
				[EnumerationValue(@"DBMS")]                           DatabaseServer, 
				[EnumerationValue(@"OPSYS")]                          IntegratedToOperatingSystem, 
			}

			/// <summary>
			/// No is 0 and Yes is 1 as integers, while the attribute strings are the words No and
			/// Yes, matching CreateAllPoolConnectionsAtStartup_Values.
			/// </summary>
			public enum CreateAllPoolConnectionsAtStartup_Enum
			{
				[EnumerationValue(@"No")]                             No, 
				[EnumerationValue(@"Yes")]                            Yes, 
			}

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
			/// Twenty members in the same order as JdbcDriver_Values, so each member's underlying
			/// value is its position counting from zero; for example PostgreSQLJdbcDriverType4 is
			/// the seventeenth member and has value 16, and WebLogicJdriverType42 has value 19.
			/// </summary>
			public enum JdbcDriver_Enum
			{
				[EnumerationValue(@"com.ibm.as400.access.AS400JDBCDriver")] IseriesToolboxType4, 
				[EnumerationValue(@"com.ibm.db2.jcc.DB2Driver")]      IbmDb2DriverType4, 
				[EnumerationValue(@"com.ibm.db2.jdbc.app.DB2Driver")] IseriesNativeType2, 
				/// <summary>
				/// Carries the same case-only difference from IseriesNativeType2 as the matching
				/// pair in JdbcDriver_Values.
				/// </summary>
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
			/// Underlying values run from 0 for V_7X to 3 for V_83OrHigher, and ordinal order of
			/// the attribute strings (7_1, 8, 8_1, 8_3) happens to follow the same order; adding a
			/// member anywhere but the end shifts the integers of the members after it.
			/// </summary>
			public enum PostgreSQLVersion_Enum
			{
				[EnumerationValue(@"7_1")]                            V_7X, 
				[EnumerationValue(@"8")]                              V_80, 
				[EnumerationValue(@"8_1")]                            V_81Or82, 
				[EnumerationValue(@"8_3")]                            V_83OrHigher, 
			}

			/// <summary>
			/// Constraint, Index and PrimaryKey are 0, 1 and 2 as integers, which bear no relation
			/// to the codes CNST, IDX and PK that they carry.
			/// </summary>
			public enum PrimaryKeyDefinition_Enum
			{
				[EnumerationValue(@"CNST")]                           Constraint, 
				[EnumerationValue(@"IDX")]                            Index, 
				[EnumerationValue(@"PK")]                             PrimaryKey, 
			}

			/// <summary>
			/// ByCreationTime is 0 as an integer but carries the code 1, so a plain cast gives 0
			/// and ToString gives the member name; neither gives the code.
			/// </summary>
			public enum RecycleType_Enum
			{
				[EnumerationValue(@"1")]                              ByCreationTime, 
				[EnumerationValue(@"2")]                              ByIdleTime, 
			}

			/// <summary>
			/// The codes 1, 2 and 3 run one above the underlying values 0, 1 and 2, but that offset
			/// only holds while the members keep this declaration order.
			/// </summary>
			public enum ShowConnectionDialogInWinForms_Enum
			{
				[EnumerationValue(@"1")]                              Automatic, 
				[EnumerationValue(@"2")]                              Never, 
				[EnumerationValue(@"3")]                              Always, 
			}

		}
	}
}
