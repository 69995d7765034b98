/*
 * Gathers the deployment connection settings of a model's data store into a CloudConnectionData
 * object and, unless a Cloud.flag file sits in the startup folder, passes it to the cloud
 * prototyping service to get the connection string. CheckConnectionString runs the loading step
 * first and asks the service only when loading found a data store. The class also derives ids from
 * KB and model guids and manages the last-transfer zip in the web target folder. It uses the
 * DeployCloudSettingsChanged environment property as a flag that one method sets and others read
 * back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Jalnora.Common.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Convert = System.Convert;
using Jalnora.Common.Helpers.Encryption;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.OS;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Undo;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Tracing;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.PatternMatching;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Utilities;
using Jalnora.Architecture.Language.GxModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Api;
using Jalnora.Architecture.Language.Parser.SemanticModel;
using Jalnora.Architecture.Language.Parser.Visitor;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects.LifeCycle;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Security;
using Jalnora.Architecture.Common.Collections.Domains;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Helpers
{
	public static class CloudHelper
	{
		/// <summary>
		/// Uses the model's default data store, because dsName is passed as null.
		/// </summary>
		public static bool CheckConnectionString(KBModel model, ref CloudConnectionData connectionData, bool force)
		{
			return CloudHelper.CheckConnectionString(model, null, ref connectionData, force);
		}

		/// <summary>
		/// Returns false when no data store is found or the connection string step fails. When the
		/// second step fails, connectionData may already be created and filled.
		/// </summary>
		public static bool CheckConnectionString(KBModel model, string dsName, ref CloudConnectionData connectionData, bool force)
		{
			return CloudHelper.LoadConnectionData(model, dsName, ref connectionData) && CloudHelper.GetConnectionString(model, ref connectionData, force);
		}

		/// <summary>
		/// Fills connectionData from the environment and the chosen data store. A null dsName
		/// selects the model's default data store; any other name is looked up in the model's
		/// DataStoresPart. Returns false and leaves connectionData untouched when no data store is
		/// found.
		/// </summary>
		internal static bool LoadConnectionData(KBModel model, string dsName, ref CloudConnectionData connectionData)
		{
			GxModel asProperty = model.GetAs<GxModel>();
			GxDataStore gxDataStore = null;
			if (dsName == null)
			{
				gxDataStore = asProperty.DataStore;
			}
			else
			{
				DataStoresPart dataStoresPart = model.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
				if (dataStoresPart != null)
				{
					gxDataStore = dataStoresPart.GetDataStore(dsName);
				}
			}
			if (gxDataStore == null)
			{
				return false;
			}
			// A caller may pass null; a new instance is then created and returned through the ref
			// parameter.
			if (connectionData == null)
			{
				connectionData = new CloudConnectionData();
			}
			connectionData.AppHostName = CloudHelper.GetServerNameFromDeployUrlProperty(asProperty, true);
			connectionData.AppUrl = asProperty.Environment.Properties.GetPropertyValue<string>("WebRoot");
			connectionData.DBServerName = gxDataStore.Properties.GetPropertyValue<string>("CS_SERVER");
			connectionData.DBName = gxDataStore.Properties.GetPropertyValue<string>("CS_DBNAME");
			connectionData.DBUserName = gxDataStore.Properties.GetPropertyValue<string>("USER_ID");
			connectionData.DBUserPassword = gxDataStore.Properties.GetPropertyValue<string>("USER_PASSWORD");
			connectionData.DBMS = gxDataStore.Dbms;
			// The comparison ignores case. Example: KB "Sales" with version "sales" gives "Sales",
			// while version "Dev" gives "Sales_Dev".
			string text = model.KBVersion.Name;
			if (string.Compare(model.KB.Name, text, true) != 0)
			{
				text = string.Format("{0}_{1}", model.KB.Name, text);
			}
			connectionData.VersionName = text;
			return true;
		}

		public static string GetServerNameFromDeployUrlProperty(GxModel gxModel)
		{
			return CloudHelper.GetServerNameFromDeployUrlProperty(gxModel, false);
		}

		public static string GetServerNameFromDeployUrlProperty(GxModel gxModel, bool includePort)
		{
			string text = gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_WEBROOT");
			int num = text.IndexOf("://");
			if (num > 0)
			{
				text = text.Substring(num + "://".Length);
			}
			num = text.IndexOf('/');
			if (num > 0)
			{
				text = text.Substring(0, num);
			}
			num = text.IndexOf(':');
			if (!includePort && num > 0)
			{
				text = text.Remove(num);
			}
			return text;
		}

		private static bool GetConnectionString(KBModel model, ref CloudConnectionData connectionData, bool force)
		{
			// Without the Cloud.flag file the service is required, and its absence is reported as
			// an error. With the flag present, the method succeeds without fetching anything and
			// leaves connectionData as it was loaded.
			if (CloudHelper.UseGXtechnicalCloud())
			{
				if (!BLServices.IsCloudPrototypingAvailable)
				{
					CommonServices.Output.AddErrorLine(Messages.CloudDeployNoServiceAvailable);
					return false;
				}
				return BLServices.CloudPrototyping.GetConnectionString(model, connectionData.AppHostName, ref connectionData, force);
			}
			return true;
		}

		/// <summary>
		/// Returns true unless a file named Cloud.flag exists in the application's startup folder.
		/// </summary>
		public static bool UseGXtechnicalCloud()
		{
			return !File.Exists(Path.Combine(PathHelper.StartupPath, "Cloud.flag"));
		}

		public static string GetUniqueId(KBModel model)
		{
			return CloudHelper.GetId(model.KB.Properties.Guid);
		}

		/// <summary>
		/// XOR with the same KB guid maps different model guids to different results, so each model
		/// of a KB gets its own id, and the id is the same on every call.
		/// </summary>
		public static string GetEnvironmentId(KBModel model)
		{
			return CloudHelper.GetId(GuidHelper.XOR(model.Guid, model.KB.Guid));
		}

		/// <summary>
		/// The default guid text is 32 hex digits with hyphens between groups. Removing the hyphens
		/// gives "Id" followed by those 32 digits.
		/// </summary>
		private static string GetId(Guid guid)
		{
			return "Id" + guid.ToString().Replace("-", "");
		}

		/// <summary>
		/// Hashes the UTF-8 bytes with MD5 and Base64-encodes the 16-byte hash, giving 24
		/// characters that end in "==". It then drops every non-word character such as '+', '/' and
		/// '=', and keeps the first 15 remaining characters after a "u", for a 16-character id.
		/// </summary>
		public static string GetShortUniqueId(string uniqueCloudId)
		{
			Encoding uTF = Encoding.UTF8;
			string str;
			using (System.Security.Cryptography.MD5CryptoServiceProvider mD5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider())
			{
				str = Convert.ToBase64String(mD5CryptoServiceProvider.ComputeHash(uTF.GetBytes(uniqueCloudId)));
			}
			string text = System.Text.RegularExpressions.Regex.Replace(str, "[^\\w]", "");
			return "u" + text.Substring(0, 15);
		}

		public static string GetLastTransferFile(GxModel model)
		{
			return Path.Combine(model.WebTargetFullPath, "gx_last_transfer.zip");
		}

		/// <summary>
		/// Does nothing when the file is absent.
		/// </summary>
		public static void DeleteLastTransferFile(GxModel model)
		{
			string lastTransferFile = CloudHelper.GetLastTransferFile(model);
			if (File.Exists(lastTransferFile))
			{
				File.Delete(lastTransferFile);
			}
		}

		/// <summary>
		/// Sets the flag only for environments whose DEPLOY_CLOUD is exactly "Yes";
		/// IsSettingsValidationRequired reads the same property back.
		/// </summary>
		internal static void ForceCloudSettingsValidation(KBModel kbModel)
		{
			GxEnvironment environment = kbModel.GetAs<GxModel>().Environment;
			if (environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
				environment.Properties.SetPropertyValue("DeployCloudSettingsChanged", true);
			}
		}

		internal static bool IsSettingsValidationRequired(KBModel kbModel)
		{
			return CloudHelper.IsSettingsValidationRequired(kbModel.GetAs<GxModel>());
		}

		internal static bool IsSettingsValidationRequired(GxModel model)
		{
			return model.Environment.Properties.GetPropertyValue<bool>("DeployCloudSettingsChanged");
		}

		/// <summary>
		/// Applies only to cloud-deploy environments with generator 15 and DBMS 12.
		/// TRUSTED_CONNECTION is set to "No" only while it still holds its default, so a value the
		/// user chose is kept.
		/// </summary>
		internal static void UpdateDBMSPropertiesEnvironmentDependant(KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			if (gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
				int generator = gxModel.Environment.Generator;
				if (generator == 15 && gxModel.DataStore.Dbms == 12 && gxModel.DataStore.Properties.IsPropertyDefault("TRUSTED_CONNECTION"))
				{
					gxModel.DataStore.Properties.SetPropertyValue("TRUSTED_CONNECTION", "No");
				}
			}
		}
	}
}
