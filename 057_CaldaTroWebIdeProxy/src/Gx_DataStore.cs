/*
 * Wraps a GxDataStore and exposes its connection settings as plain properties. The constructor
 * reads the settings from the store's extended property descriptors into private fields, choosing
 * descriptor names by the store's Dbms value across eight DBMS kinds; settings that a kind doesn't
 * use are set to empty strings. Each setter updates its field, then calls SaveDataStoreProperties
 * with a single flag raised, so only that descriptor is written back before the model is saved.
 * The getters read the cached fields, not the store, so they show what was loaded or last set
 * through this wrapper.
 */
using System;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using Contracts;

namespace CaldaTro.WebIdeProxy
{
	public class Gx_DataStore
	{
		/// <summary>
		/// The wrapped store, which may be null; IsNull reports this. Dbms, DbmsName, Name,
		/// Description, CategoryId and every setter read through it, so they need a non-null store.
		/// </summary>
		GxDataStore m_DataStore;
		/// <summary>
		/// Cached copies of the settings. After loading, a setting the current DBMS doesn't use
		/// holds an empty string. If Dbms matches none of the eight cases, or the store was null,
		/// all of them stay null and the getters turn that into an empty string.
		/// </summary>
		String m_AccessTechnology;
		String m_ServerName;
		String m_DatabaseName;
		/// <summary>
		/// Read from the TRUSTED_CONNECTION text only for SQL Server and SQL Server CE; it is false
		/// for every other DBMS.
		/// </summary>
		bool m_UseTrustedConnection;
		String m_UserId;
		String m_UserPassword;
		String m_Port;
		String m_AdditionalConnectionStringAttributes;
		String m_DateDataTypeDefinition;
		/// <summary>
		/// Lock timeout and retry count are kept as text. Loading calls ToString on the stored
		/// value, and saving parses the text back into an integer with ValueInt.
		/// </summary>
		String m_LockTimeout;
		String m_LockRetryCount;
		String m_ProgramsLibraryName;
		String m_InitialCatalog;
		String m_LibraryList;
		String m_DatabaseSchema;
		String m_InformixServerInstance;
		/// <summary>
		/// Created on the first read of Properties and reused after that.
		/// </summary>
		GxProperties.GxPropertiesObject m_properties;

		/// <summary>
		/// Nothing is loaded for a null store, so the instance can still be built and then checked
		/// with IsNull.
		/// </summary>
		public Gx_DataStore(GxDataStore ds)
		{
			m_DataStore = ds;
			if (ds != null)
				LoadDataStoreProperties();
		}

		private void LoadDataStoreProperties()
		{
			// The descriptor collection is fetched once and indexed by name; each GetValue call
			// reads that setting from m_DataStore.
			System.ComponentModel.PropertyDescriptorCollection pdc = m_DataStore.GetPropertiesExtender().GetProperties();

			// Dbms is an int, so each case casts its DbmsType member. A value that matches no case
			// assigns nothing and leaves the fields as they were.
			switch (m_DataStore.Dbms)
			{
				#region DB2/400
				// DB2/400 reads the program library and the date data type and takes its lock
				// timeout from WAIT_RECORD. It has no port, retry count, catalog, library list or
				// schema.
				case (int)DbmsType.GXDbms_DB2400:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = "";
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = (String)pdc["DB2400_DATE_DATATYPE"].GetValue(m_DataStore);
						// WAIT_RECORD is read through ToString, so a stored 30 becomes the text
						// "30"; the other settings in this case are cast straight to String.
						m_LockTimeout = pdc["WAIT_RECORD"].GetValue(m_DataStore).ToString();
						m_LockRetryCount = "";
						m_ProgramsLibraryName = (String)pdc["PGMLIB"].GetValue(m_DataStore);
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = "";
						m_InformixServerInstance = "";
					} break;
				#endregion
				#region GXDbms_DB2400Toolbox
				// The Toolbox variant shares the DB2/400 credentials and date type, but reads
				// CS_CATALOG and CS_LIBL400 instead of a lock timeout and program library.
				case (int)DbmsType.GXDbms_DB2400Toolbox:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = "";
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = (String)pdc["DB2400_DATE_DATATYPE"].GetValue(m_DataStore);
						m_LockTimeout = "";
						m_LockRetryCount = "";
						m_ProgramsLibraryName = "";
						m_InitialCatalog = (String)pdc["CS_CATALOG"].GetValue(m_DataStore);
						m_LibraryList = (String)pdc["CS_LIBL400"].GetValue(m_DataStore);
						m_DatabaseSchema = "";
						m_InformixServerInstance = "";
					} break;
				#endregion
				#region MySql
				// MySQL adds a port and a schema and has no lock settings or DB2-specific values.
				case (int)DbmsType.GXDbms_MySql:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = (String)pdc["DBMS_PORT"].GetValue(m_DataStore);
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = "";
						m_LockRetryCount = "";
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = (String)pdc["CS_SCHEMA"].GetValue(m_DataStore);
						m_InformixServerInstance = "";
					} break;
				#endregion
				#region Oracle
				// Oracle reads the broadest set: port, schema, both lock settings and
				// IFX_SERVER_INST, which only this case loads.
				case (int)DbmsType.GXDbms_Oracle:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = (String)pdc["DBMS_PORT"].GetValue(m_DataStore);
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = pdc["WAIT_RECORD"].GetValue(m_DataStore).ToString();
						m_LockRetryCount = pdc["LOCK_RETRY"].GetValue(m_DataStore).ToString();
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = (String)pdc["CS_SCHEMA"].GetValue(m_DataStore);
						m_InformixServerInstance = (String)pdc["IFX_SERVER_INST"].GetValue(m_DataStore);
					} break;
				#endregion
				#region Progress
				// Progress has a port and a lock retry count but no lock timeout or schema.
				case (int)DbmsType.GXDbms_Progress:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = (String)pdc["DBMS_PORT"].GetValue(m_DataStore);
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = "";
						m_LockRetryCount = pdc["LOCK_RETRY"].GetValue(m_DataStore).ToString();
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = "";
						m_InformixServerInstance = "";
					} break;
				#endregion
				#region SqlServer
				// SQL Server is one of the two cases that read trusted connection; it also has
				// both lock settings and a schema, but no port.
				case (int)DbmsType.GXDbms_SQL:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						// The flag is true only when the stored value's text is exactly "Yes";
						// "yes" or "True" read as false.
						m_UseTrustedConnection = pdc["TRUSTED_CONNECTION"].GetValue(m_DataStore).ToString() == "Yes";
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = "";
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = pdc["WAIT_RECORD"].GetValue(m_DataStore).ToString();
						m_LockRetryCount = pdc["LOCK_RETRY"].GetValue(m_DataStore).ToString();
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = (String)pdc["CS_SCHEMA"].GetValue(m_DataStore);
						m_InformixServerInstance = "";
					} break;
				#endregion
				#region GXDbms_SQLServerMobile
				// SQL Server Mobile keeps the trusted flag false but reads a port and a schema; it
				// has no lock settings.
				case (int)DbmsType.GXDbms_SQLServerMobile:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = false;
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = (String)pdc["DBMS_PORT"].GetValue(m_DataStore);
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = "";
						m_LockRetryCount = "";
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = (String)pdc["CS_SCHEMA"].GetValue(m_DataStore);
						m_InformixServerInstance = "";
					} break;
					#endregion
				#region GXDbms_SQLServerCE
				// SQL Server CE reads trusted connection, port, both lock settings and schema.
				case (int)DbmsType.GXDbms_SQLServerCE:
					{
						m_AccessTechnology = (String)pdc["ACCESS_TECHNO"].GetValue(m_DataStore);
						m_ServerName = (String)pdc["CS_SERVER"].GetValue(m_DataStore);
						m_DatabaseName = (String)pdc["CS_DBNAME"].GetValue(m_DataStore);
						m_UseTrustedConnection = pdc["TRUSTED_CONNECTION"].GetValue(m_DataStore).ToString() == "Yes";
						m_UserId = (String)pdc["USER_ID"].GetValue(m_DataStore);
						m_UserPassword = (String)pdc["USER_PASSWORD"].GetValue(m_DataStore);
						m_Port = (String)pdc["DBMS_PORT"].GetValue(m_DataStore);
						m_AdditionalConnectionStringAttributes = (String)pdc["DS_DBMS_ADDINFO"].GetValue(m_DataStore);
						m_DateDataTypeDefinition = "";
						m_LockTimeout = pdc["WAIT_RECORD"].GetValue(m_DataStore).ToString();
						m_LockRetryCount = pdc["LOCK_RETRY"].GetValue(m_DataStore).ToString();
						m_ProgramsLibraryName = "";
						m_InitialCatalog = "";
						m_LibraryList = "";
						m_DatabaseSchema = (String)pdc["CS_SCHEMA"].GetValue(m_DataStore);
						m_InformixServerInstance = "";
					} break;
				#endregion
			}
		}

		/// <summary>
		/// Turns stored text into an int for the numeric descriptors and uses 0 when parsing fails:
		/// "15" gives 15, while "", null or "abc" give 0.
		/// </summary>
		private int ValueInt(String s)
		{
			int i = 0;
			Int32.TryParse(s, out i);
			return i;
		}

		/// <summary>
		/// Writes back the cached fields whose flags are true, then saves the model. The flag order
		/// is not the field order: initial catalog is the tenth flag and lock timeout the twelfth,
		/// and each setter passes exactly one true in its own position.
		/// </summary>
		private void SaveDataStoreProperties(bool saveAccessTechnology, bool saveServerName, bool saveDatabaseName, bool saveUseTrustedConnection, bool saveUserId, bool saveUserPassword, bool saveServerTcpIpPort, bool saveAdditionalConnectionStringAttributes, bool saveDateDataTypeDefinition, bool saveInitialCatalog, bool saveLibraryList, bool saveLockTimeOutSeconds, bool saveProgramsLibraryName, bool saveLockRetryCount, bool saveInformixServerInstance, bool saveDatabaseSchema)
		{
			// Uses the same descriptor names that LoadDataStoreProperties reads for each DBMS.
			System.ComponentModel.PropertyDescriptorCollection pdc = m_DataStore.GetPropertiesExtender().GetProperties();

			// Each case writes only the settings its DBMS uses, and a raised flag for any other
			// setting is ignored. A Dbms value that matches no case writes nothing, but the model
			// is still saved below.
			switch (m_DataStore.Dbms)
			{
				#region DB2/400
				// DB2/400 writes the program library and the lock timeout, converted by ValueInt,
				// alongside the shared connection settings.
				case (int)DbmsType.GXDbms_DB2400:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						//port
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						if (saveDateDataTypeDefinition)
							pdc["DB2400_DATE_DATATYPE"].SetValue(m_DataStore, m_DateDataTypeDefinition);
						// A timeout set to "abc" reaches WAIT_RECORD as 0.
						if (saveLockTimeOutSeconds)
							pdc["WAIT_RECORD"].SetValue(m_DataStore, ValueInt(m_LockTimeout));
						//lock retry count
						if (saveProgramsLibraryName)
							pdc["PGMLIB"].SetValue(m_DataStore, m_ProgramsLibraryName);
						//initial catalog
						//library list
						//informix server instance
					} break;
				#endregion
				#region GXDbms_DB2400Toolbox
				// The Toolbox variant writes the catalog and library list instead of a lock
				// timeout or program library.
				case (int)DbmsType.GXDbms_DB2400Toolbox:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						//port
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						if (saveDateDataTypeDefinition)
							pdc["DB2400_DATE_DATATYPE"].SetValue(m_DataStore, m_DateDataTypeDefinition);
						//lock timeout
						//lock retry count
						//program library
						if (saveInitialCatalog)
							pdc["CS_CATALOG"].SetValue(m_DataStore, m_InitialCatalog);
						if (saveLibraryList)
							pdc["CS_LIBL400"].SetValue(m_DataStore, m_LibraryList);
						//informix server instance
					} break;
				#endregion
				#region MySql
				// MySQL writes the port and schema and skips trusted connection and the lock
				// settings.
				case (int)DbmsType.GXDbms_MySql:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						//use trusted connection
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						if (saveServerTcpIpPort)
							pdc["DBMS_PORT"].SetValue(m_DataStore, m_Port);
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						//lock timeout
						//lock retry count
						//program library
						//initial catalog
						//library list
						if(saveDatabaseSchema)
							pdc["CS_SCHEMA"].SetValue(m_DataStore, m_DatabaseSchema);
						//informix server instance
					} break;
				#endregion
				#region Oracle
				// Oracle writes both lock settings as integers, plus the port, the schema and the
				// Informix server instance.
				case (int)DbmsType.GXDbms_Oracle:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						//use trusted connection
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						if (saveServerTcpIpPort)
							pdc["DBMS_PORT"].SetValue(m_DataStore, m_Port);
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						if(saveLockTimeOutSeconds)
							pdc["WAIT_RECORD"].SetValue(m_DataStore, ValueInt(m_LockTimeout));
						if(saveLockRetryCount)
							pdc["LOCK_RETRY"].SetValue(m_DataStore, ValueInt(m_LockRetryCount));
						//program library
						//initial catalog
						//library list
						if(saveDatabaseSchema)
							pdc["CS_SCHEMA"].SetValue(m_DataStore, m_DatabaseSchema);
						if(saveInformixServerInstance)
							pdc["IFX_SERVER_INST"].SetValue(m_DataStore, m_InformixServerInstance);
					} break;
				#endregion
				#region Progress
				// Progress writes the port and retry count, but not the lock timeout or a schema.
				case (int)DbmsType.GXDbms_Progress:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						//use trusted connection
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						if (saveServerTcpIpPort)
							pdc["DBMS_PORT"].SetValue(m_DataStore, m_Port);
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						//lock timeout
						if(saveLockRetryCount)
							pdc["LOCK_RETRY"].SetValue(m_DataStore, ValueInt(m_LockRetryCount));
						//program library
						//initial catalog
						//library list
						//schema
						//informix server instance
					} break;
				#endregion
				#region GXDbms_SQL
				// SQL Server and SQL Server CE are the only cases that write TRUSTED_CONNECTION.
				case (int)DbmsType.GXDbms_SQL:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						// The bool is written back as "Yes" or "No", the text that the load
						// compares against.
						if (saveUseTrustedConnection)
							pdc["TRUSTED_CONNECTION"].SetValue(m_DataStore, m_UseTrustedConnection ? "Yes" : "No");
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						//port
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						if(saveLockTimeOutSeconds)
							pdc["WAIT_RECORD"].SetValue(m_DataStore, ValueInt(m_LockTimeout));
						if(saveLockRetryCount)
							pdc["LOCK_RETRY"].SetValue(m_DataStore, ValueInt(m_LockRetryCount));
						//program library
						//initial catalog
						//library list
						if(saveDatabaseSchema)
							pdc["CS_SCHEMA"].SetValue(m_DataStore, m_DatabaseSchema);
						//informix server instance
					} break;
				#endregion
				#region GXDbms_SQLServerMobile
				// SQL Server Mobile writes the port and schema but not the trusted flag, matching
				// the false value it always loads.
				case (int)DbmsType.GXDbms_SQLServerMobile:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						if (saveServerTcpIpPort)
							pdc["DBMS_PORT"].SetValue(m_DataStore, m_Port);
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						//lock timeout
						//lock retry count
						//program library
						//initial catalog
						//library list
						if(saveDatabaseSchema)
							pdc["CS_SCHEMA"].SetValue(m_DataStore, m_DatabaseSchema);
						//informix server instance
					} break;
				#endregion
				#region GXDbms_SQLServerCE
				// SQL Server CE mirrors its load: trusted flag, port, both lock settings and
				// schema.
				case (int)DbmsType.GXDbms_SQLServerCE:
					{
						if (saveAccessTechnology)
							pdc["ACCESS_TECHNO"].SetValue(m_DataStore, m_AccessTechnology);
						if (saveServerName)
							pdc["CS_SERVER"].SetValue(m_DataStore, m_ServerName);
						if (saveDatabaseName)
							pdc["CS_DBNAME"].SetValue(m_DataStore, m_DatabaseName);
						if (saveUseTrustedConnection)
							pdc["TRUSTED_CONNECTION"].SetValue(m_DataStore, m_UseTrustedConnection ? "Yes" : "No");
						if (saveUserId)
							pdc["USER_ID"].SetValue(m_DataStore, m_UserId);
						if (saveUserPassword)
							pdc["USER_PASSWORD"].SetValue(m_DataStore, m_UserPassword);
						if (saveServerTcpIpPort)
							pdc["DBMS_PORT"].SetValue(m_DataStore, m_Port);
						if (saveAdditionalConnectionStringAttributes)
							pdc["DS_DBMS_ADDINFO"].SetValue(m_DataStore, m_AdditionalConnectionStringAttributes);
						//date Data Type Definition
						if(saveLockTimeOutSeconds)
							pdc["WAIT_RECORD"].SetValue(m_DataStore, ValueInt(m_LockTimeout));
						if(saveLockRetryCount)
							pdc["LOCK_RETRY"].SetValue(m_DataStore, ValueInt(m_LockRetryCount));
						//program library
						//initial catalog
						//library list
						if(saveDatabaseSchema)
							pdc["CS_SCHEMA"].SetValue(m_DataStore, m_DatabaseSchema);
						//informix server instance
					} break;
				#endregion
			}

			// Runs on every call, including when the switch wrote nothing.
			m_DataStore.Model.Save();
		}

		/// <summary>
		/// Changing the DBMS writes and saves it at once but does not reload the cached fields. The
		/// getters keep returning the values read for the previous DBMS until a new instance is
		/// built.
		/// </summary>
		public int Dbms
		{
			set
			{
				m_DataStore.Dbms = value;
				m_DataStore.Model.Save();
			}

			get { return m_DataStore.Dbms; }
		}

		public String DbmsName
		{
			// Returns the DbmsType member name for the stored number, or null when the number
			// matches no member.
			get { return Enum.GetName(typeof(DbmsType), m_DataStore.Dbms); }
		}

		public String Name
		{
			// Taken from the store's category, not from the store itself.
			get { return m_DataStore.DataStoreCategory.Name; }
		}

		/// <summary>
		/// Like the other string getters, this returns an empty string in place of a null field.
		/// </summary>
		public String AccessTechnology
		{
			get { return m_AccessTechnology == null ? "" : m_AccessTechnology; }
			set
			{
				m_AccessTechnology = value;
				// First flag; all eight DBMS cases write ACCESS_TECHNO.
				SaveDataStoreProperties(true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
			}
		}

		public String ServerName
		{
			get { return m_ServerName == null ? "" : m_ServerName; }
			set
			{
				m_ServerName = value;
				// Second flag; CS_SERVER is written for every DBMS the switch handles.
				SaveDataStoreProperties(false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false);
			}
		}

		public String DatabaseName
		{
			get { return m_DatabaseName == null ? "" : m_DatabaseName; }
			set
			{
				m_DatabaseName = value;
				SaveDataStoreProperties(false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false);
			}
		}

		/// <summary>
		/// Only SQL Server and SQL Server CE write this. For any other DBMS the field changes, but
		/// nothing is written to the store before the model is saved.
		/// </summary>
		public bool UseTrustedConnection
		{
			get { return m_UseTrustedConnection; }
			set
			{
				m_UseTrustedConnection = value;
				SaveDataStoreProperties(false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false);
			}
		}

		public String UserId
		{
			get { return m_UserId == null ? "" : m_UserId; }
			set
			{
				m_UserId = value;
				// Fifth flag; USER_ID is written for all eight DBMS kinds.
				SaveDataStoreProperties(false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false);
			}
		}

		public String UserPassword
		{
			get { return m_UserPassword == null ? "" : m_UserPassword; }
			set
			{
				m_UserPassword = value;
				// Sixth flag; the value is passed to USER_PASSWORD as given for all eight DBMS
				// kinds.
				SaveDataStoreProperties(false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false);
			}
		}

		/// <summary>
		/// Seventh flag; DBMS_PORT is written only for MySQL, Oracle, Progress, SQL Server Mobile
		/// and SQL Server CE, not for SQL Server or either DB2/400 kind.
		/// </summary>
		public String Port
		{
			get { return m_Port == null ? "" : m_Port; }
			set
			{
				m_Port = value;
				SaveDataStoreProperties(false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false);
			}
		}

		public String AdditionalConnectionStringAttributes
		{
			get { return m_AdditionalConnectionStringAttributes == null ? "" : m_AdditionalConnectionStringAttributes; }
			set
			{
				m_AdditionalConnectionStringAttributes = value;
				// Eighth flag; DS_DBMS_ADDINFO is written for every DBMS the switch handles.
				SaveDataStoreProperties(false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false);
			}
		}

		public String DateDataTypeDefinition
		{
			get { return m_DateDataTypeDefinition == null ? "" : m_DateDataTypeDefinition; }
			set
			{
				m_DateDataTypeDefinition = value;
				// Ninth flag; only the two DB2/400 kinds write DB2400_DATE_DATATYPE.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false);
			}
		}

		public String LockTimeout
		{
			get { return m_LockTimeout == null ? "" : m_LockTimeout; }
			set
			{
				m_LockTimeout = value;
				// Twelfth flag; converted by ValueInt and written for DB2/400, Oracle, SQL Server
				// and SQL Server CE, so "20" is stored as 20 and text that is not a number as 0.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false);
			}
		}

		public String LockRetryCount
		{
			get { return m_LockRetryCount == null ? "" : m_LockRetryCount; }
			set
			{
				m_LockRetryCount = value;
				// Fourteenth flag; written as an int for Oracle, Progress, SQL Server and SQL
				// Server CE.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false);
			}
		}

		public String ProgramsLibraryName
		{
			get { return m_ProgramsLibraryName == null ? "" : m_ProgramsLibraryName; }
			set
			{
				m_ProgramsLibraryName = value;
				// Thirteenth flag; only DB2/400 writes PGMLIB.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false);
			}
		}

		public String InitialCatalog
		{
			get { return m_InitialCatalog == null ? "" : m_InitialCatalog; }
			set
			{
				m_InitialCatalog = value;
				// Tenth flag; only the DB2/400 Toolbox kind writes CS_CATALOG.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false);
			}
		}

		public String LibraryList
		{
			get { return m_LibraryList == null ? "" : m_LibraryList; }
			set
			{
				m_LibraryList = value;
				// Eleventh flag; only the DB2/400 Toolbox kind writes CS_LIBL400.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false);
			}
		}

		public String DatabaseSchema
		{
			get { return m_DatabaseSchema == null ? "" : m_DatabaseSchema; }
			set
			{
				m_DatabaseSchema = value;
				// Sixteenth and last flag; CS_SCHEMA is written for MySQL, Oracle, SQL Server, SQL
				// Server Mobile and SQL Server CE.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true);
			}
		}

		public String InformixServerInstance
		{
			get { return m_InformixServerInstance == null ? "" : m_InformixServerInstance; }
			set
			{
				m_InformixServerInstance = value;
				// Fifteenth flag; only the Oracle case writes IFX_SERVER_INST.
				SaveDataStoreProperties(false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false);
			}
		}

		public String Description
		{
			// Read live from the store rather than cached, unlike the connection settings.
			get { return m_DataStore.Description; }
		}

		public int CategoryId
		{
			// Id of the store's category, read live like Name.
			get { return m_DataStore.DataStoreCategory.Id; }
		}

		public bool IsNull
		{
			// True when the constructor received a null store; callers can test this before using
			// the members that read the store.
			get { return m_DataStore == null; }
		}

		public GxProperties.GxPropertiesObject Properties
		{
			get
			{
				// Built once from the store and cached, so later reads return the same object.
				if (m_properties == null)
					m_properties = new GxProperties.GxPropertiesObject(m_DataStore);

				return m_properties;
			}
		}
	}
}
