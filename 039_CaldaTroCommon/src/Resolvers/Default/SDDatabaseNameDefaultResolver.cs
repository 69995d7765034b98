using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers.Default
{
	/// <summary>
	/// Derives the device database file name from the main data store's database name, for example
	/// "Sales" becomes "Sales.sqlite". An empty or missing name gives no default.
	/// </summary>
	class SDDatabaseNameDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// Get the current environment
			GxEnvironment environment = properties.GetPropertyValue<GxEnvironment>("GX_ENVIRONMENT_PROP");

			// Return the name of the database if its configured, otherwise, the default name
			if (environment != null)
			{
				GxModel mainModel = environment.Model.GetAs<GxModel>();

				// Get the main datastore
				GxDataStore ds = mainModel.DataStore;

				if (ds != null)
				{
					// Get the database name 
					string dbName = ds.Properties.GetPropertyValue<string>("CS_DBNAME");

					if (!string.IsNullOrEmpty(dbName))
					{
						value = dbName + "." + "sqlite";
						return true;
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
