/*
 * Collects cloud deployment settings in a string dictionary keyed by the short parameter codes
 * that the service calls send. Each property is a typed view over one key. The user name and
 * password are encrypted with WebServicesHelper's first key when the object is built, and other
 * values are stored as given. Keys never set read back as null, and AreDefinedKeys lets a caller
 * confirm that a set of keys is present.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Configuration;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Common.Cloud
{
	internal class CloudSettings
	{
		public CloudSettings(string userName, string userPassword)
		{
			UserName = WebServicesHelper.EncryptForGXtechnical1(userName);
			UserPassword = WebServicesHelper.EncryptForGXtechnical1(userPassword);
		}

		/// <summary>
		/// Add overwrites, so setting a property twice keeps only the last value.
		/// </summary>
		Dictionary<string, string> m_Settings = new Dictionary<string, string>();

		public string UserName
		{
			get { return GetValue("USER"); }
			private set { Add("USER", value); }
		}

		public string UserPassword
		{
			get { return GetValue("PSW"); }
			private set { Add("PSW", value); }
		}

		public string ProductVersion
		{
			get { return GetValue("GXVERSION"); }
			set { Add("GXVERSION", value); }
		}

		public string ProductVersionType
		{
			get { return GetValue("GXVERSIONTYPE"); }
			set { Add("GXVERSIONTYPE", value); }
		}

		public string EnvironmentGuid
		{
			get { return GetValue("GUIDENV"); }
			set { Add("GUIDENV", value); }
		}

		public string EnvironmentName
		{
			get { return GetValue("ENVIRONOM"); }
			set { Add("ENVIRONOM", value); }
		}

		public string EnvironmentGenerator
		{
			get { return GetValue("GEN"); }
			set { Add("GEN", value); }
		}

		public string EnvironmentHost
		{
			get { return GetValue("HOST"); }
			set { Add("HOST", value); }
		}

		public string EnvironmentWebServer
		{
			get { return GetValue("WEBROOT"); }
			set { Add("WEBROOT", value); }
		}

		public string EnvironmentDBMS
		{
			get { return GetValue("DBMS"); }
			set { Add("DBMS", value); }
		}

		public string EnvironmentDBName
		{
			get { return GetValue("DBNAME"); }
			set { Add("DBNAME", value); }
		}

		public string EnvironmentDBUser
		{
			get { return GetValue("DBUSER"); }
			set { Add("DBUSER", value); }
		}

		public string EnvironmentDBUserPassword
		{
			get { return GetValue("DBPSW"); }
			set { Add("DBPSW", value); }
		}

		public string EnvironmentDBServer
		{
			get { return GetValue("DBSERVER"); }
			set { Add("DBSERVER", value); }
		}

		public CloudConnectionData.DBTypes EnvironmentDBType
		{
			// Only "G" reads as OfficialDB, and a missing TYPE (null) or any other value reads as
			// CustomDB. The setter writes "G" or "K".
			get { return (GetValue("TYPE") == "G") ? CloudConnectionData.DBTypes.OfficialDB : CloudConnectionData.DBTypes.CustomDB; }
			set
			{
				if (value == CloudConnectionData.DBTypes.OfficialDB)
				{
					Add("TYPE", "G");
				}
				else
					Add("TYPE", "K");
			}
		}

		public string KBName
		{
			get { return GetValue("KBNAME"); }
			// Spaces are stripped, so "My KB" is stored as "MyKB". A null value throws from
			// Replace.
			set { Add("KBNAME", value.Replace(" ", "")); }
		}

		public string VersionName
		{
			get { return GetValue("VERSION"); }
			set { Add("VERSION", value); }
		}

		public string VersionGuid
		{
			get { return GetValue("GUIDVER"); }
			set { Add("GUIDVER", value); }
		}
		public bool MustCreateDB
		{
			// Reads true only for the exact lowercase "true", and a missing key gives false.
			get { return GetValue("CREATEDB") == "true"; }
			set { Add("CREATEDB", value ? "true" : "false"); }
		}

		public string RequestType
		{
			get { return GetValue("RQTYPE"); }
			set { Add("RQTYPE", value); }
		}

		public IEnumerable<string> Keys()
		{
			return m_Settings.Keys;
		}

		/// <summary>
		/// Returns null for keys never set instead of throwing, so parameter lists built from this
		/// object carry null values for them.
		/// </summary>
		public string GetValue(string key)
		{
			if (m_Settings.ContainsKey(key))
				return m_Settings[key];
			else
				return null;
		}

		private void Add(string key, string value)
		{
			m_Settings[key] = value;
		}

		/// <summary>
		/// Stops at the first missing key, and returns true for an empty sequence.
		/// </summary>
		public bool AreDefinedKeys(IEnumerable<string> keys)
		{
			foreach (string key in keys)
			{
				if (!m_Settings.ContainsKey(key))
					return false;
			}
			return true;

		}
	}
}
