using System;
using Jalnora.Common.Properties;
namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class DS_SQLSERVER
        {
            /// <summary>
            /// The texts "First" and "Startup" are shorter than the member names. The integer order
            /// follows the texts alphabetically.
            /// </summary>
            public enum ConnectToServer_Enum 
            {
                [Jalnora.Common.EnumerationValue("First")]
                AtFirstRequest = 0,
                [Jalnora.Common.EnumerationValue("Startup")]
                AtApplicationStartup = 1
            }
            /// <summary>
            /// Integers follow the alphabetical order of the texts: Datasource 0, Driver 1, File 2.
            /// </summary>
            public enum ConnectUsing_Enum 
            {
                [Jalnora.Common.EnumerationValue("Datasource")]
                Datasource = 0,
                [Jalnora.Common.EnumerationValue("Driver")]
                Driver = 1,
                [Jalnora.Common.EnumerationValue("File")]
                File = 2
            }
            /// <summary>
            /// The texts "DBMS" and "OPSYS" differ from the member names. Lookups by member name
            /// will not match the text form.
            /// </summary>
            public enum ConnectionMethod_Enum 
            {
                [Jalnora.Common.EnumerationValue("DBMS")]
                DatabaseServer = 0,
                [Jalnora.Common.EnumerationValue("OPSYS")]
                IntegratedToOperatingSystem = 1
            }
            /// <summary>
            /// Yes/No settings in this class use the mixed-case texts "No" and "Yes", while the DV_
            /// and DVI_ classes use "NO" and "YES". A case-sensitive comparison across the two
            /// groups does not match.
            /// </summary>
            public enum CreateAllPoolConnectionsAtStartup_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            public enum CreateSaveFile_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// This setting has three states, not two. Integer 1 is Remove, and Yes is 2, because
            /// the members follow the alphabetical order of their texts. Treating the value as a
            /// boolean "non-zero means yes" would read Remove as Yes.
            /// </summary>
            public enum DeclareReferentialIntegrity_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Remove")]
                Remove = 1,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2
            }
            public enum GenerateCommentOnStatements_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// Members are numbered by the case-insensitive alphabetical order of the Java class
            /// names. Do not assume a new driver can be appended at the end. Renumbering existing
            /// members changes any value kept as an integer.
            /// </summary>
            public enum JdbcDriver_Enum 
            {
                [Jalnora.Common.EnumerationValue("com.ibm.as400.access.AS400JDBCDriver")]
                IseriesToolboxType4 = 0,
                [Jalnora.Common.EnumerationValue("com.ibm.db2.jcc.DB2Driver")]
                IbmDb2DriverType4 = 1,
                /// <summary>
                /// This text and the next one differ only in the case of "com". Java class names
                /// are case-sensitive. Any mapping from text back to a member must compare
                /// case-sensitively, or IseriesNativeType2 and IbmDb2DriverType2 become
                /// indistinguishable.
                /// </summary>
                [Jalnora.Common.EnumerationValue("com.ibm.db2.jdbc.app.DB2Driver")]
                IseriesNativeType2 = 2,
                /// <summary>
                /// The upper-case "COM" prefix is part of the class name itself. It must be kept
                /// exactly as written, not normalized to lower case.
                /// </summary>
                [Jalnora.Common.EnumerationValue("COM.ibm.db2.jdbc.app.DB2Driver")]
                IbmDb2DriverType2 = 3,
                [Jalnora.Common.EnumerationValue("com.inet.ora.OraDriver")]
                INetAuguroType4 = 4,
                [Jalnora.Common.EnumerationValue("com.inet.tds.TdsDriver")]
                INetUnaSprintaType4 = 5,
                [Jalnora.Common.EnumerationValue("com.informix.jdbc.IfxDriver")]
                InformixThinType4 = 6,
                [Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.db2.DB2Driver")]
                MerantJdbcConnectType4 = 7,
                [Jalnora.Common.EnumerationValue("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver")]
                MerantJdbcConnectType42 = 8,
                [Jalnora.Common.EnumerationValue("com.microsoft.jdbc.sqlserver.SQLServerDriver")]
                MicrosoftJdbcDriverType4 = 9,
                [Jalnora.Common.EnumerationValue("com.microsoft.sqlserver.jdbc.SQLServerDriver")]
                MicrosoftJdbcDriverType42 = 10,
                [Jalnora.Common.EnumerationValue("com.mysql.jdbc.Driver")]
                MysqlJdbcDriverType4 = 11,
                /// <summary>
                /// "CUSTOM" is not a Java class name. It sits among the class names only because of
                /// the alphabetical numbering. Code that loads the text as a driver class has to
                /// handle this member separately.
                /// </summary>
                [Jalnora.Common.EnumerationValue("CUSTOM")]
                CustomDriver = 12,
                [Jalnora.Common.EnumerationValue("intersolv.jdbc.sequelink.SequeLinkDriver")]
                MerantSequeLinkType3 = 13,
                [Jalnora.Common.EnumerationValue("net.sourceforge.jtds.jdbc.Driver")]
                JtdsDriverType4 = 14,
                [Jalnora.Common.EnumerationValue("oracle.jdbc.driver.OracleDriver")]
                OracleThinType4 = 15,
                [Jalnora.Common.EnumerationValue("org.postgresql.Driver")]
                PostgreSQLJdbcDriverType4 = 16,
                [Jalnora.Common.EnumerationValue("org.sqlite.JDBC")]
                SqliteJdbcDriver = 17,
                [Jalnora.Common.EnumerationValue("weblogic.jdbc.informix4.Driver")]
                WebLogicJdriverType4 = 18,
                [Jalnora.Common.EnumerationValue("weblogic.jdbc.mssqlserver4.Driver")]
                WebLogicJdriverType42 = 19
            }
            /// <summary>
            /// This follows the same No = 0 / Yes = 1 pattern and the same "No"/"Yes" texts as the
            /// other Yes/No settings of this class.
            /// </summary>
            public enum OrderAttributesInFile_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// The texts are abbreviations ("CNST", "IDX", "PK") and the integers follow their
            /// alphabetical order. Constraint is 0 and PrimaryKey is 2.
            /// </summary>
            public enum PrimaryKeyDefinition_Enum 
            {
                [Jalnora.Common.EnumerationValue("CNST")]
                Constraint = 0,
                [Jalnora.Common.EnumerationValue("IDX")]
                Index = 1,
                [Jalnora.Common.EnumerationValue("PK")]
                PrimaryKey = 2
            }
            /// <summary>
            /// The member names say clustered and not clustered, but the texts are the plain "No"
            /// and "Yes". Match on the texts, not on the member names, when parsing.
            /// </summary>
            public enum PrimaryKeyIndexClustering_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                NotClustered = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Clustered = 1
            }
            /// <summary>
            /// The texts are "1" and "2", but the integers are 0 and 1. For example, ByIdleTime
            /// casts to 1 yet carries the text "2". Never pass the cast integer where the text is
            /// expected.
            /// </summary>
            public enum RecycleType_Enum 
            {
                [Jalnora.Common.EnumerationValue("1")]
                ByCreationTime = 0,
                [Jalnora.Common.EnumerationValue("2")]
                ByIdleTime = 1
            }
            /// <summary>
            /// The texts start at "1", while the integers start at 0. For example, Always is 2 as
            /// an integer and "3" as text. Converting with a plain cast plus or minus nothing gives
            /// the wrong member.
            /// </summary>
            public enum ShowConnectionDialogInWinForms_Enum 
            {
                [Jalnora.Common.EnumerationValue("1")]
                Automatic = 0,
                [Jalnora.Common.EnumerationValue("2")]
                Never = 1,
                [Jalnora.Common.EnumerationValue("3")]
                Always = 2
            }
            /// <summary>
            /// The integer order does not follow release order: V_2012OrHigher is 0 while V_2000 is
            /// 2, because members are numbered in the string order of their texts ("10", "100",
            /// "8", "9"). Comparisons such as "version &gt;= V_2005To2008R2" on the integers
            /// therefore give wrong answers. Compare the texts as numbers, or test members one by
            /// one. Azure's "100" sorts between "10" and "8" only as text.
            /// </summary>
            public enum SqlServerVersion_Enum 
            {
                [Jalnora.Common.EnumerationValue("10")]
                V_2012OrHigher = 0,
                [Jalnora.Common.EnumerationValue("100")]
                Azure = 1,
                [Jalnora.Common.EnumerationValue("8")]
                V_2000 = 2,
                [Jalnora.Common.EnumerationValue("9")]
                V_2005To2008R2 = 3
            }
            /// <summary>
            /// Integer 1 is Yes and text "Yes". This is the same mixed-case pair used by the other
            /// Yes/No enums in this class.
            /// </summary>
            public enum UseTrustedConnection_Enum 
            {
                [Jalnora.Common.EnumerationValue("No")]
                No = 0,
                [Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
        }
        /// <summary>
        /// Each DV_ and DVI_ class repeats the same key texts ("EXTNAM", "LOC", "NAME" and others).
        /// Only the set of keys differs per class. This one adds RecordFormat ("RECFMT"), which no
        /// other class here has except DVI_AS400NATIVE.
        /// </summary>
        public class DV_AS400NATIVE
        {
            /// <summary>
            /// These are C# const fields, so their texts are copied into every assembly that uses
            /// them at compile time. Changing a text requires rebuilding those assemblies too.
            /// </summary>
            public const string UseExternalName = "EXTNAM";
            /// <summary>
            /// HelpKeyword is the only mixed-case key text in these classes. The others are upper
            /// case.
            /// </summary>
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string RecordFormat = "RECFMT";
            /// <summary>
            /// The texts in this class must stay identical to the EnumerationValue texts on
            /// UseExternalName_Enum below. Both describe the same setting, one as strings and one
            /// as an enum.
            /// </summary>
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            /// <summary>
            /// No is 0 and Yes is 1, matching the "NO"/"YES" texts in UseExternalName_Values above.
            /// </summary>
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        /// <summary>
        /// This class has no SchemaName key, and neither do DV_SQLITE, DV_DBFCDX or DV_DBFIDX.
        /// </summary>
        public class DV_DB2400
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        /// <summary>
        /// This class has SchemaName but no Location key, unlike most of the others.
        /// </summary>
        public class DV_DB2COMMONSERVERS
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_DBFCDX
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_DBFIDX
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_INFORMIX
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_MYSQL
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_ORACLE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_POSTGRESQL
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_SQLCE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_SQLITE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DV_SQLSERVER
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        /// <summary>
        /// The DVI_ classes repeat the key sets of the matching DV_ classes. DVI_DBFCDX is the
        /// exception, because its location key is "DBFCDXLOC".
        /// </summary>
        public class DVI_AS400NATIVE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string RecordFormat = "RECFMT";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_DB2400
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        /// <summary>
        /// Like DV_DB2COMMONSERVERS, this class has no Location key.
        /// </summary>
        public class DVI_DB2COMMONSERVERS
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_DBFCDX
        {
            /// <summary>
            /// This key is "DBFCDXLOC", unlike the "LOC" used by every other DV_ and DVI_ class.
            /// Code that reads the location through a shared "LOC" key will not find it for this
            /// class.
            /// </summary>
            public const string Location = "DBFCDXLOC";
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Name = "NAME";
            /// <summary>
            /// The only allowed location text is "NA". It must match the EnumerationValue on
            /// Location_Enum.InCdx.
            /// </summary>
            public class Location_Values
            {
                public const string InCdx = "NA";
            }
            /// <summary>
            /// The enum has a single member, so its only integer is 0. The text "NA" is the one
            /// value offered for this location key.
            /// </summary>
            public enum Location_Enum 
            {
                [Jalnora.Common.EnumerationValue("NA")]
                InCdx = 0
            }
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_DBFIDX
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_INFORMIX
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_MYSQL
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_ORACLE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_POSTGRESQL
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_SQLCE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_SQLITE
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
        public class DVI_SQLSERVER
        {
            public const string UseExternalName = "EXTNAM";
            public const string HelpKeyword = "HelpKeyword";
            public const string Location = "LOC";
            public const string Name = "NAME";
            public const string SchemaName = "SCHEMA";
            public class UseExternalName_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public enum UseExternalName_Enum 
            {
                [Jalnora.Common.EnumerationValue("NO")]
                No = 0,
                [Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
        }
#if EMBEDDEDPAGE_KEYS_COPY // the built copy of EmbeddedPageClassThemeStyle is the fuller one in Properties.ErrorViewerAndEmbeddedPageClass.cs
        public partial class EmbeddedPageClassThemeStyle
        {
            /// <summary>
            /// The key is the CSS property name with every hyphen turned into an underscore, so a
            /// leading "-moz-" becomes "_moz_". The keys are plain strings and their spelling is
            /// the contract. Renaming a constant is harmless, but changing its text is not.
            /// </summary>
            public const string MozBoxSizing = "_moz_box_sizing";
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            public const string Blur = "blur";
            public const string BorderBottom = "border_bottom";
            public const string BorderBottomColor = "border_bottom_color";
            /// <summary>
            /// The constant names drop the "Border" prefix, but the key texts keep it:
            /// "border_bottom_left_radius".
            /// </summary>
            public const string BottomLeftRadius = "border_bottom_left_radius";
            public const string BottomRightRadius = "border_bottom_right_radius";
            public const string BorderColor = "border_color";
            public const string BorderLeft = "border_left";
            public const string BorderLeftColor = "border_left_color";
            public const string BorderRadius = "border_radius";
            public const string BorderRight = "border_right";
            public const string BorderRightColor = "border_right_color";
            public const string BorderStyle = "border_style";
            public const string BorderTop = "border_top";
            public const string BorderTopColor = "border_top_color";
            public const string TopLeftRadius = "border_top_left_radius";
            public const string TopRightRadius = "border_top_right_radius";
            public const string BorderWidth = "border_width";
            public const string Bottom = "bottom";
            public const string BoxShadow = "box_shadow";
            public const string BoxSizing = "box_sizing";
            /// <summary>
            /// This key is "boxblur", with no underscore, and is separate from Blur ("blur") above.
            /// </summary>
            public const string Boxblur = "boxblur";
            /// <summary>
            /// The constant name Color maps to "boxshadow_color", not to the CSS color property.
            /// The text color is stored under Forecolor ("color") further down. Picking the
            /// constant by name alone selects the wrong key.
            /// </summary>
            public const string Color = "boxshadow_color";
            /// <summary>
            /// Inset is the key "boxshadow_inset". Its allowed values are in Inset_Values.
            /// BorderStyle_Values also has an Inset member with the same "inset" text, but it
            /// belongs to the border_style key.
            /// </summary>
            public const string Inset = "boxshadow_inset";
            /// <summary>
            /// The constant name Spread maps to "boxspread", with no underscore, unlike the other
            /// box-shadow keys.
            /// </summary>
            public const string Spread = "boxspread";
            public const string Clear = "clear";
            /// <summary>
            /// Forecolor carries the key "color". Color above carries "boxshadow_color".
            /// </summary>
            public const string Forecolor = "color";
            public const string Cursor = "cursor";
            /// <summary>
            /// This key is camel case ("customCssProperties") rather than underscore-separated. The
            /// hyphen conversion used for the other keys does not apply to it.
            /// </summary>
            public const string CustomProperties = "customCssProperties";
            public const string Display = "display";
            public const string Float = "float";
            public const string Font = "font";
            public const string FontFamily = "font_family";
            public const string FontSize = "font_size";
            public const string FontStyle = "font_style";
            public const string FontVariant = "font_variant";
            public const string FontWeight = "font_weight";
            /// <summary>
            /// Horizontal ("h_boxshadow") and HorizontalShadow ("h_shadow") are two different keys.
            /// The same split applies to Vertical ("v_boxshadow") and VerticalShadow ("v_shadow").
            /// </summary>
            public const string Horizontal = "h_boxshadow";
            public const string HorizontalShadow = "h_shadow";
            public const string Height = "height";
            public const string ImeMode = "ime_mode";
            public const string Left = "left";
            public const string LetterSpacing = "letter_spacing";
            public const string ListStyleImage = "list_style_image";
            public const string ListStylePosition = "list_style_position";
            public const string ListStyleType = "list_style_type";
            public const string Margin = "margin";
            public const string MarginBottom = "margin_bottom";
            public const string MarginLeft = "margin_left";
            public const string MarginRight = "margin_right";
            public const string MarginTop = "margin_top";
            public const string MaxHeight = "max_height";
            public const string MaxWidth = "max_width";
            public const string MinHeight = "min_height";
            public const string MinWidth = "min_width";
            public const string Overflow = "overflow";
            public const string Padding = "padding";
            public const string PaddingBottom = "padding_bottom";
            public const string PaddingLeft = "padding_left";
            public const string PaddingRight = "padding_right";
            public const string PaddingTop = "padding_top";
            public const string Position = "position";
            /// <summary>
            /// This key is also outside the underscore naming, and it is not a CSS property.
            /// </summary>
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string Right = "right";
            public const string ShadowColor = "shadow_color";
            public const string TextAlign = "text_align";
            public const string TextDecoration = "text_decoration";
            public const string TextIndent = "text_indent";
            public const string TextOverflow = "text_overflow";
            public const string TextShadow = "text_shadow";
            public const string TextTransform = "text_transform";
            /// <summary>
            /// These four keys carry the "ThemeStyle" prefix and are not CSS properties. Code that
            /// turns keys back into CSS property names by swapping underscores for hyphens must
            /// skip them.
            /// </summary>
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string ExternalClass = "ThemeStyleExternalClass";
            public const string Name = "ThemeStyleName";
            public const string Top = "top";
            public const string Vertical = "v_boxshadow";
            public const string VerticalShadow = "v_shadow";
            public const string VerticalAlign = "vertical_align";
            public const string Visibility = "visibility";
            public const string WhiteSpace = "white_space";
            public const string Width = "width";
            public const string WordSpacing = "word_spacing";
            /// <summary>
            /// These values differ from BoxSizing_Values: this list has "padding-box" and lacks
            /// "inherit". The two lists are not interchangeable even though both hold box-sizing
            /// values.
            /// </summary>
            public class MozBoxSizing_Values
            {
                /// <summary>
                /// Every value list starts with a Null member whose text is empty, followed by the
                /// real values in alphabetical order. Keys with no value class here have no fixed
                /// list in this file.
                /// </summary>
                public const string Null = "";
                public const string BorderBox = "border-box";
                public const string ContentBox = "content-box";
                public const string PaddingBox = "padding-box";
            }
            public class BorderStyle_Values
            {
                /// <summary>
                /// The value texts keep CSS hyphens where they occur (for example "border-box"),
                /// unlike the keys, which use underscores.
                /// </summary>
                public const string Null = "";
                public const string Dashed = "dashed";
                public const string Dotted = "dotted";
                public const string Double = "double";
                public const string Groove = "groove";
                public const string Inset = "inset";
                public const string None = "none";
                public const string Outset = "outset";
                public const string Ridge = "ridge";
                public const string Solid = "solid";
            }
            /// <summary>
            /// Unlike MozBoxSizing_Values, this list includes "inherit" and not "padding-box".
            /// </summary>
            public class BoxSizing_Values
            {
                public const string Null = "";
                public const string BorderBox = "border-box";
                public const string ContentBox = "content-box";
                public const string Inherit = "inherit";
            }
            /// <summary>
            /// The only non-empty value is "inset". It belongs to the Inset key
            /// ("boxshadow_inset").
            /// </summary>
            public class Inset_Values
            {
                public const string Null = "";
                public const string Inset = "inset";
            }
            /// <summary>
            /// Clear and Float share "left", "none" and "right", but only Clear has "both". Keep
            /// the two lists separate.
            /// </summary>
            public class Clear_Values
            {
                public const string Null = "";
                public const string Both = "both";
                public const string Left = "left";
                public const string None = "none";
                public const string Right = "right";
            }
            /// <summary>
            /// The texts are CSS cursor keywords, hyphenated as written. Member names drop the
            /// hyphens, for example EwResize maps to "ew-resize".
            /// </summary>
            public class Cursor_Values
            {
                public const string Null = "";
                public const string Alias = "alias";
                public const string AllScroll = "all-scroll";
                public const string Auto = "auto";
                public const string Cell = "cell";
                public const string ColResize = "col-resize";
                public const string ContextMenu = "context-menu";
                public const string Copy = "copy";
                public const string Crosshair = "crosshair";
                public const string Default = "default";
                public const string EResize = "e-resize";
                public const string EwResize = "ew-resize";
                public const string Hand = "hand";
                public const string Help = "help";
                public const string Move = "move";
                public const string NeResize = "ne-resize";
                public const string NeswResize = "nesw-resize";
                public const string NoDrop = "no-drop";
                public const string None = "none";
                public const string NotAllowed = "not-allowed";
                public const string NResize = "n-resize";
                public const string NsResize = "ns-resize";
                public const string NwResize = "nw-resize";
                public const string NwseResize = "nwse-resize";
                public const string Pointer = "pointer";
                public const string Progress = "progress";
                public const string RowResize = "row-resize";
                public const string SeResize = "se-resize";
                public const string SResize = "s-resize";
                public const string SwResize = "sw-resize";
                public const string Text = "text";
                public const string VerticalText = "vertical-text";
                public const string Wait = "wait";
                public const string WResize = "w-resize";
            }
            /// <summary>
            /// The texts are the display keywords, hyphenated. Member names join the parts, for
            /// example TableColumnGroup maps to "table-column-group".
            /// </summary>
            public class Display_Values
            {
                public const string Null = "";
                public const string Block = "block";
                public const string Inherit = "inherit";
                public const string Inline = "inline";
                public const string InlineBlock = "inline-block";
                public const string InlineTable = "inline-table";
                public const string ListItem = "list-item";
                public const string None = "none";
                public const string RunIn = "run-in";
                public const string Table = "table";
                public const string TableCaption = "table-caption";
                public const string TableCell = "table-cell";
                public const string TableColumn = "table-column";
                public const string TableColumnGroup = "table-column-group";
                public const string TableFooterGroup = "table-footer-group";
                public const string TableHeaderGroup = "table-header-group";
                public const string TableRow = "table-row";
                public const string TableRowGroup = "table-row-group";
            }
            public class Float_Values
            {
                public const string Null = "";
                public const string Left = "left";
                public const string None = "none";
                public const string Right = "right";
            }
            public class FontStyle_Values
            {
                public const string Null = "";
                public const string Italic = "italic";
                public const string Normal = "normal";
                public const string Oblique = "oblique";
            }
            public class FontVariant_Values
            {
                public const string Null = "";
                public const string Normal = "normal";
                public const string SmallCaps = "small-caps";
            }
            /// <summary>
            /// The numeric weights are kept as text, and they sort before the keywords because
            /// digits precede letters. "bold" and "700" are separate entries, and nothing here maps
            /// one to the other.
            /// </summary>
            public class FontWeight_Values
            {
                public const string Null = "";
                public const string V_100 = "100";
                public const string V_200 = "200";
                public const string V_300 = "300";
                public const string V_400 = "400";
                public const string V_500 = "500";
                public const string V_600 = "600";
                public const string V_700 = "700";
                public const string V_800 = "800";
                public const string V_900 = "900";
                public const string Bold = "bold";
                public const string Bolder = "bolder";
                public const string Lighter = "lighter";
                public const string Normal = "normal";
            }
            public class ImeMode_Values
            {
                public const string Null = "";
                public const string Active = "active";
                public const string Auto = "auto";
                public const string Disabled = "disabled";
                public const string Inactive = "inactive";
            }
            public class ListStylePosition_Values
            {
                public const string Null = "";
                public const string Inside = "inside";
                public const string Outside = "outside";
            }
            public class ListStyleType_Values
            {
                public const string Null = "";
                public const string Circle = "circle";
                public const string Decimal = "decimal";
                public const string Disc = "disc";
                public const string LowerAlpha = "lower-alpha";
                public const string LowerRoman = "lower-roman";
                public const string None = "none";
                public const string Square = "square";
                public const string UpperRoman = "upper-roman";
            }
        }
#endif
    }
}
