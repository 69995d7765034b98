/*
 * Keeps the settings for reaching a knowledge base's database, builds connection strings from them
 * and stores them on disk. SaveTo writes server, database and folder values as an XML fragment
 * and, when a password is to be kept without integrated security, writes the login encoded by
 * Encrypt to a same-named file in a user subfolder. FromFile reads both files back, converts the
 * older semicolon format, applies them through ReadSettings, fills missing defaults and rewrites
 * the file when anything changed.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Security;
using System.ComponentModel;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Common.Helpers.Identity;
using Jalnora.Common;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;

namespace Jalnora.Udm.Layers.Common
{
	public class KBConnectionInfo : IKBConnectionInfo
	{
		public const string INFO_FILENAME = "knowledgebase.connection";

		private const string ROOT = "KnowledgeBaseConnection";
		private const string COMMONSECTION = "ConnectionInformation";
		private const string USERSECTION = "UserInformation";

		#region KBVersions properties names

		private const string INTEGRATEDSECURITY = "IntegratedSecurity";
		private const string USERID = "UserId";
		private const string PASSWORD = "Password";

		#endregion

		/// <summary>
		/// Key bytes cycled by Encrypt and Decrypt; changing them makes user files written earlier
		/// unreadable.
		/// </summary>
		private const string CRIPKEY = "MONKEYTHREEEIGTH";
		private string m_dbName = string.Empty;
		private string m_srvInstanceName = string.Empty;
		/// <summary>
		/// While true, DataLocation falls back to the directory and FromFile scans the directory
		/// for data and log files.
		/// </summary>
		private bool m_dbInKbFolder = true;
		private bool m_integratedSecurity = true;
		private string m_userId = string.Empty;
		private string m_password = string.Empty;
		private string m_Location;
		private string m_directory = string.Empty;
		private PropertyDescriptorCollection m_properties;
		private string m_dataFile = string.Empty;
		private string m_logFile = string.Empty;
		private string m_hostName = System.Environment.MachineName;
		public GXserverInfo GXserverData = new GXserverInfo();

		public string KbConversions { get; set; }
		public string UserFolder { get; set; }
		public bool UseExistentDB { get; set; }

		private bool m_storePassword;
		private System.Guid m_newKBGuid = System.Guid.Empty;
		public bool EnableMultiUser { get; set; }
		private string m_dataLocation;
		private string m_kbName = string.Empty;

		#region Constructors
		public KBConnectionInfo()
		{
			EnableMultiUser = true;
		}
		#endregion

		public string HostName
		{
			get { return m_hostName; }
			set { m_hostName = value; }
		}

		public string Collation { get; set; }

		public string LogFile
		{
			set { m_logFile = value; }
			get { return m_logFile; }
		}

		public string DataFile
		{
			set { m_dataFile = value; }
			get { return m_dataFile; }
		}
		public string DataLocation
		{
			set { m_dataLocation = value; }
			get
			{
				// The fallback is cached on first read, so later Directory changes no longer reach
				// DataLocation.
				if (String.IsNullOrEmpty(m_dataLocation) && m_dbInKbFolder)
				{
					m_dataLocation = m_directory;
				}
				return m_dataLocation;
			}
		}

		public System.Guid NewKBGuid
		{
			get
			{
				// Until a value is assigned, every read returns a different new Guid, so a caller
				// needing a stable one must keep it.
				if (m_newKBGuid == System.Guid.Empty)
				{
					return System.Guid.NewGuid();
				}
				else return m_newKBGuid;
			}
			set { m_newKBGuid = value; }
		}

		public string Location
		{
			set
			{
				// Empty input throws; otherwise whitespace and all trailing separators go, so
				// "C:\KB\\ " is stored as "C:\KB".
				if (string.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				m_Location = value.Trim().TrimEnd(System.IO.Path.DirectorySeparatorChar);
			}
			get { return m_Location; }
		}

		public string KBName
		{
			get { return m_kbName; }
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}
				else
				{
					m_kbName = value.Trim();
				}
			}
		}

		public bool StorePassword
		{
			get { return m_storePassword; }
			set { m_storePassword = value; }
		}

		public string Password
		{
			set
			{
				m_password = value;
			}
			get
			{
				return m_password;
			}
		}

		public string UserId
		{
			set
			{
				m_userId = value;
			}
			get
			{
				return m_userId;
			}
		}

		public bool IntegratedSecurity
		{
			set
			{
				m_integratedSecurity = value;
			}
			get
			{
				return m_integratedSecurity;
			}
		}

		public bool CreateDbInKbFolder
		{
			set { m_dbInKbFolder = value; }
			get { return m_dbInKbFolder; }
		}

		public string ServerInstance
		{
			set
			{
				m_srvInstanceName = value;
			}
			get
			{
				return m_srvInstanceName;
			}
		}

		public string DBName
		{
			set
			{
				// Null stays null and other values are trimmed; either way an empty name lets the
				// Directory setter fill the default.
				m_dbName = value != null ? value.Trim() : null;
			}
			get
			{
				return m_dbName;
			}
		}

		public bool AvoidIndexing { get; set; }
		public bool AvoidStartupUpdate { get; set; }

		public string ConnectionStringBasic
		{
			get { return GetConnectionString(ConnStrOptions.Basic); }
		}

		public string ConnectionStringIncludeDb
		{
			get { return GetConnectionString(ConnStrOptions.IncludeDbName); }
		}

		public string ConnectionStringIncludeLogin
		{
			get { return GetConnectionString(ConnStrOptions.IncludeUserPss); }
		}

		public string ConnectionStringFull
		{
			get { return GetConnectionString(ConnStrOptions.IncludeDbName | ConnStrOptions.IncludeUserPss); }
		}

		[Flags]
		public enum ConnStrOptions
		{
			Basic = 0x0,
			IncludeDbName = 0x1,
			IncludeUserPss = 0x2,
		}

		/// <summary>
		/// Builds the server part, then a trusted connection or, only when asked, the login, then
		/// the database when asked, then an application name. With integrated security off, both
		/// flags, server "srv", user "u", password "p" and database "kb" it gives "Data
		/// Source=srv;User Id=u;Password=p;Database=kb;Application Name=...".
		/// </summary>
		public string GetConnectionString(ConnStrOptions op)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendFormat("Data Source={0}", ServerInstance);
			// Integrated security takes precedence over IncludeUserPss; without either, no login
			// is written at all.
			if (IntegratedSecurity)
			{
				sb.AppendFormat(";Trusted_Connection=true");
			}
			else if ((op & ConnStrOptions.IncludeUserPss) != 0)
			{
				sb.AppendFormat(";User Id={0};Password={1}", UserId, Password);
			}

			if ((op & ConnStrOptions.IncludeDbName) != 0)
			{
				sb.AppendFormat(";Database={0}", DBName);
			}

			sb.AppendFormat(";Application Name={0} ({1}) PID({2})", ProductVersionHelper.Info.FullVersionName, ProductVersionHelper.Info.Version, Process.GetCurrentProcess().Id);

			return sb.ToString();
		}

		/// <summary>
		/// Stores the folder as given, without the trimming and the DBName and ServerInstance
		/// defaults of the Directory setter, so loading a file does not consult
		/// UdmConnectionManager.
		/// </summary>
		internal void SetDirectory(string directory)
		{
			m_directory = directory;
		}

		public string Directory
		{
			get { return m_directory; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				else
				{
					value = value.Trim();
					if (value.EndsWith("\\"))
						value = value.Substring(0, value.Length - 1);

					SetDirectory(value);
					// Defaults are filled only for values still empty and only while a
					// UdmConnectionManager connection exists; the database default comes from the
					// folder just stored.
					if (String.IsNullOrEmpty(m_dbName) && UdmConnectionManager.Connection != null)
					{
						m_dbName = UdmConnectionManager.Connection.GetDefaultDbName(m_directory);
					}
					if (string.IsNullOrEmpty(m_srvInstanceName) && UdmConnectionManager.Connection != null)
					{
						m_srvInstanceName = UdmConnectionManager.Connection.DefaultServerInstance();
					}
				}
			}
		}

		public void SaveTo()
		{
			SaveTo(Path.Combine(Directory, INFO_FILENAME));
		}

		public void SaveTo(string fileName)
		{
			// A path not containing the file name is treated as a folder, so "C:\KB" and
			// "C:\KB\knowledgebase.connection" write the same file.
			if (fileName.IndexOf(INFO_FILENAME) == -1)
			{
				fileName = Path.Combine(fileName, INFO_FILENAME);
			}
			StringBuilder sw = new StringBuilder();
			// No login goes into the common file; the element names are property names that
			// ReadSettings must recognise.
			sw.AppendFormat("<{0}>", COMMONSECTION);
			Append(sw, "DBName");
			Append(sw, INTEGRATEDSECURITY);
			Append(sw, "ServerInstance");
			Append(sw, "CreateDbInKbFolder");
			Append(sw, "Directory");
			Append(sw, "DataFile");
			Append(sw, "LogFile");
			Append(sw, "HostName");
			sw.AppendFormat("\r\n</{0}>", COMMONSECTION);
			File.WriteAllText(fileName, sw.ToString());
			// The login is written only when it is to be stored and integrated security is off;
			// otherwise any existing user file stays untouched.
			if (StorePassword && !IntegratedSecurity)
			{
				FileInfo fInfo = new FileInfo(fileName);
				string userFolder = GetUserFolder(fInfo.DirectoryName);
				if (!System.IO.Directory.Exists(userFolder))
				{
					System.IO.Directory.CreateDirectory(userFolder);
				}
				sw = new StringBuilder();
				sw.AppendFormat("<{0}>", USERSECTION);
				Append(sw, INTEGRATEDSECURITY);
				Append(sw, USERID);
				Append(sw, PASSWORD);
				sw.AppendFormat("\r\n</{0}>", USERSECTION);
				File.WriteAllBytes(Path.Combine(userFolder, fInfo.Name), Encoding.UTF32.GetBytes(Encrypt(sw.ToString())));
			}
		}

		/// <summary>
		/// Writes one element named after a public property with its current value; a name matching
		/// no property makes the descriptor lookup return null and the call fails.
		/// </summary>
		private void Append(StringBuilder sb, string property)
		{
			if (m_properties == null)
			{
				m_properties = TypeDescriptor.GetProperties(this);
			}
			string value = m_properties[property].GetValue(this).ToString();
			sb.AppendFormat("\r\n\t<{0}>{1}</{0}>", property, SecurityElement.Escape(value));
		}

		/// <summary>
		/// Picks the user file's folder: a fixed "gxserver" subfolder when
		/// ProductVersionHelper.IsGXserver is set, else one named after the current user without
		/// domain.
		/// </summary>
		private static string GetUserFolder(string folderBase)
		{
			string userFolder;
			if (ProductVersionHelper.IsGXserver)
			{
				userFolder = Path.Combine(folderBase, "gxserver");
			}
			else
			{
				string user = IdentityHelper.CurrentUser;

				user = user.Replace('/', '\\');
				if (user.Contains("\\"))
				{
					user = user.Substring(user.LastIndexOf('\\') + 1);
				}
				userFolder = Path.Combine(folderBase, user);

			}
			return userFolder;
		}

		public static KBConnectionInfo FromFile(string fileName)
		{
			KBConnectionInfo info = new KBConnectionInfo();
			// Cleared so that a file lacking HostName is noticed below and filled with the machine
			// name.
			info.HostName = string.Empty;
			bool resave = false;
			string user = string.Empty;
			FileInfo fInfo = new FileInfo(fileName);
			info.UserFolder = GetUserFolder(fInfo.DirectoryName);
			string path = Path.Combine(info.UserFolder, fInfo.Name);
			if (File.Exists(path))
			{
				// The user file is optional; decoded, it is a UserInformation section appended
				// after the common one.
				user = Decrypt(Encoding.UTF32.GetString(File.ReadAllBytes(path)));
			}
			string text = File.ReadAllText(fileName);
			// Text not starting with '<' is taken as the older semicolon format, converted and
			// marked for rewriting.
			if (text.IndexOf('<', 0, 1) != 0)
			{
				text = ConvertToXml(text);
				resave = true;
			}
			// Both sections become siblings under ROOT, giving XmlDocument the single root it
			// requires.
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<{0}>", ROOT);
			sb.Append(text);
			sb.Append(user);
			sb.AppendFormat("</{0}>", ROOT);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sb.ToString());
			XmlNode main = doc.SelectSingleNode(string.Format("{0}/{1}", ROOT, COMMONSECTION));
			ReadSettings(info, main);
			// Read after the common section, so the user file's IntegratedSecurity overrides the
			// common one.
			main = doc.SelectSingleNode(string.Format("{0}/{1}", ROOT, USERSECTION));
			if (main != null)
			{
				ReadSettings(info, main);
			}
			if (String.IsNullOrEmpty(info.Directory))
			{
				info.SetDirectory(fInfo.DirectoryName);
				resave = true;
			}
			if (String.IsNullOrEmpty(info.HostName))
			{
				info.HostName = System.Environment.MachineName;
				resave = true;
			}
			// When the database lives in the KB folder and no data file is known, the .mdf and
			// .ldf names are found by scanning that folder.
			if (String.IsNullOrEmpty(info.DataFile) && info.CreateDbInKbFolder)
			{
				info.DataFile = ScanFile(fInfo.DirectoryName, ".mdf", info.DBName);
				info.LogFile = ScanFile(fInfo.DirectoryName, ".ldf", info.DBName);
				resave = true;
			}
			if (resave)
			{
				info.SaveTo(fileName);
			}
			return info;
		}

		public static string FromUserFile(string fileName)
		{
			return Decrypt(Encoding.UTF32.GetString(File.ReadAllBytes(fileName)));
		}

		public static void ToUserFile(bool integrated, string userId, string password, string directory)
		{
			XDocument xml = new XDocument(new XElement(KBConnectionInfo.USERSECTION,
				new XElement(KBConnectionInfo.INTEGRATEDSECURITY, integrated),
				new XElement(KBConnectionInfo.USERID, userId),
				new XElement(KBConnectionInfo.PASSWORD, password)));
			File.WriteAllBytes(Path.Combine(directory, INFO_FILENAME), Encoding.UTF32.GetBytes(Encrypt(xml.ToString())));
		}

		public class GXserverInfo
		{
			public string KnowledgeBase { get; set; }
			public List<Version> Versions { get; set; }

			private string m_VersionName;
			public string VersionName
			{
				// An explicit name wins; otherwise the name of the smallest-Id version, so
				// versions {a:3, b:1} give "b"; with none, KnowledgeBase.
				get { return m_VersionName ?? (Versions.Count > 0 ? Versions.First(ver => ver.Id == Versions.Min(min => min.Id)).Name : KnowledgeBase); }
				set { m_VersionName = value; }
			}
			public int RootId { get; set; }
			public Guid KBGuid { get; set; }
			public string CheckoutDataPath { get; set; }
			public string Url { get; set; }
			public bool FullKB { get; set; }
			public bool FromBcp { get; set; }
			public bool IncludeLastUpdateDate { get; set; }
			public string Conversions { get; set; }
			public string Username { get; set; }
			public string Password { get; set; }

			public GXserverInfo()
			{
				Versions = new List<Version>();
			}

			public bool IsClientKB
			{
				get { return !String.IsNullOrEmpty(Url); }
			}

			public struct Version
			{
				public string Name { get; set; }
				public int Id { get; set; }
			}
		}

		private static string ScanFile(string folder, string extension, string dbName)
		{
			if (!extension.StartsWith("*"))
			{
				extension = "*" + extension;
			}
			DirectoryInfo dirInfo = new DirectoryInfo(folder);
			FileInfo[] fileInfos = dirInfo.GetFiles(extension);
			if (fileInfos.Length == 0)
			{
				return string.Empty;
			}
			else if (fileInfos.Length == 1)
			{
				return fileInfos[0].Name;
			}
			else
			{
				// The first file is the fallback, replaced by the last one whose name contains
				// dbName ignoring case, in whatever order GetFiles returns.
				string name = fileInfos[0].Name;
				foreach (FileInfo fInfo in fileInfos)
				{
					if (fInfo.Name.ToLower().Contains(dbName.ToLower()))
					{
						name = fInfo.Name;
					}
				}
				return name;
			}
		}

		/// <summary>
		/// Applies child elements by name onto info; unknown names are skipped, and a later call
		/// overwrites values from an earlier one.
		/// </summary>
		private static void ReadSettings(KBConnectionInfo info, XmlNode root)
		{
			foreach (XmlNode node in root.ChildNodes)
			{
				switch (node.Name)
				{
					case "DBName":
						info.DBName = node.InnerText;
						break;
					case INTEGRATEDSECURITY:
						info.IntegratedSecurity = node.InnerText.ToLower().Trim() == "true";
						break;
					case "ServerInstance":
						info.ServerInstance = node.InnerText;
						break;
					case "CreateDbInKbFolder":
						info.CreateDbInKbFolder = node.InnerText.ToLower().Trim() == "true";
						break;
					case "Directory":
						info.SetDirectory(node.InnerText);
						break;
					case USERID:
						info.UserId = node.InnerText;
						break;
					case PASSWORD:
						info.Password = node.InnerText;
						break;
					case "DataFile":
						info.DataFile = node.InnerText;
						break;
					case "LogFile":
						info.LogFile = node.InnerText;
						break;
					case "HostName":
						info.HostName = node.InnerText;
						break;
					default:
						break;
				}
			}
		}

		private static string ConvertToXml(string s)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<{0}>", COMMONSECTION);
			// Splits the old format into key=value pairs: "Data Source=srv;Database=kb" becomes a
			// ConnectionInformation section with ServerInstance srv and DBName kb.
			string[] parts = s.Split(';');
			foreach (string v in parts)
			{
				string[] keys = v.Split('=');
				string key = GetKey(keys[0]);
				// Unknown keys, and the empty piece after a trailing ';', give an empty key and
				// are dropped before the value is read.
				if (!string.IsNullOrEmpty(key))
				{
					sb.AppendFormat("<{0}>{1}</{0}>", key, keys[1].Trim());
				}
			}
			sb.AppendFormat("</{0}>", COMMONSECTION);
			return sb.ToString();
		}

		private static string GetKey(string oldKey)
		{
			oldKey = oldKey.ToLower().Trim();
			switch (oldKey)
			{
				case "data source":
					return "ServerInstance";
				case "trusted_connection":
					return INTEGRATEDSECURITY;
				case "database":
					return "DBName";
			}
			return string.Empty;
		}

		private static string Decrypt(string s)
		{
			string decrypt = string.Empty;
			int cpos = 0;
			foreach (char c in s)
			{
				// Reverses Encrypt on each character's low byte: XOR with the key byte, then add
				// it, with the key position cycling from 0 alike.
				decrypt += (char)(byte)(((byte)c ^ (byte)CRIPKEY[cpos]) + (byte)CRIPKEY[cpos]);
				cpos = (cpos + 1) % CRIPKEY.Length;
			}
			return decrypt;
		}

		private static string Encrypt(string s)
		{
			string encrypt = string.Empty;
			int cpos = 0;
			foreach (char c in s)
			{
				// Subtracts the key byte, then XORs with it, truncating to a byte; with a key byte
				// of 0x10, 0x50 becomes 0x40 then 0x50, and Decrypt maps it back.
				encrypt += (char)(byte)(((byte)c - (byte)CRIPKEY[cpos]) ^ (byte)CRIPKEY[cpos]);
				cpos = (cpos + 1) % CRIPKEY.Length;
			}
			return encrypt;
		}
	}
}
