/*
 * Holds one database connection's settings as private fields and mirrors them into a
 * CustomPropertyCollection that a property grid edits. Values go from fields to properties through
 * ObjectToProperties and back through PropertiesToObject, while ControlsToProperties takes what
 * the grid's controls show. RefreshProperties then hides the properties that the chosen connection
 * type and DBMS don't use. The Fields list ties it all together: it names each property, each XML
 * element of the settings file and each case of GetField and SetField, so all four must use the
 * same names. SaveToFile and LoadFromFile write and read those fields as one XML element each.
 */
using System;
using System.IO;
using System.Xml;

using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Data.Resources;

namespace Jalnora.ReverseEngineering.Data
{
	/// <summary>
	/// How to reach the database to read: DBMS, connection type (ADO .NET, ODBC, JDBC), server,
	/// database, login, ODBC mechanism (Driver or Datasource), and where the metadata file and the
	/// connection settings file go. Edited through its Properties in a property grid, saved to and
	/// loaded from a connection settings file.
	/// </summary>
	public class ConnectionInfo : UIBindableObject
	{
		/// <summary>
		/// Fixed value list for ConnectionDBMS; its strings must match exactly those compared in
		/// RefreshProperties ("Informix", "Access") and in QueryProviderFactory's DBMS switches.
		/// </summary>
		public class DBMSConverter : CustomStringConverter
		{
			public DBMSConverter()
			{
				valuesArray = new string[] { "SQL Server", "MySQL", "Oracle", "PostgreSQL", "Informix", "SAP Hana", "DB2 Universal Database", "DB2 UDB for iSeries", "iSeries Native", "Access" };
			}
		}

		public class ConnectionTypeConverter : CustomStringConverter
		{
			public ConnectionTypeConverter()
			{
				valuesArray = new string[] { "ADO .NET", "ODBC", "JDBC" };
			}
		}

		public class MechanismConverter : CustomStringConverter
		{
			public MechanismConverter()
			{
				valuesArray = new string[] { "Datasource", "Driver" };
			}
		}

		/// <summary>
		/// Lists "True" and "False", the same text bool.ToString gives in GetField, so a boolean
		/// field's value is always one of the offered items.
		/// </summary>
		public class TrueFalseConverter : CustomStringConverter
		{
			public TrueFalseConverter()
			{
				valuesArray = new string[] { "True", "False" };
			}
		}

		/// <summary>
		/// Values found at run time (the databases of the server, the ODBC data sources and drivers).
		/// </summary>
		public class ListConverter : CustomStringConverter
		{
			/// <summary>
			/// Keeps the array as given; each call of TriggerDatabasesLoad or
			/// TriggerServersLoadAndRefresh builds a new converter that replaces the earlier list.
			/// </summary>
			public ListConverter(string[] values)
			{
				valuesArray = values;
			}
		}

		/// <summary>
		/// This order is the order of the elements in the settings file and of the copy loops.
		/// "Mechanism" is the name that maps to odbcMechanism, and any name GetField or SetField
		/// doesn't know falls to connectionSettingsFile. LoadedFromFile is not listed, so it is
		/// neither shown nor saved.
		/// </summary>
		private static readonly string[] Fields = { "ConnectionDBMS", "ConnectionType", "Server", "Port", "Database", "DatabasePath",
			"Username", "Password", "TrustedConnection", "Mechanism", "Datasource", "ODBCDriver", "JDBCDriver", "JDBCDriverClass",
			"JDBCURL", "JavaClasspath", "InformixHost", "InformixService", "IncludeLogical", "UseSynonyms", "MetadataPath", "ConnectionSettingsFile" };

		/// <summary>
		/// With these defaults (ODBC through a named data source), a new object shows Mechanism and
		/// Datasource and hides the driver, JDBC and Informix properties.
		/// </summary>
		private string connectionDBMS = "SQL Server";
		private string connectionType = "ODBC";
		private string server = "";
		private string port = "";
		private string database = "";
		private string databasePath = "";
		private string username = "";
		private string password = "";
		private bool trustedConnection = false;
		private string odbcMechanism = "Datasource";
		private string datasource = "";
		private string odbcDriver = "";
		private string jdbcDriver = "";
		private string jdbcDriverClass = "";
		private string jdbcURL = "";
		private string javaClasspath = "";
		private string informixHost = "";
		private string informixService = "";
		private bool includeLogical = false;
		private bool useSynonyms = false;
		private string metadataPath = "";
		private string connectionSettingsFile = "";
		/// <summary>
		/// Set by LoadFromFile after a full read, and by LoadFromFileSafe before it tries to read.
		/// </summary>
		private bool loadedFromFile = false;

		public bool PortManuallyChanged;
		public bool JDBCDriverManuallyChanged;
		public bool ODBCDatasourceManuallyChanged;
		public bool ODBCDriverManuallyChanged;
		public bool ODBCMechanismManuallyChanged;

		/// <summary>
		/// Builds the property collection at once, filled from the field defaults, so properties is
		/// never null once an object exists.
		/// </summary>
		public ConnectionInfo()
		{
			InitializeProperties();
		}

		#region Properties

		public string ConnectionDBMS { get { return connectionDBMS; } set { connectionDBMS = value; } }
		public string ConnectionType { get { return connectionType; } set { connectionType = value; } }
		public string Server { get { return server; } set { server = value; } }
		public string Port { get { return port; } set { port = value; } }
		public string Database { get { return database; } set { database = value; } }
		public string DatabasePath { get { return databasePath; } set { databasePath = value; } }
		public string Username { get { return username; } set { username = value; } }
		public string Password { get { return password; } set { password = value; } }
		public bool TrustedConnection { get { return trustedConnection; } set { trustedConnection = value; } }
		public string ODBCMechanism { get { return odbcMechanism; } set { odbcMechanism = value; } }
		public string Datasource { get { return datasource; } set { datasource = value; } }
		public string ODBCDriver { get { return odbcDriver; } set { odbcDriver = value; } }
		public string JDBCDriver { get { return jdbcDriver; } set { jdbcDriver = value; } }
		public string JDBCDriverClass { get { return jdbcDriverClass; } set { jdbcDriverClass = value; } }
		public string JDBCURL { get { return jdbcURL; } set { jdbcURL = value; } }
		public string JavaClasspath { get { return javaClasspath; } set { javaClasspath = value; } }
		public string InformixHost { get { return informixHost; } set { informixHost = value; } }
		public string InformixService { get { return informixService; } set { informixService = value; } }
		public bool IncludeLogical { get { return includeLogical; } set { includeLogical = value; } }
		public bool UseSynonyms { get { return useSynonyms; } set { useSynonyms = value; } }
		public string MetadataPath { get { return metadataPath; } set { metadataPath = value; } }
		public string ConnectionSettingsFile { get { return connectionSettingsFile; } set { connectionSettingsFile = value; } }
		public bool LoadedFromFile { get { return loadedFromFile; } set { loadedFromFile = value; } }

		#endregion

		#region UIBindableObject

		public override void InitializeProperties()
		{
			// A new collection on each call, so converters set later by the Trigger methods are
			// dropped if this runs again.
			properties = new CustomPropertyCollection();
			string category = CustomProperties.CategoryConnectionInformation;
			// A null converter below leaves a property as free text; the others offer a fixed
			// list.
			Add("ConnectionDBMS", CustomProperties.ConnectionDBMS, CustomProperties.ConnectionDBMSDescription, category, new DBMSConverter());
			Add("ConnectionType", CustomProperties.ConnectionType, CustomProperties.ConnectionTypeDescription, category, new ConnectionTypeConverter());
			Add("Server", CustomProperties.Server, CustomProperties.ServerDescription, category, null);
			Add("Port", CustomProperties.Port, CustomProperties.PortDescription, category, null);
			Add("Database", CustomProperties.Database, CustomProperties.DatabaseDescription, category, null);
			Add("DatabasePath", CustomProperties.DatabasePath, CustomProperties.DatabasePathDescription, category, null);
			Add("Username", CustomProperties.Username, CustomProperties.UsernameDescription, category, null);
			Add("Password", CustomProperties.Password, CustomProperties.PasswordDescription, category, null);
			Add("TrustedConnection", CustomProperties.TrustedConnection, CustomProperties.TrustedConnectionDescription, category, new TrueFalseConverter());
			Add("Mechanism", CustomProperties.Mechanism, CustomProperties.MechanismDescription, category, new MechanismConverter());
			Add("Datasource", CustomProperties.Datasource, CustomProperties.DatasourceDescription, category, null);
			Add("ODBCDriver", CustomProperties.ODBCDriver, CustomProperties.ODBCDriverDescription, category, null);
			Add("JDBCDriver", CustomProperties.JDBCDriver, CustomProperties.JDBCDriverDescription, category, null);
			Add("JDBCDriverClass", CustomProperties.JDBCDriverClass, CustomProperties.JDBCDriverClassDescription, category, null);
			Add("JDBCURL", CustomProperties.JDBCURL, CustomProperties.JDBCURLDescription, category, null);
			Add("JavaClasspath", CustomProperties.JavaClasspath, CustomProperties.JavaClasspathDescription, category, null);
			Add("InformixHost", CustomProperties.InformixHost, CustomProperties.InformixHostDescription, category, null);
			Add("InformixService", CustomProperties.InformixService, CustomProperties.InformixServiceDescription, category, null);
			Add("IncludeLogical", CustomProperties.IncludeLogical, CustomProperties.IncludeLogicalDescription, category, new TrueFalseConverter());
			Add("UseSynonyms", CustomProperties.UseSynonyms, CustomProperties.UseSynonymsDescription, category, new TrueFalseConverter());
			Add("MetadataPath", CustomProperties.MetadataPath, CustomProperties.MetadataPathDescription, category, null);
			Add("ConnectionSettingsFile", CustomProperties.ConnectionSettingsFile, CustomProperties.ConnectionSettingsFileDescription, category, null);
			// Values are set first, then visibility, which RefreshProperties reads from the fields
			// rather than from the properties.
			ObjectToProperties();
			RefreshProperties();
		}

		private void Add(string name, string label, string description, string category, CustomStringConverter converter)
		{
			CustomProperty property = new CustomProperty(name, label, description, category, "", false, true);
			property.Converter = converter;
			properties.Add(property);
		}

		public override void ObjectToProperties()
		{
			// Booleans arrive as "True" or "False" through GetField. Password first gets its real
			// text here, and the next two lines correct that.
			foreach (string field in Fields)
				properties.GetProperty(field).Value = GetField(field);
			// The real password lives only in PasswordValue, and Value shows one asterisk per
			// character ("secret" becomes "******"), so PropertiesToObject must read
			// PasswordValue, not Value.
			properties.GetProperty("Password").PasswordValue = password;
			properties.GetProperty("Password").Value = new string('*', password.Length);
		}

		public override void PropertiesToObject()
		{
			// Password is read from PasswordValue because Value holds only asterisks. Every other
			// value goes through Convert.ToString, which gives "" for null, and then SetField,
			// where Boolean.Parse throws on "" or any text but true/false. When that happens, the
			// fields copied before it are already changed.
			foreach (string field in Fields)
			{
				if (field.Equals("Password"))
					password = properties.GetProperty("Password").PasswordValue;
				else
					SetField(field, Convert.ToString(properties.GetProperty(field).Value));
			}
		}

		/// <summary>
		/// Shows the properties the connection type uses: ODBC's mechanism, datasource and driver,
		/// JDBC's driver, class, URL and classpath, Informix's host and service.
		/// </summary>
		public override void RefreshProperties()
		{
			// Visibility comes from the fields, so a change made in the grid shows here only after
			// PropertiesToObject. Example: ODBC with mechanism Driver shows Mechanism and
			// ODBCDriver and hides Datasource and the four JDBC properties.
			bool odbc = connectionType.Equals("ODBC");
			bool jdbc = connectionType.Equals("JDBC");
			properties.GetProperty("Mechanism").Visible = odbc;
			properties.GetProperty("Datasource").Visible = odbc && odbcMechanism.Equals("Datasource");
			properties.GetProperty("ODBCDriver").Visible = odbc && odbcMechanism.Equals("Driver");
			foreach (string name in new string[] { "JDBCDriver", "JDBCDriverClass", "JDBCURL", "JavaClasspath" })
				properties.GetProperty(name).Visible = jdbc;
			// These depend on the DBMS, not on the connection type; properties not named in this
			// method keep whatever visibility they had.
			properties.GetProperty("InformixHost").Visible = connectionDBMS.Equals("Informix");
			properties.GetProperty("InformixService").Visible = connectionDBMS.Equals("Informix");
			properties.GetProperty("DatabasePath").Visible = connectionDBMS.Equals("Access");
		}

		#endregion

		#region Property controls

		/// <summary>
		/// Takes the values the properties' controls hold (a password as its real text).
		/// </summary>
		public void ControlsToProperties()
		{
			// While the controls are being filled, those not filled yet hold no value to take.
			if (refreshingControls)
				return;
			// Properties with no control are skipped and keep their value.
			foreach (CustomProperty property in properties)
			{
				if (property.PropertyControl == null)
					continue;
				// The password control holds the real text, so it goes to PasswordValue; putting
				// it in Value would undo the asterisk masking that ObjectToProperties keeps.
				if (property.Name.Equals("Password"))
					property.PasswordValue = property.PropertyControl.Text;
				else
					property.Value = property.PropertyControl.Text;
			}
		}

		/// <summary>
		/// Shows each property in its control.
		/// </summary>
		public void RefreshPropertiesControls()
		{
			// The finally resets the flag even when a refresh throws; otherwise
			// ControlsToProperties would return early from then on.
			refreshingControls = true;
			try
			{
				foreach (CustomProperty property in properties)
					property.RefreshControlProperties();
			}
			finally
			{
				refreshingControls = false;
			}
		}

		private bool refreshingControls;

		/// <summary>
		/// Offers the databases of the server as the Database property's values; when they can't
		/// be read, the error goes to the DBEventsHandler listeners and the list stays as it was.
		/// </summary>
		public void TriggerDatabasesLoad()
		{
			// A null result means the list couldn't be read, and only then is the old converter
			// kept.
			string[] databases = DBConnection.GetDatabases(this);
			if (databases != null)
			{
				properties.GetProperty("Database").Converter = new ListConverter(databases);
				// Only the Database control is redrawn; the other controls are left as they are.
				properties.GetProperty("Database").RefreshControlProperties();
			}
		}

		/// <summary>
		/// Offers the ODBC data sources and drivers of this machine as the Datasource and
		/// ODBCDriver values, then shows the properties again.
		/// </summary>
		public void TriggerServersLoadAndRefresh()
		{
			ODBC.DSNExplorer explorer = new ODBC.DSNExplorer();
			// The explorer's lists are copied into string arrays, which ListConverter keeps as
			// they are.
			properties.GetProperty("Datasource").Converter = new ListConverter((string[])explorer.DSNList.ToArray(typeof(string)));
			properties.GetProperty("ODBCDriver").Converter = new ListConverter((string[])explorer.DriverList.ToArray(typeof(string)));
			// Property values are rewritten from the fields, so grid edits not yet taken by
			// PropertiesToObject are lost. Visibility and then every control are refreshed after
			// that, in that order.
			ObjectToProperties();
			RefreshProperties();
			RefreshPropertiesControls();
		}

		#endregion

		#region Fields by name

		private string GetField(string name)
		{
			// Maps a Fields name to its field as text, with booleans as "True" or "False"; the
			// default branch also serves any unknown name.
			switch (name)
			{
				case "ConnectionDBMS": return connectionDBMS;
				case "ConnectionType": return connectionType;
				case "Server": return server;
				case "Port": return port;
				case "Database": return database;
				case "DatabasePath": return databasePath;
				case "Username": return username;
				case "Password": return password;
				case "TrustedConnection": return trustedConnection.ToString();
				case "Mechanism": return odbcMechanism;
				case "Datasource": return datasource;
				case "ODBCDriver": return odbcDriver;
				case "JDBCDriver": return jdbcDriver;
				case "JDBCDriverClass": return jdbcDriverClass;
				case "JDBCURL": return jdbcURL;
				case "JavaClasspath": return javaClasspath;
				case "InformixHost": return informixHost;
				case "InformixService": return informixService;
				case "IncludeLogical": return includeLogical.ToString();
				case "UseSynonyms": return useSynonyms.ToString();
				case "MetadataPath": return metadataPath;
				default: return connectionSettingsFile;
			}
		}

		private void SetField(string name, string value)
		{
			// Does the reverse of GetField. Boolean.Parse accepts true or false in any case and
			// throws FormatException on anything else, so only the three boolean fields can make
			// this fail.
			switch (name)
			{
				case "ConnectionDBMS": connectionDBMS = value; break;
				case "ConnectionType": connectionType = value; break;
				case "Server": server = value; break;
				case "Port": port = value; break;
				case "Database": database = value; break;
				case "DatabasePath": databasePath = value; break;
				case "Username": username = value; break;
				case "Password": password = value; break;
				case "TrustedConnection": trustedConnection = Boolean.Parse(value); break;
				case "Mechanism": odbcMechanism = value; break;
				case "Datasource": datasource = value; break;
				case "ODBCDriver": odbcDriver = value; break;
				case "JDBCDriver": jdbcDriver = value; break;
				case "JDBCDriverClass": jdbcDriverClass = value; break;
				case "JDBCURL": jdbcURL = value; break;
				case "JavaClasspath": javaClasspath = value; break;
				case "InformixHost": informixHost = value; break;
				case "InformixService": informixService = value; break;
				case "IncludeLogical": includeLogical = Boolean.Parse(value); break;
				case "UseSynonyms": useSynonyms = Boolean.Parse(value); break;
				case "MetadataPath": metadataPath = value; break;
				default: connectionSettingsFile = value; break;
			}
		}

		#endregion

		#region Connection settings file

		/// <summary>
		/// Writes the settings as &lt;ConnectionInfo&gt; with one element per field.
		/// </summary>
		public void SaveToFile(string fileName)
		{
			// Creates or overwrites the file in UTF-8, one element per field with the text from
			// GetField, e.g. <ConnectionDBMS>MySQL</ConnectionDBMS> inside <ConnectionInfo>.
			XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			try
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartElement("ConnectionInfo");
				foreach (string field in Fields)
					writer.WriteElementString(field, GetField(field));
				writer.WriteEndElement();
			}
			finally
			{
				// Close runs even when a write fails, so the file is released.
				writer.Close();
			}
		}

		/// <summary>
		/// Reads a file written by SaveToFile; fields it lacks keep their values.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			XmlDocument document = new XmlDocument();
			// With no resolver, no external DTD or entity is fetched while the file is parsed.
			document.XmlResolver = null;
			// Throws on a missing or malformed file, and no field has changed at that point.
			document.Load(fileName);
			foreach (string field in Fields)
			{
				// Paths are absolute from the root, so a root not named ConnectionInfo matches
				// nothing and every field keeps its value.
				XmlNode node = document.SelectSingleNode("/ConnectionInfo/" + field);
				if (node != null)
					SetField(field, node.InnerText);
			}
			// Reached only when every element found was set without an exception.
			loadedFromFile = true;
		}

		/// <summary>
		/// LoadFromFile that reports a file it can't read to the DBEventsHandler listeners and
		/// keeps the current settings.
		/// </summary>
		public void LoadFromFileSafe(string fileName)
		{
			// The flag is set before reading, so it is true after this call whether the file was
			// read or not.
			loadedFromFile = true;
			try
			{
				LoadFromFile(fileName);
			}
			catch (Exception ex)
			{
				// The error goes both to the log and to the listeners. Fields set before a failing
				// SetField stay changed, and the rest keep their values.
				Config.Logger.Log.Error("Invalid connection file " + fileName, ex);
				Runtime.DBEventsHandler.Instance.SendError("Invalid connection file " + fileName, ex);
			}
		}

		#endregion
	}
}
