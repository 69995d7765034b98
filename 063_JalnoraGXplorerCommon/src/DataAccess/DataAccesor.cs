/*
 * Turns a GxDataStore's extender properties into two connection descriptions. WebConfigEntries
 * produces a dictionary of "Connection-<category>-<setting>" entries, with user and password
 * encrypted and a checksum added. DatastoreToConnInfo fills a ConnectionInfo for ExecuteQuery.
 * Both methods read the same named properties from GetPropertiesExtender().GetProperties() and
 * branch on Dbms. DatastoreToConnInfo also uses the model's generator to choose between ADO .NET,
 * RUBY and JDBC, and for JDBC it sets the classpath and a driver description. The CreateDataSet
 * overloads build a new ConnectionInfo on every call and pass it to ExecuteQuery together with the
 * startup path.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Entities;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.ReverseEngineering.Data;
using System.ComponentModel;
using System.Data;
using System.IO;
using Jalnora.GXplorer.Runtime;
using GeneXus.Encryption;
using Jalnora.Common.Helpers;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.GXplorer.Common.DataAccess
{
	public class DataAccesor
	{
		/// <summary>
		/// Port is set only when strPort parses as an Int32, and the value is normalized through
		/// Parse and ToString, so " 1433" is stored as "1433". Text such as "abc", or a null string
		/// (which passes the String.Empty check and then makes Parse throw), is swallowed and
		/// leaves Port as it was. An empty string skips parsing altogether.
		/// </summary>
		static private void AssignPort(ConnectionInfo connInf, string strPort)
		{
			if (strPort != String.Empty)
			{
				try
				{
					connInf.Port = Int32.Parse(strPort).ToString();
				}
				catch { }
			}
		}
		/// <summary>
		/// Matching is exact and case-sensitive, so "COM.ibm.db2.jdbc.app.DB2Driver" and
		/// "com.ibm.db2.jcc.DB2Driver" give different descriptions. The two SQL Server class names
		/// share one description. Any class not listed, null included, falls to the default "Custom
		/// Driver".
		/// </summary>
		static private string JdbcDriverToDriverDesc(string value)
		{
			switch (value)
			{
				case "com.merant.datadirect.jdbc.db2.DB2Driver": 
					return "Merant JDBC Connect (Type 4)";
				case "com.inet.tds.TdsDriver": 
					return "I-Net Una/Sprinta (Type 4)";
				case "com.microsoft.jdbc.sqlserver.SQLServerDriver": 
					return "Microsoft JDBC Driver (Type 4)";
				case "com.microsoft.sqlserver.jdbc.SQLServerDriver": 
					return "Microsoft JDBC Driver (Type 4)";
				case "weblogic.jdbc.mssqlserver4.Driver": 
					return "WebLogic jDriver (Type 4)";
				case "CUSTOM": 
					return "Custom Driver";
				case "net.sourceforge.jtds.jdbc.Driver": 
					return "jTDS Driver (Type 4)";
				case "oracle.jdbc.driver.OracleDriver": 
					return "Oracle Thin (Type 4)";
				case "intersolv.jdbc.sequelink.SequeLinkDriver": 
					return "Merant SequeLink (Type 3)";
				case "com.mysql.jdbc.Driver": 
					return "mySQL JDBC Driver (Type 4)";
				case "com.ibm.as400.access.AS400JDBCDriver": 
					return "iSeries Toolbox (Type 4)";
				case "COM.ibm.db2.jdbc.app.DB2Driver": 
					return "IBM DB2 Driver (JCC)";
				case "com.ibm.db2.jcc.DB2Driver": 
					return "IBM DB2 Driver (Type 4)";
				case "com.informix.jdbc.IfxDriver": 
					return "Informix Thin (Type 4)";
				case "com.inet.ora.OraDriver": 
					return "I-Net Auguro (Type 4)";
				case "org.postgresql.Driver": 
					return "PostgreSQL JDBC Driver (Type 4)";
				default: 
					return "Custom Driver";
			}
		}
		 

		/// <summary>
		/// Every key carries the category name, so for a category named "Default" on SQL Server the
		/// first entry is "Connection-Default-DBMS" = "sqlserver". Each case adds each key only
		/// once, so Dictionary.Add does not throw here. A null ds, or a Dbms with no case below,
		/// returns an empty dictionary.
		/// </summary>
		static public Dictionary<string, string> WebConfigEntries(GxDataStore ds)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			if (ds != null)
			{
				// Every property name looked up below must exist in this collection, because the
				// name indexer returns null for an unknown name and GetValue would then be called
				// on null.
				PropertyDescriptorCollection props = ds.GetPropertiesExtender().GetProperties();
				switch (ds.Dbms)
				{
					case Database.AS400JT38: //iSeries Native
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "as400");
						// Values cast with (string) must be strings or null, while values such as
						// WAIT_RECORD and LOCK_RETRY are read through ToString and so need not be
						// strings, though they must not be null.
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB2400_DATE_DATATYPE", (string)props["DB2400_DATE_DATATYPE"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockTimeout", props["WAIT_RECORD"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string user = (string)props["USER_ID"].GetValue(ds);
						// The user name is not stored as plain text but passed through
						// EncryptWithChecksum, which turns a null into an empty string.
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(user));
						string pass = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(pass));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						// PGMLIB "MYLIB" gives ",MYLIB,GX,*USRLIBL", so Opts becomes ";Integrated
						// Security=no;LibraryList=,MYLIB,GX,*USRLIBL;" followed by
						// DS_DBMS_ADDINFO.
						string liblist = "," + (string)props["PGMLIB"].GetValue(ds) + ",GX,*USRLIBL";
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;LibraryList=" + liblist + ";" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// Unlike the native iSeries case, this case writes Catalog instead of
					// LockTimeout, and it builds the library list from CS_LIBL400 without GX.
					case Database.ISERIES400:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "as400");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB2400_DATE_DATATYPE", (string)props["DB2400_DATE_DATATYPE"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Catalog", (string)props["CS_CATALOG"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string userj400 = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(userj400));
						string passj400 = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passj400));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						// CS_LIBL400 "A,B" gives ",A,B,*USRLIBL".
						string liblistj400 = "," + (string)props["CS_LIBL400"].GetValue(ds) + ",*USRLIBL";
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;LibraryList=" + liblistj400 + ";" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// DB2 writes a Port entry but no lock timeout or retry settings.
					case Database.DB2:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "db2");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Port", (string)props["DBMS_PORT"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string userdb2 = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(userdb2));
						string passdb2 = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passdb2));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// Informix is the only case that writes ServerInstance, and it carries both
					// lock settings.
					case Database.Informix:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "informix");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Port", (string)props["DBMS_PORT"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-ServerInstance", (string)props["IFX_SERVER_INST"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockTimeout", props["WAIT_RECORD"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockRetryCount", props["LOCK_RETRY"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string userifx = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(userifx));
						string passifx = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passifx));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// MySQL writes LockRetryCount but no LockTimeout.
					case Database.MYSQL:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "mysql");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Port", (string)props["DBMS_PORT"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockRetryCount", props["LOCK_RETRY"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string usermysql = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(usermysql));
						string passmysql = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passmysql));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// Oracle writes no Port entry, and its DBMS value is "oracle7".
					case Database.ORACLE:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "oracle7");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockTimeout", props["WAIT_RECORD"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockRetryCount", props["LOCK_RETRY"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string useroracle = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(useroracle));
						string passoracle = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passoracle));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						// Only the exact text "Yes" turns integrated security on; "yes", "No" or
						// anything else gives ";Integrated Security=no;".
						bool trustedOracle = props["TRUSTED_CONNECTION"].GetValue(ds).ToString() == "Yes";
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", (trustedOracle ? ";Integrated Security=yes;" : ";Integrated Security=no;") + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// PostgreSQL writes the same set of entries as DB2.
					case Database.PostgreSQL:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "postgresql");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Port", (string)props["DBMS_PORT"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string userpgsql = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(userpgsql));
						string passpgsql = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passpgsql));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", ";Integrated Security=no;" + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
					// SQL Server is the only case that writes Port, both lock settings and a
					// trusted-connection choice.
					case Database.SQLSERVER:
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DBMS", "sqlserver");
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Port", (string)props["DBMS_PORT"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockTimeout", props["WAIT_RECORD"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-LockRetryCount", props["LOCK_RETRY"].GetValue(ds).ToString());
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Datasource", (string)props["CS_SERVER"].GetValue(ds));
						string usersqlserver = (string)props["USER_ID"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-User", EncryptWithChecksum(usersqlserver));
						string passsqlserver = (string)props["USER_PASSWORD"].GetValue(ds);
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Password", EncryptWithChecksum(passsqlserver));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-DB", (string)props["CS_DBNAME"].GetValue(ds));
						// The same exact "Yes" test as for Oracle decides integrated security
						// here.
						bool trustedSqlServer = props["TRUSTED_CONNECTION"].GetValue(ds).ToString() == "Yes";
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-Opts", (trustedSqlServer ? ";Integrated Security=yes;" : ";Integrated Security=no;") + (string)props["DS_DBMS_ADDINFO"].GetValue(ds));
						dictionary.Add("Connection-" + ds.DataStoreCategory.Name + "-TrnInt", "1");
						break;
				}

			}
			return dictionary;
		}

		/// <summary>
		/// The checksum from Crypto.CheckSum(value, 6) is appended to the plain text, and the
		/// combined string is encrypted with the server key through Encrypt64. Null returns "", but
		/// an empty string still goes through checksum and encryption.
		/// </summary>
		static private string EncryptWithChecksum(string value)
		{
			if (value != null)
			{
				string CheckSum = Crypto.CheckSum(value, 6);
				string Key = Crypto.GetServerKey();
				string ToEncrypt = value + CheckSum;
				string Encrypted = Crypto.Encrypt64(ToEncrypt, Key);
				return Encrypted;
			}
			return "";
		}

		/// <summary>
		/// A null dataStore returns a new ConnectionInfo with no fields filled. An unhandled Dbms
		/// throws ApplicationException, whereas WebConfigEntries returns an empty dictionary in
		/// that case.
		/// </summary>
		static public Jalnora.ReverseEngineering.Data.ConnectionInfo DatastoreToConnInfo(GxDataStore dataStore)
		{
			Jalnora.ReverseEngineering.Data.ConnectionInfo connInfo = new Jalnora.ReverseEngineering.Data.ConnectionInfo();
			if (dataStore != null)
			{
				PropertyDescriptorCollection props = dataStore.GetPropertiesExtender().GetProperties();
				// The generator is read before the switch, so the model lookup runs even when the
				// Dbms is then rejected; it is used after the switch to choose the connection
				// type.
				int generator = GenericHelper.GetModelGenerator(dataStore.Model).Generator;
				switch (dataStore.Dbms)
				{
					case Database.SQLSERVER:
						connInfo.ConnectionDBMS = "SQL Server";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						// Only "Yes" and "No" are matched. Any other value leaves
						// TrustedConnection unset and copies no credentials, and Username and
						// Password then end up as "" through the null checks further down.
						switch (props["TRUSTED_CONNECTION"].GetValue(dataStore).ToString())
						{
							case "Yes":
								connInfo.TrustedConnection = true;
								break;
							case "No":
								connInfo.TrustedConnection = false;
								connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
								connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
								break;
						}
						break;
					case Database.ORACLE:
						connInfo.ConnectionDBMS = "Oracle";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						switch (props["TRUSTED_CONNECTION"].GetValue(dataStore).ToString())
						{
							case "Yes":
								connInfo.TrustedConnection = true;
								break;
							case "No":
								connInfo.TrustedConnection = false;
								connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
								connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
								break;
						}
						break;
					case Database.MYSQL:
						connInfo.ConnectionDBMS = "MySQL";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						break;
					// No port is assigned for this DBMS. InformixHost is used here to carry the
					// DB2400_DATE_DATATYPE value.
					case Database.ISERIES400:
						connInfo.ConnectionDBMS = "DB2 UDB for iSeries";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						connInfo.InformixHost = (string)props["DB2400_DATE_DATATYPE"].GetValue(dataStore);
						break;
					// The native iSeries case sets no port and leaves InformixHost unset.
					case Database.AS400JT38:
						connInfo.ConnectionDBMS = "iSeries Native";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						break;
					case Database.DB2:
						connInfo.ConnectionDBMS = "DB2 Universal Database";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						break;
					// For Informix, Server takes the server instance and InformixHost takes
					// CS_SERVER. Datasource is set only in this case.
					case Database.Informix:
						connInfo.ConnectionDBMS = "Informix";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["IFX_SERVER_INST"].GetValue(dataStore);
						connInfo.InformixHost = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						connInfo.Datasource = (string)props["INFORMIX_DB"].GetValue(dataStore);
						break;
					case Database.PostgreSQL:
						connInfo.ConnectionDBMS = "PostgreSQL";
						connInfo.Database = (string)props["CS_DBNAME"].GetValue(dataStore);
						connInfo.Server = (string)props["CS_SERVER"].GetValue(dataStore);
						connInfo.TrustedConnection = false;
						connInfo.Username = (string)props["USER_ID"].GetValue(dataStore);
						connInfo.Password = (string)props["USER_PASSWORD"].GetValue(dataStore);
						AssignPort(connInfo, (string)props["DBMS_PORT"].GetValue(dataStore));
						break;
					default:
						throw new ApplicationException(Messages.UnknownDBMS);
				}
				// Any string field still null is replaced with "", so later consumers receive
				// empty strings. Port, TrustedConnection and the JDBC fields are not touched by
				// this step.
				if (connInfo.ConnectionDBMS == null) connInfo.ConnectionDBMS = "";
				if (connInfo.Database == null) connInfo.Database = "";
				if (connInfo.Server == null) connInfo.Server = "";
				if (connInfo.InformixHost == null) connInfo.InformixHost = "";
				if (connInfo.Username == null) connInfo.Username = "";
				if (connInfo.Password == null) connInfo.Password = "";
				if (connInfo.Datasource == null) connInfo.Datasource = "";

				// The generator decides the connection type: CSharpWeb gives "ADO .NET", RubyWeb
				// gives "RUBY", and every other generator gives "JDBC" together with a classpath
				// and driver settings.
				if (generator == (int)GeneratorType.CSharpWeb)
				{
					connInfo.ConnectionType = "ADO .NET";
				}
				else if (generator == (int)GeneratorType.RubyWeb)
				{
					connInfo.ConnectionType = "RUBY";
				}
				else
				{
				connInfo.ConnectionType = "JDBC";
                    string classpath = null;

                    try
                    {
                        // Any exception while reading the model's Classpath, including a null
                        // value whose ToString throws, sends control to the fallback that builds
                        // the classpath from the drivers folder.
                        classpath = dataStore.Model.GetPropertyValue("Classpath").ToString();
						if (classpath != null)
							connInfo.JavaClasspath = classpath;
                    }
                    catch (Exception)
                    {
                        // Obtener nombres de Drivers del directorio drivers

                        string[] files = Directory.GetFiles(Path.Combine(PathHelper.StartupPath, "gxjava\\drivers"));

                        // Fixed entries come first, then each file from the drivers folder
                        // followed by ";". One file "<startup>\gxjava\drivers\a.jar" gives
                        // "gxclassr.zip;GxUtils.jar;.;<startup>\gxjava\drivers\a.jar;". If the
                        // folder does not exist, GetFiles throws from inside this catch block.
                        connInfo.JavaClasspath = "gxclassr.zip;GxUtils.jar;.;";

                        foreach (var file in files)
                        {
                            connInfo.JavaClasspath += file + ";";
                        }
                    }
                    

					// The class name is stored as read, and its description comes from
					// JdbcDriverToDriverDesc, so an unlisted class shows as "Custom Driver". These
					// two fields are set after the null-to-empty step, so a null JDBC_DRIVER stays
					// null.
					connInfo.JDBCDriverClass = (string)props["JDBC_DRIVER"].GetValue(dataStore);
					connInfo.JDBCDriver = JdbcDriverToDriverDesc(connInfo.JDBCDriverClass);
				}
			}
			return connInfo;
		}

		static public DataSet CreateDataSet(GxDataStore dataStore, string sqlsentence, IList<DataColumn> columntypes)
		{
			// A new ConnectionInfo is built on every call, so an unknown Dbms throws before any
			// query runs.
			return ExecuteQuery.CreateDataSet(PathHelper.StartupPath, DatastoreToConnInfo(dataStore), sqlsentence, columntypes);
		}

		static public DataSet CreateDataSet(GxDataStore dataStore, string sqlsentence, IList<DataColumn> columntypes, IList<QueryParameterRuntime> parameters)
		{
			// Same as the overload above, with the runtime query parameters passed through
			// unchanged.
			return ExecuteQuery.CreateDataSet(PathHelper.StartupPath, DatastoreToConnInfo(dataStore), sqlsentence, columntypes, parameters);
		}
	}
}
