/*
 * Defines the stored property keys and allowed values for three kinds of datastore, as constant
 * holders nested under Properties. A setting can appear in up to three forms: a key constant
 * naming the stored property, a _Values class of string constants for the values it may take, and
 * an _Enum whose members carry the same strings through the EnumerationValue attribute. A caller
 * may use either the constant or the enum member and should get the same stored text, so the
 * copies must be kept equal by hand. Nothing here runs or holds state; all of it is compile-time
 * data.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class DS_AS400NATIVE
		{
			/// <summary>
			/// Each constant is the driver class name stored verbatim as the property value.
			/// CustomDriver is the exception: its value is the marker "CUSTOM", not a dotted class
			/// name. The same list appears again as JdbcDriver_Enum below and twice under
			/// DS_DB2400, and every copy must keep identical strings, or the constant form and the
			/// enum form will store different text for the same choice.
			/// </summary>
			public class JdbcDriver_Values{public const string IseriesToolboxType4 = "com.ibm.as400.access.AS400JDBCDriver"; public const string IbmDb2DriverType4 = "com.ibm.db2.jcc.DB2Driver"; public const string IseriesNativeType2 = "com.ibm.db2.jdbc.app.DB2Driver"; public const string IbmDb2DriverType2 = "COM.ibm.db2.jdbc.app.DB2Driver"; public const string INetAuguroType4 = "com.inet.ora.OraDriver"; public const string INetUnaSprintaType4 = "com.inet.tds.TdsDriver"; public const string InformixThinType4 = "com.informix.jdbc.IfxDriver"; public const string MerantJdbcConnectType4 = "com.merant.datadirect.jdbc.db2.DB2Driver"; public const string MerantJdbcConnectType42 = "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver"; public const string MicrosoftJdbcDriverType4 = "com.microsoft.jdbc.sqlserver.SQLServerDriver"; public const string MicrosoftJdbcDriverType42 = "com.microsoft.sqlserver.jdbc.SQLServerDriver"; public const string MysqlJdbcDriverType4 = "com.mysql.jdbc.Driver"; public const string CustomDriver = "CUSTOM"; public const string MerantSequeLinkType3 = "intersolv.jdbc.sequelink.SequeLinkDriver"; public const string JtdsDriverType4 = "net.sourceforge.jtds.jdbc.Driver"; public const string OracleThinType4 = "oracle.jdbc.driver.OracleDriver"; public const string PostgreSQLJdbcDriverType4 = "org.postgresql.Driver"; public const string SqliteJdbcDriver = "org.sqlite.JDBC"; public const string WebLogicJdriverType4 = "weblogic.jdbc.informix4.Driver"; public const string WebLogicJdriverType42 = "weblogic.jdbc.mssqlserver4.Driver";}
			/// <summary>
			/// V6R1OrHigher stores "V6R1", so that one value stands for that release and every
			/// later one. The other values name a single release each.
			/// </summary>
			public class OsForIseriesVersion_Values{public const string V5R1 = "V5R1"; public const string V5R2 = "V5R2"; public const string V5R3 = "V5R3"; public const string V5R4 = "V5R4"; public const string V6R1OrHigher = "V6R1";}
			/// <summary>
			/// Yes and No are stored as the literal words, not as boolean text, so a stored value
			/// such as "true" or "1" matches neither constant.
			/// </summary>
			public class CreateAllPoolConnectionsAtStartup_Values{public const string No = "No"; public const string Yes = "Yes";}
			/// <summary>
			/// The stored values are digits held as strings. They are offset from the enum:
			/// RecycleType_Enum.ByCreationTime has the integer value 0 but stores "1", so casting
			/// the enum to int does not give the stored value.
			/// </summary>
			public class RecycleType_Values{public const string ByCreationTime = "1"; public const string ByIdleTime = "2";}
			/// <summary>
			/// Same Yes/No pair as above, kept in its own class so each setting's allowed values
			/// can be found under that setting's name.
			/// </summary>
			public class OrderAttributesInFile_Values{public const string No = "No"; public const string Yes = "Yes";}

			/// <summary>
			/// The EnumerationValue attribute on each member holds the text stored for that choice.
			/// Member names and declaration order carry no stored meaning. IseriesNative stores
			/// "AS/400 Native", which contains a slash and a space, so the stored text cannot be
			/// built from the member name.
			/// </summary>
			public enum AccessTechnologyToSet_Enum
			{
				[Jalnora.Common.EnumerationValue("ADONET")]
				AdoNet,
				[Jalnora.Common.EnumerationValue("AS/400 Native")]
				IseriesNative,
				[Jalnora.Common.EnumerationValue("EMBEDDED_SQL")]
				EmbeddedSql,
				[Jalnora.Common.EnumerationValue("JDBC")]
				Jdbc,
				[Jalnora.Common.EnumerationValue("ODBC")]
				Odbc,
				[Jalnora.Common.EnumerationValue("Ruby")]
				Ruby,
			}

			/// <summary>
			/// AtFirstRequest stores "First" and AtApplicationStartup stores "Startup". Because the
			/// stored strings differ from the member names, the enum's ToString text matches
			/// neither.
			/// </summary>
			public enum ConnectToServer_Enum
			{
				[Jalnora.Common.EnumerationValue("First")]
				AtFirstRequest,
				[Jalnora.Common.EnumerationValue("Startup")]
				AtApplicationStartup,
			}

			/// <summary>
			/// In this enum the stored string equals the member name for all three choices, unlike
			/// most enums here, so ToString happens to give the stored text.
			/// </summary>
			public enum ConnectUsing_Enum
			{
				[Jalnora.Common.EnumerationValue("Datasource")]
				Datasource,
				[Jalnora.Common.EnumerationValue("Driver")]
				Driver,
				[Jalnora.Common.EnumerationValue("File")]
				File,
			}

			/// <summary>
			/// The stored codes "DBMS" and "OPSYS" are short codes that do not follow the member
			/// names' spelling.
			/// </summary>
			public enum ConnectionMethod_Enum
			{
				[Jalnora.Common.EnumerationValue("DBMS")]
				DatabaseServer,
				[Jalnora.Common.EnumerationValue("OPSYS")]
				IntegratedToOperatingSystem,
			}

			/// <summary>
			/// Mirrors CreateAllPoolConnectionsAtStartup_Values. As integers No is 0 and Yes is 1,
			/// but the stored text is the word.
			/// </summary>
			public enum CreateAllPoolConnectionsAtStartup_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// Uses the same No/Yes strings as the other two-way switches. Each switch has its own
			/// enum type, so a CreateSaveFile_Enum value cannot be passed where another switch's
			/// enum is expected, even though the stored words match.
			/// </summary>
			public enum CreateSaveFile_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// Char8 stores "Character", so the 8 in the member name appears nowhere in the stored
			/// value.
			/// </summary>
			public enum DateDataTypeDefinition_Enum
			{
				[Jalnora.Common.EnumerationValue("Character")]
				Char8,
				[Jalnora.Common.EnumerationValue("Date")]
				Date,
			}

			/// <summary>
			/// Same driver list as JdbcDriver_Values above, member for member and in the same
			/// order. Adding a driver means adding it here, there, and in both DS_DB2400 copies.
			/// </summary>
			public enum JdbcDriver_Enum
			{
				[Jalnora.Common.EnumerationValue("com.ibm.as400.access.AS400JDBCDriver")]
				IseriesToolboxType4,
				[Jalnora.Common.EnumerationValue("com.ibm.db2.jcc.DB2Driver")]
				IbmDb2DriverType4,
				[Jalnora.Common.EnumerationValue("com.ibm.db2.jdbc.app.DB2Driver")]
				IseriesNativeType2,
				/// <summary>
				/// This value differs from IseriesNativeType2 only in the case of its first segment
				/// ("COM" versus "com"), so the two can be told apart only by a case-sensitive
				/// comparison.
				/// </summary>
				[Jalnora.Common.EnumerationValue("COM.ibm.db2.jdbc.app.DB2Driver")]
				IbmDb2DriverType2,
				[Jalnora.Common.EnumerationValue("com.inet.ora.OraDriver")]
				INetAuguroType4,
				[Jalnora.Common.EnumerationValue("com.inet.tds.TdsDriver")]
				INetUnaSprintaType4,
				[Jalnora.Common.EnumerationValue("com.informix.jdbc.IfxDriver")]
				InformixThinType4,
				[Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.db2.DB2Driver")]
				MerantJdbcConnectType4,
				[Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")]
				MerantJdbcConnectType42,
				[Jalnora.Common.EnumerationValue("com.microsoft.jdbc.sqlserver.SQLServerDriver")]
				MicrosoftJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("com.microsoft.sqlserver.jdbc.SQLServerDriver")]
				MicrosoftJdbcDriverType42,
				[Jalnora.Common.EnumerationValue("com.mysql.jdbc.Driver")]
				MysqlJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("CUSTOM")]
				CustomDriver,
				[Jalnora.Common.EnumerationValue("intersolv.jdbc.sequelink.SequeLinkDriver")]
				MerantSequeLinkType3,
				[Jalnora.Common.EnumerationValue("net.sourceforge.jtds.jdbc.Driver")]
				JtdsDriverType4,
				[Jalnora.Common.EnumerationValue("oracle.jdbc.driver.OracleDriver")]
				OracleThinType4,
				[Jalnora.Common.EnumerationValue("org.postgresql.Driver")]
				PostgreSQLJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("org.sqlite.JDBC")]
				SqliteJdbcDriver,
				[Jalnora.Common.EnumerationValue("weblogic.jdbc.informix4.Driver")]
				WebLogicJdriverType4,
				[Jalnora.Common.EnumerationValue("weblogic.jdbc.mssqlserver4.Driver")]
				WebLogicJdriverType42,
			}

			public enum OrderAttributesInFile_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			/// <summary>
			/// Members run from the oldest release to the newest, so the implicit integer values 0
			/// to 4 also rise with the release. The stored text is the release string, not that
			/// number.
			/// </summary>
			public enum OsForIseriesVersion_Enum
			{
				[Jalnora.Common.EnumerationValue("V5R1")]
				V5R1,
				[Jalnora.Common.EnumerationValue("V5R2")]
				V5R2,
				[Jalnora.Common.EnumerationValue("V5R3")]
				V5R3,
				[Jalnora.Common.EnumerationValue("V5R4")]
				V5R4,
				[Jalnora.Common.EnumerationValue("V6R1")]
				V6R1OrHigher,
			}

			/// <summary>
			/// The integer values are 0 and 1, while the stored text is "1" and "2"; see
			/// RecycleType_Values.
			/// </summary>
			public enum RecycleType_Enum
			{
				[Jalnora.Common.EnumerationValue("1")]
				ByCreationTime,
				[Jalnora.Common.EnumerationValue("2")]
				ByIdleTime,
			}

			/// <summary>
			/// Worked example: Never has the implicit integer value 1 but stores "2", and Always
			/// has 2 but stores "3". A mapping must go through the attribute or
			/// ShowConnectionDialogInWinForms_Values, not through the enum's number.
			/// </summary>
			public enum ShowConnectionDialogInWinForms_Enum
			{
				[Jalnora.Common.EnumerationValue("1")]
				Automatic,
				[Jalnora.Common.EnumerationValue("2")]
				Never,
				[Jalnora.Common.EnumerationValue("3")]
				Always,
			}
		}

		/// <summary>
		/// Holds the property keys for this kind of datastore, followed by the allowed values of
		/// the keyed settings. A setting's _Values class and _Enum are named after its key constant
		/// plus a suffix, and that shared name is the only link between a key and its choices.
		/// Because these are const fields, C# copies their values into each compiled caller, so a
		/// changed value reaches another assembly only after that assembly is rebuilt.
		/// </summary>
		public class DS_DB2400
		{
			/// <summary>
			/// Keys are the stored property names, not the C# names: AccessTechnologyToSet is
			/// stored as "ACCESS_TECHNO". Many keys also appear with the same text in
			/// DS_DB2COMMONSERVERS, but they are separate constants, so changing one leaves the
			/// other unchanged.
			/// </summary>
			public const string AccessTechnologyToSet = "ACCESS_TECHNO";
			public const string AdoNetProvider = "ADONET_DRIVER";
			public const string GenerateCommentOnStatements = "COMMENT_ON";
			public const string ConnectionMethod = "CONNECT_METHOD";
			public const string CreateSaveFile = "CREATE_SAVF";
			public const string InitialCatalog = "CS_CATALOG";
			/// <summary>
			/// Holds one of ShowConnectionDialogInWinForms_Values, the digit strings "1" to "3".
			/// </summary>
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
			/// <summary>
			/// The URL text is stored under DB_URL, while the similarly named UseCustomJdbcUrl key
			/// is stored as JDBC_CUSTOM_URL. The two keys are easy to swap by mistake.
			/// </summary>
			public const string CustomJdbcUrl = "DB_URL";
			public const string DateDataTypeDefinition = "DB2400_DATE_DATATYPE";
			public const string DeclareReferentialIntegrity = "DCL_REF_INT_DB";
			public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";
			public const string TimestampLastChange = "DS_LAST_CHANGE";
			public const string DataLibraryName = "DTALIB";
			/// <summary>
			/// HelpKeyword is the only key in this class whose stored text equals its C# name.
			/// </summary>
			public const string HelpKeyword = "HelpKeyword";
			public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";
			public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";
			public const string JdbcDatasource = "JDBC_DATASOURCE";
			public const string JdbcDriver = "JDBC_DRIVER";
			public const string NameOfJournal = "JRN400";
			public const string MainDatastore = "MAIN_DS";
			public const string OsForIseriesVersion = "OS400_VERSION";
			public const string ProgramsLibraryName = "PGMLIB";
			public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
			/// <summary>
			/// The pool keys mix case and carry an RW tag (PoolRWEnabled, POOLSIZE_RW, RecycleRW,
			/// RecycleRWMin, RecycleRWType, UnlimitedRWPool), so their stored spelling cannot be
			/// derived from the C# names and must be copied exactly.
			/// </summary>
			public const string EnableConnectionPooling = "PoolRWEnabled";
			public const string Size = "POOLSIZE_RW";
			public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";
			public const string RecyclePoolConnections = "RecycleRW";
			public const string RecycleTimeMinutes = "RecycleRWMin";
			/// <summary>
			/// Holds one of RecycleType_Values, "1" or "2".
			/// </summary>
			public const string RecycleType = "RecycleRWType";
			public const string ReorganizationGenerator = "REORG_GEN";
			public const string OrderAttributesInFile = "SORT_ATTRIBUTES";
			public const string UnlimitedSize = "UnlimitedRWPool";
			public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
			public const string UserId = "USER_ID";
			public const string UserPassword = "USER_PASSWORD";
			/// <summary>
			/// Values for the AccessTechnologyToSet key. They match AccessTechnologyToSet_Enum
			/// below and the enum of that name in DS_AS400NATIVE string for string.
			/// </summary>
			public class AccessTechnologyToSet_Values{public const string AdoNet = "ADONET"; public const string IseriesNative = "AS/400 Native"; public const string EmbeddedSql = "EMBEDDED_SQL"; public const string Jdbc = "JDBC"; public const string Odbc = "ODBC"; public const string Ruby = "Ruby";}
			/// <summary>
			/// Values for the AdoNetProvider key, stored as short provider codes.
			/// AdoNetProvider_Enum below repeats them.
			/// </summary>
			public class AdoNetProvider_Values{public const string HisDataProvider = "HIS"; public const string IbmDataProvider = "IBM"; public const string MicrosoftDataProvider = "Microsoft"; public const string OracleDataProvider = "Oracle";}
			public class GenerateCommentOnStatements_Values{public const string No = "No"; public const string Yes = "Yes";}
			public class ConnectionMethod_Values{public const string DatabaseServer = "DBMS"; public const string IntegratedToOperatingSystem = "OPSYS";}
			public class CreateSaveFile_Values{public const string No = "No"; public const string Yes = "Yes";}
			public class ShowConnectionDialogInWinForms_Values{public const string Automatic = "1"; public const string Never = "2"; public const string Always = "3";}
			public class ConnectToServer_Values{public const string AtFirstRequest = "First"; public const string AtApplicationStartup = "Startup";}
			public class ConnectUsing_Values{public const string Datasource = "Datasource"; public const string Driver = "Driver"; public const string File = "File";}
			public class DateDataTypeDefinition_Values{public const string Char8 = "Character"; public const string Date = "Date";}
			/// <summary>
			/// DeclareReferentialIntegrity is a three-way setting, not a Yes/No switch. Besides Yes
			/// and No it accepts "Remove", so a check that only compares against Yes treats Remove
			/// the same as No.
			/// </summary>
			public class DeclareReferentialIntegrity_Values{public const string No = "No"; public const string Remove = "Remove"; public const string Yes = "Yes";}
			/// <summary>
			/// Holds the same twenty driver strings as DS_AS400NATIVE.JdbcDriver_Values. The two
			/// classes are separate types, so a reference must name the right enclosing class even
			/// though the texts match.
			/// </summary>
			public class JdbcDriver_Values{public const string IseriesToolboxType4 = "com.ibm.as400.access.AS400JDBCDriver"; public const string IbmDb2DriverType4 = "com.ibm.db2.jcc.DB2Driver"; public const string IseriesNativeType2 = "com.ibm.db2.jdbc.app.DB2Driver"; public const string IbmDb2DriverType2 = "COM.ibm.db2.jdbc.app.DB2Driver"; public const string INetAuguroType4 = "com.inet.ora.OraDriver"; public const string INetUnaSprintaType4 = "com.inet.tds.TdsDriver"; public const string InformixThinType4 = "com.informix.jdbc.IfxDriver"; public const string MerantJdbcConnectType4 = "com.merant.datadirect.jdbc.db2.DB2Driver"; public const string MerantJdbcConnectType42 = "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver"; public const string MicrosoftJdbcDriverType4 = "com.microsoft.jdbc.sqlserver.SQLServerDriver"; public const string MicrosoftJdbcDriverType42 = "com.microsoft.sqlserver.jdbc.SQLServerDriver"; public const string MysqlJdbcDriverType4 = "com.mysql.jdbc.Driver"; public const string CustomDriver = "CUSTOM"; public const string MerantSequeLinkType3 = "intersolv.jdbc.sequelink.SequeLinkDriver"; public const string JtdsDriverType4 = "net.sourceforge.jtds.jdbc.Driver"; public const string OracleThinType4 = "oracle.jdbc.driver.OracleDriver"; public const string PostgreSQLJdbcDriverType4 = "org.postgresql.Driver"; public const string SqliteJdbcDriver = "org.sqlite.JDBC"; public const string WebLogicJdriverType4 = "weblogic.jdbc.informix4.Driver"; public const string WebLogicJdriverType42 = "weblogic.jdbc.mssqlserver4.Driver";}
			public class OsForIseriesVersion_Values{public const string V5R1 = "V5R1"; public const string V5R2 = "V5R2"; public const string V5R3 = "V5R3"; public const string V5R4 = "V5R4"; public const string V6R1OrHigher = "V6R1";}
			public class CreateAllPoolConnectionsAtStartup_Values{public const string No = "No"; public const string Yes = "Yes";}
			/// <summary>
			/// The member names are spelled out while the stored codes are abbreviations ("CNST",
			/// "IDX", "PK"), so a stored value has to be matched against these constants, not
			/// against the member names.
			/// </summary>
			public class PrimaryKeyDefinition_Values{public const string Constraint = "CNST"; public const string Index = "IDX"; public const string PrimaryKey = "PK";}
			public class RecycleType_Values{public const string ByCreationTime = "1"; public const string ByIdleTime = "2";}
			public class OrderAttributesInFile_Values{public const string No = "No"; public const string Yes = "Yes";}

			/// <summary>
			/// Copies DS_AS400NATIVE.AccessTechnologyToSet_Enum exactly. As a separate type, a
			/// value of one cannot be assigned to the other without a cast or a lookup through the
			/// attribute string.
			/// </summary>
			public enum AccessTechnologyToSet_Enum
			{
				[Jalnora.Common.EnumerationValue("ADONET")]
				AdoNet,
				[Jalnora.Common.EnumerationValue("AS/400 Native")]
				IseriesNative,
				[Jalnora.Common.EnumerationValue("EMBEDDED_SQL")]
				EmbeddedSql,
				[Jalnora.Common.EnumerationValue("JDBC")]
				Jdbc,
				[Jalnora.Common.EnumerationValue("ODBC")]
				Odbc,
				[Jalnora.Common.EnumerationValue("Ruby")]
				Ruby,
			}

			public enum AdoNetProvider_Enum
			{
				[Jalnora.Common.EnumerationValue("HIS")]
				HisDataProvider,
				[Jalnora.Common.EnumerationValue("IBM")]
				IbmDataProvider,
				[Jalnora.Common.EnumerationValue("Microsoft")]
				MicrosoftDataProvider,
				[Jalnora.Common.EnumerationValue("Oracle")]
				OracleDataProvider,
			}

			public enum ConnectToServer_Enum
			{
				[Jalnora.Common.EnumerationValue("First")]
				AtFirstRequest,
				[Jalnora.Common.EnumerationValue("Startup")]
				AtApplicationStartup,
			}

			public enum ConnectUsing_Enum
			{
				[Jalnora.Common.EnumerationValue("Datasource")]
				Datasource,
				[Jalnora.Common.EnumerationValue("Driver")]
				Driver,
				[Jalnora.Common.EnumerationValue("File")]
				File,
			}

			public enum ConnectionMethod_Enum
			{
				[Jalnora.Common.EnumerationValue("DBMS")]
				DatabaseServer,
				[Jalnora.Common.EnumerationValue("OPSYS")]
				IntegratedToOperatingSystem,
			}

			public enum CreateAllPoolConnectionsAtStartup_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			public enum CreateSaveFile_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			public enum DateDataTypeDefinition_Enum
			{
				[Jalnora.Common.EnumerationValue("Character")]
				Char8,
				[Jalnora.Common.EnumerationValue("Date")]
				Date,
			}

			/// <summary>
			/// The order is No, Remove, Yes, so Remove has the integer value 1 and Yes has 2. The
			/// integer values do not follow a simple no/yes reading.
			/// </summary>
			public enum DeclareReferentialIntegrity_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Remove")]
				Remove,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			public enum GenerateCommentOnStatements_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			public enum JdbcDriver_Enum
			{
				[Jalnora.Common.EnumerationValue("com.ibm.as400.access.AS400JDBCDriver")]
				IseriesToolboxType4,
				[Jalnora.Common.EnumerationValue("com.ibm.db2.jcc.DB2Driver")]
				IbmDb2DriverType4,
				[Jalnora.Common.EnumerationValue("com.ibm.db2.jdbc.app.DB2Driver")]
				IseriesNativeType2,
				/// <summary>
				/// As in the other copies, this differs from IseriesNativeType2 only by the case of
				/// "COM".
				/// </summary>
				[Jalnora.Common.EnumerationValue("COM.ibm.db2.jdbc.app.DB2Driver")]
				IbmDb2DriverType2,
				[Jalnora.Common.EnumerationValue("com.inet.ora.OraDriver")]
				INetAuguroType4,
				[Jalnora.Common.EnumerationValue("com.inet.tds.TdsDriver")]
				INetUnaSprintaType4,
				[Jalnora.Common.EnumerationValue("com.informix.jdbc.IfxDriver")]
				InformixThinType4,
				[Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.db2.DB2Driver")]
				MerantJdbcConnectType4,
				[Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")]
				MerantJdbcConnectType42,
				[Jalnora.Common.EnumerationValue("com.microsoft.jdbc.sqlserver.SQLServerDriver")]
				MicrosoftJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("com.microsoft.sqlserver.jdbc.SQLServerDriver")]
				MicrosoftJdbcDriverType42,
				[Jalnora.Common.EnumerationValue("com.mysql.jdbc.Driver")]
				MysqlJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("CUSTOM")]
				CustomDriver,
				[Jalnora.Common.EnumerationValue("intersolv.jdbc.sequelink.SequeLinkDriver")]
				MerantSequeLinkType3,
				[Jalnora.Common.EnumerationValue("net.sourceforge.jtds.jdbc.Driver")]
				JtdsDriverType4,
				[Jalnora.Common.EnumerationValue("oracle.jdbc.driver.OracleDriver")]
				OracleThinType4,
				[Jalnora.Common.EnumerationValue("org.postgresql.Driver")]
				PostgreSQLJdbcDriverType4,
				[Jalnora.Common.EnumerationValue("org.sqlite.JDBC")]
				SqliteJdbcDriver,
				[Jalnora.Common.EnumerationValue("weblogic.jdbc.informix4.Driver")]
				WebLogicJdriverType4,
				[Jalnora.Common.EnumerationValue("weblogic.jdbc.mssqlserver4.Driver")]
				WebLogicJdriverType42,
			}

			public enum OrderAttributesInFile_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}

			public enum OsForIseriesVersion_Enum
			{
				[Jalnora.Common.EnumerationValue("V5R1")]
				V5R1,
				[Jalnora.Common.EnumerationValue("V5R2")]
				V5R2,
				[Jalnora.Common.EnumerationValue("V5R3")]
				V5R3,
				[Jalnora.Common.EnumerationValue("V5R4")]
				V5R4,
				[Jalnora.Common.EnumerationValue("V6R1")]
				V6R1OrHigher,
			}

			public enum PrimaryKeyDefinition_Enum
			{
				[Jalnora.Common.EnumerationValue("CNST")]
				Constraint,
				[Jalnora.Common.EnumerationValue("IDX")]
				Index,
				[Jalnora.Common.EnumerationValue("PK")]
				PrimaryKey,
			}

			public enum RecycleType_Enum
			{
				[Jalnora.Common.EnumerationValue("1")]
				ByCreationTime,
				[Jalnora.Common.EnumerationValue("2")]
				ByIdleTime,
			}

			/// <summary>
			/// Uses the same digit codes as ShowConnectionDialogInWinForms_Values. The integer and
			/// stored values differ by one, as traced for the DS_AS400NATIVE copy.
			/// </summary>
			public enum ShowConnectionDialogInWinForms_Enum
			{
				[Jalnora.Common.EnumerationValue("1")]
				Automatic,
				[Jalnora.Common.EnumerationValue("2")]
				Never,
				[Jalnora.Common.EnumerationValue("3")]
				Always,
			}
		}

		public partial class DS_DB2COMMONSERVERS
		{
			/// <summary>
			/// Property keys for this kind of datastore. The list overlaps DS_DB2400's and adds CC_
			/// keys, a schema, a TCP/IP port, three storage-area keys and a service name. Keys with
			/// the same text here and in DS_DB2400 are independent constants that happen to match.
			/// </summary>
			public const string AccessTechnologyToSet = "ACCESS_TECHNO";
			/// <summary>
			/// The four CC_ keys form a set parallel to ServerName, DatabaseName, UserId and
			/// UserPassword below. UserPasswordCompileTime is stored as "CC_USER_PASS", not with
			/// the "PASSWORD" spelling that UserPassword uses.
			/// </summary>
			public const string DatabaseNameCompileTime = "CC_DBNAME";
			public const string ServerNameCompileTime = "CC_SERVER";
			public const string UserIdCompileTime = "CC_USER_ID";
			public const string UserPasswordCompileTime = "CC_USER_PASS";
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
			public const string CustomJdbcUrl = "DB_URL";
			/// <summary>
			/// Holds one of Db2udbVersion_Values, "7" or "8".
			/// </summary>
			public const string Db2udbVersion = "DB2UDB_VERSION";
			/// <summary>
			/// The port is stored as a string property like every other value here, and nothing in
			/// this class limits its range or format.
			/// </summary>
			public const string ServerTcpIpPort = "DBMS_PORT";
			public const string DeclareReferentialIntegrity = "DCL_REF_INT_DB";
			/// <summary>
			/// Indices, tables and temporary storage each get their own key, so each can name a
			/// different storage area.
			/// </summary>
			public const string DefaultIndicesStorageArea = "DFT_IDX_TBLSPACE";
			public const string DefaultTablesStorageArea = "DFT_TBL_TBLSPACE";
			public const string DefaultTemporaryStorageArea = "DFT_TMP_TBLSPACE";
			public const string AdditionalConnectionStringAttributes = "DS_DBMS_ADDINFO";
			public const string TimestampLastChange = "DS_LAST_CHANGE";
			public const string ServiceNameOrNumber = "DS_ODBC_CNT_SRV_NAME";
			public const string DataLibraryName = "DTALIB";
			public const string HelpKeyword = "HelpKeyword";
			public const string CustomJdbcDriver = "JDBC_CUSTOM_DRIVER";
			public const string UseCustomJdbcUrl = "JDBC_CUSTOM_URL";
			public const string JdbcDatasource = "JDBC_DATASOURCE";
			public const string JdbcDriver = "JDBC_DRIVER";
			public const string NameOfJournal = "JRN400";
			public const string MainDatastore = "MAIN_DS";
			public const string ProgramsLibraryName = "PGMLIB";
			public const string CreateAllPoolConnectionsAtStartup = "POOL_STARTUP";
			public const string EnableConnectionPooling = "PoolRWEnabled";
			public const string Size = "POOLSIZE_RW";
			public const string PrimaryKeyDefinition = "PRIMARY_KEY_TYPE";
			public const string RecyclePoolConnections = "RecycleRW";
			public const string RecycleTimeMinutes = "RecycleRWMin";
			public const string RecycleType = "RecycleRWType";
			public const string ReorganizationGenerator = "REORG_GEN";
			public const string OrderAttributesInFile = "SORT_ATTRIBUTES";
			public const string UnlimitedSize = "UnlimitedRWPool";
			public const string UseDatasourceForWebBasedApplications = "USE_JDBC_DATASOURCE";
			public const string UserId = "USER_ID";
			public const string UserPassword = "USER_PASSWORD";
			/// <summary>
			/// The values for this class's keys reuse the same strings as the DS_DB2400 classes of
			/// the same names. They are still separate constants and must be kept equal by hand.
			/// </summary>
			public class AccessTechnologyToSet_Values{public const string AdoNet = "ADONET"; public const string IseriesNative = "AS/400 Native"; public const string EmbeddedSql = "EMBEDDED_SQL"; public const string Jdbc = "JDBC"; public const string Odbc = "ODBC"; public const string Ruby = "Ruby";}
			public class GenerateCommentOnStatements_Values{public const string No = "No"; public const string Yes = "Yes";}
			public class ConnectionMethod_Values{public const string DatabaseServer = "DBMS"; public const string IntegratedToOperatingSystem = "OPSYS";}
			public class CreateSaveFile_Values{public const string No = "No"; public const string Yes = "Yes";}
			public class ShowConnectionDialogInWinForms_Values{public const string Automatic = "1"; public const string Never = "2"; public const string Always = "3";}
			public class ConnectToServer_Values{public const string AtFirstRequest = "First"; public const string AtApplicationStartup = "Startup";}
			public class ConnectUsing_Values{public const string Datasource = "Datasource"; public const string Driver = "Driver"; public const string File = "File";}
			/// <summary>
			/// V_80OrHigher stores "8", so that release and every later one share one value. V_7X
			/// stores "7".
			/// </summary>
			public class Db2udbVersion_Values{public const string V_7X = "7"; public const string V_80OrHigher = "8";}
			/// <summary>
			/// Three-way setting as in DS_DB2400: No, Remove or Yes.
			/// </summary>
			public class DeclareReferentialIntegrity_Values{public const string No = "No"; public const string Remove = "Remove"; public const string Yes = "Yes";}
		}
	}
}
