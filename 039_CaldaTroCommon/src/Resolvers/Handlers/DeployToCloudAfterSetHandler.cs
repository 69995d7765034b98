/*
 * Reacts to the deploy-to-cloud property. It first clears the virtual directory and web root. For
 * any value other than "Yes", it then only resets the changed flag. For "Yes", it marks the
 * settings changed and blanks the deploy properties. It then points the model's default data store
 * at cloud values derived from the model's unique id. When integrated security is available, the
 * first integrated-security data store is also aligned if it still has its original setup.
 */
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using System;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class DeployToCloudAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("DEPLOY_CLOUD_VIRTUAL_DIRECTORY");
			properties.ResetProperty("WebRoot");
			string text = e.Value as string;
			if (text != null && text == "Yes")
			{
				properties.SetPropertyValue("DeployCloudSettingsChanged", true);
			}
			else
			{
				properties.ResetProperty("DeployCloudSettingsChanged");
				return;
			}
			properties.SetPropertyValue("DEPLOY_WEBROOT", null);
			properties.SetPropertyValue("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", null);
			KBModel model = ResolverHelper.GetModel(properties);
			GxModel @as = model.GetAs<GxModel>();
			GxDataStore dataStore = @as.DataStore;
			string uniqueId = CloudHelper.GetUniqueId(model);
			string shortUniqueId = CloudHelper.GetShortUniqueId(uniqueId);
			int num = dataStore.Dbms;
			int num2 = num;
			int generator = @as.Environment.Generator;
			int num3 = dataStore.Dbms;
			// The DBMS is kept only when the generator is 15 and the DBMS is 12; every other pair
			// switches it to 18.
			if (generator != 15 || num3 != 12)
			{
				num = 18;
			}
			dataStore.Dbms = num;
			// Environment-dependent DBMS properties are refreshed here only when the DBMS value
			// stayed the same.
			if (num2 == num)
			{
				CloudHelper.UpdateDBMSPropertiesEnvironmentDependant(model);
			}
			// The short unique id serves as both user id and password.
			dataStore.Properties.SetPropertyValue("USER_ID", shortUniqueId);
			dataStore.Properties.SetPropertyValue("USER_PASSWORD", shortUniqueId);
			if (CloudHelper.UseGXtechnicalCloud())
			{
				dataStore.Properties.SetPropertyValue("CS_DBNAME", CloudHelper.GetEnvironmentId(model));
			}
			else
			{
				dataStore.Properties.SetPropertyValue("CS_DBNAME", uniqueId);
			}
			dataStore.Properties.SetPropertyValue("CS_SERVER", CloudHelper.GetServerNameFromDeployUrlProperty(@as));
			dataStore.Properties.ResetProperty("DS_DBMS_ADDINFO");
			if (BLServices.IsIntegratedSecurityAvailable)
			{
				foreach (GxDataStore current in @as.DataStores)
				{
					if (BLServices.IntegratedSecurity.IsIntegratedSecurityDatastore(current.DataStoreCategory.Name))
					{
						// The loop stops at the first integrated-security store. That store is
						// left untouched if its DBMS differs from the original or its database
						// name or server is no longer default.
						if (num2 != current.Dbms || !current.Properties.IsPropertyDefault("CS_DBNAME") || !current.Properties.IsPropertyDefault("CS_SERVER"))
						{
							break;
						}
						current.Properties.ResetProperty("USER_ID");
						current.Properties.ResetProperty("USER_PASSWORD");
						if (!current.Properties.IsPropertyDefault("TRUSTED_CONNECTION"))
						{
							current.Properties.ResetProperty("TRUSTED_CONNECTION");
						}
						current.Properties.ResetProperty("DS_DBMS_ADDINFO");
						current.Dbms = num;
						break;
					}
				}
			}
		}
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
