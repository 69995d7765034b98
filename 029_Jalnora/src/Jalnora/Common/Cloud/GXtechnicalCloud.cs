/*
 * Calls four deployment web services. Each takes code/value items built from CloudSettings under a
 * fixed key list and returns items plus a short status code. Status 0 means success; otherwise the
 * first ERRORMSG item, if present, supplies the CloudError message, and otherwise the error has a
 * null description. CheckSettings and Initialize throw NotAuthorizedException on status 19 and
 * record the time of a successful call. Each call takes a URL, and a null or empty URL keeps the
 * proxy's own address.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Configuration;
using System.Collections;
using Jalnora.Common.GXtechnicalCloudInitialization;
using Jalnora.Common.GXtechnicalCloudVDAvailability;
using Jalnora.Common.GXtechnicalCloudServers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.GXtechnicalCloudValidateSettings;

namespace Jalnora.Common.Cloud
{
	internal class GXtechnicalCloud
	{
		/// <summary>
		/// Time of the last successful Initialize or synchronous CheckSettings, written by
		/// SetAuthorization.
		/// </summary>
		static DateTime m_AuthorizeLastCheck;

		/// <summary>
		/// Keys sent to the virtual directory availability check.
		/// </summary>
		private static string[] BASE_SETTINGS_KEYS = {
			"USER",
			"PSW",
			"GXVERSION",
			"GXVERSIONTYPE",
			"HOST",
			"GEN",
			"GUIDENV",
			"WEBROOT",
			"DBMS"};

		/// <summary>
		/// Full key set sent by CheckSettings and Initialize. Keys never set on the CloudSettings
		/// are sent with null values.
		/// </summary>
		private static string[] SETTINGS_KEYS = {
			"USER",
			"PSW",
			"GXVERSION",
			"GXVERSIONTYPE",
			"KBNAME",
			"GUIDVER",
			"VERSION",
			"GUIDENV",
			"ENVIRONOM",
			"GEN",
			"HOST",
			"WEBROOT",
			"DBMS",
			"DBNAME",
			"DBSERVER",
			"DBUSER",
			"DBPSW",
			"TYPE",
			"CREATEDB",
			"RQTYPE"};

		/// <summary>
		/// Only the credentials and product version are sent when listing servers.
		/// </summary>
		private static string[] SERVERS_KEYS = {
			"USER",
			"PSW",
			"GXVERSION",
			"GXVERSIONTYPE"};

		/// <summary>
		/// One server entry from the server list service. Its DBMS codes stay unique and in
		/// insertion order.
		/// </summary>
		public class ServerData
		{
			private List<int> m_DBMSs = new List<int>();
			public ServerData(string name, string dsc, int generator)
			{
				Name = name;
				Description = dsc;
				Generator = generator;
			}

			public string Name { get; private set; }
			public string Description { get; private set; }
			public int Generator { get; private set; }
			public void AddDBMS(int dbms)
			{
				if (!m_DBMSs.Contains(dbms))
					m_DBMSs.Add(dbms);
			}

			public bool SupportsDBMS(int dbms)
			{
				return m_DBMSs.Contains(dbms);
			}

			/// <summary>
			/// Yields the codes one by one, so callers cannot change the internal list.
			/// </summary>
			public IEnumerable<int> GetDBMS()
			{
				foreach (int dbms in m_DBMSs)
				{
					yield return dbms;
				}
			}
		}

		public static bool CheckSettings(CloudSettings data, out CloudError error)
		{
			return CheckSettings(null, data, out error);
		}

		public static bool CheckSettings(string serviceUrl, CloudSettings data, out CloudError error)
		{
			bool bOk = false;
			error = null;
			short dummy = 0;
		
			DeploySettingsControl br = new DeploySettingsControl();
			if (!string.IsNullOrEmpty(serviceUrl))
			{
				br.Url = serviceUrl;
			}

			List<GXtechnicalCloudValidateSettings.DeployToCloudParmDeployToCloudParmItem> listSetData = new List<GXtechnicalCloudValidateSettings.DeployToCloudParmDeployToCloudParmItem>();
			foreach(string key in SETTINGS_KEYS)
			{
				listSetData.Add(new GXtechnicalCloudValidateSettings.DeployToCloudParmDeployToCloudParmItem() { ParmCode = key, ParmVal = data.GetValue(key) });
			}
			GXtechnicalCloudValidateSettings.DeployToCloudParmDeployToCloudParmItem[] aEnvGetData;
			// As shown, IsAuthorized returns true, so the request goes out asynchronously with no
			// result awaited: bOk becomes true, error stays null and the status stays 0. The
			// synchronous branch below runs only when IsAuthorized returns false.
			if (IsAuthorized())
			{
				br.ExecuteAsync(listSetData.ToArray());
				bOk = true;
			}
			else
			{
				aEnvGetData = br.Execute(listSetData.ToArray(), out dummy);
				if (dummy == 0)//Or, connection ok.
				{
					bOk = true;
					SetAuthorization();
				}
				else
				{
					// Takes the message from the first ERRORMSG item. If there is none, the error
					// carries only the status code.
					for (int i = 0; i < aEnvGetData.Length; i++)
					{
						if (aEnvGetData[i].ParmCode == "ERRORMSG")
						{
							error = new CloudError(dummy, aEnvGetData[i].ParmVal);
							break;
						}
					}

					if (error == null)
						error = new CloudError(dummy, null);
				}
			}
			// The status is still 0 after the asynchronous path, so this exception can come only
			// from the synchronous branch.
			if (dummy == 19)
			{
				throw new NotAuthorizedException();
			}
			return bOk;
		}

		public static bool Initialize(string serviceUrl, CloudSettings data, out CloudError error)
		{
			bool bOk = false;
			error = null;
			short dummy = 0;

			List<GXtechnicalCloudInitialization.DeployToCloudParmDeployToCloudParmItem> listEnvGetData = new List<GXtechnicalCloudInitialization.DeployToCloudParmDeployToCloudParmItem>();
			foreach (string key in SETTINGS_KEYS)
			{
				listEnvGetData.Add(new GXtechnicalCloudInitialization.DeployToCloudParmDeployToCloudParmItem() {ParmCode = key, ParmVal = data.GetValue(key) });
			}

			deploytocloud psub = new deploytocloud();
			if (!string.IsNullOrEmpty(serviceUrl))
			{
				psub.Url = serviceUrl;
			}

			GXtechnicalCloudInitialization.DeployToCloudParmDeployToCloudParmItem[] aEnvGetData = psub.Execute(listEnvGetData.ToArray(), out dummy);
			// Success records the time through SetAuthorization, the same as the synchronous
			// CheckSettings path.
			if (dummy == 0)//Or, connection ok.
			{
				bOk = true;
				SetAuthorization();
			}
			else
			{
				for(int i = 0; i < aEnvGetData.Length; i++)
				{
					if (aEnvGetData[i].ParmCode == "ERRORMSG")
					{
						error = new CloudError(dummy, aEnvGetData[i].ParmVal);
						break;
					}
				}

				if (error == null)
					error = new CloudError(dummy, null);
			}
			// Status 19 throws even though error is already set, so the caller gets the exception
			// rather than a false result.
			if (dummy == 19)
			{
				throw new NotAuthorizedException();
			}
			return bOk;
		}

		public static bool IsVirtualDirectoryAvailable(string serviceUrl, CloudSettings data, out CloudError error)
		{
			bool bOk = false;
			short dummy = 0;
			error = null;

			List<GXtechnicalCloudVDAvailability.DeployToCloudParmDeployToCloudParmItem> listVDAvailData = new List<GXtechnicalCloudVDAvailability.DeployToCloudParmDeployToCloudParmItem>();
			foreach (string key in BASE_SETTINGS_KEYS)
			{
				listVDAvailData.Add(new GXtechnicalCloudVDAvailability.DeployToCloudParmDeployToCloudParmItem() { ParmCode = key, ParmVal = data.GetValue(key) });
			}

			DeployVDavailability psub = new DeployVDavailability();
			if (!string.IsNullOrEmpty(serviceUrl))
			{
				psub.Url = serviceUrl;
			}

			GXtechnicalCloudVDAvailability.DeployToCloudParmDeployToCloudParmItem[] aVDAvailData = psub.Execute(listVDAvailData.ToArray(), out dummy);
			// A nonzero status means the name is not available or the call failed, and the error
			// is built in the same way.
			if (dummy == 0)//Or, virtual directory name is available.
			{
				bOk = true;
			}
			else
			{
				for (int i = 0; i < aVDAvailData.Length; i++)
				{
					if (aVDAvailData[i].ParmCode == "ERRORMSG")
					{
						error = new CloudError(dummy, aVDAvailData[i].ParmVal);
						break;
					}
				}

				if (error == null)
					error = new CloudError(dummy, null);
			}
			return bOk;
		}

		public static bool GetAvailableServers(string serviceUrl, int generator, List<ServerData> serversList, CloudSettings data, out CloudError error)
		{
			bool bOk = true;
			error = null;

			List<GXtechnicalCloudServers.DeployToCloudParmDeployToCloudParmItem> listServers = new List<GXtechnicalCloudServers.DeployToCloudParmDeployToCloudParmItem>();
			foreach (string key in SERVERS_KEYS)
			{
				listServers.Add(new GXtechnicalCloudServers.DeployToCloudParmDeployToCloudParmItem() { ParmCode = key, ParmVal = data.GetValue(key) });
			}

			DeployServersList psub = new DeployServersList();
			if (!string.IsNullOrEmpty(serviceUrl))
			{
				psub.Url = serviceUrl;
			}

			short dummy;
			GXtechnicalCloudServers.DeployToCloudParmDeployToCloudParmItem[] aOut = psub.Execute(listServers.ToArray(), out dummy);
			if (dummy == 0)//Or, successful.
			{
				bOk = true;
				List<ServerData> servers = new List<ServerData>();
				// A null response adds no servers.
				for (int i = 0; aOut!=null && i < aOut.Length; i++)
				{
					switch (aOut[i].ParmCode)
					{
						// Only SRVHOST items are used, and other codes are ignored.
						case "SRVHOST":
							ServerData serverData = null;
							// The value is split at the first "::", so "srv1::Main server" gives
							// the name "srv1" and the description "Main server". If "::" is absent
							// or at position 0, the whole value becomes the name and the
							// description is null. Each server gets the generator passed in.
							int index = aOut[i].ParmVal.IndexOf("::");
							if (index > 0)
							{
								serverData = new ServerData(aOut[i].ParmVal.Substring(0, index), aOut[i].ParmVal.Substring(index + 2), generator);
							}
							else
							{
								serverData = new ServerData(aOut[i].ParmVal, null, generator);
							}
							servers.Add(serverData);	
							break;
					}
				}

				// Appends to the caller's list and keeps entries already in it.
				if (servers.Count > 0)
					serversList.AddRange(servers);
			}
			else
			{
				for (int i = 0; aOut != null && i < aOut.Length; i++)
				{
					if (aOut[i].ParmCode == "ERRORMSG")
					{
						error = new CloudError(dummy, aOut[i].ParmVal);
						break;
					}
				}

				if (error == null)
					error = new CloudError(dummy, null);
			}
			return bOk;
		}

		private static bool IsAuthorized()
		{
			return true;
			
		}

		private static void SetAuthorization()
		{
			m_AuthorizeLastCheck = DateTime.Now;
		}

	}
}
