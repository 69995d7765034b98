/*
 * Gives a secondary data store a default connection property copied from the default data store of
 * the main model, when both use the same DBMS. The base class finds the current and default stores
 * in the model's DataStoresPart and applies the shared checks. It then calls two virtual hooks:
 * InheritsFromDefaultDatastore can veto inheritance, and GetDataStoreNameSuffix can append a
 * suffix. Each subclass fixes the property name through the protected constructor and may override
 * a hook.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers
{
	public class DataStorePropNameDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Key of the property read from the default data store, fixed per subclass.
		/// </summary>
		private readonly string m_DefaultPropName;

		protected DataStorePropNameDefaultResolver(string propName)
		{
			m_DefaultPropName = propName;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			KBModel mainModel = properties.GetPropertyValue<KBModel>("Model");

			// Only main models hold the data stores searched here; any other model type, or no
			// model, gives no default.
			if (mainModel == null || mainModel.Type != Jalnora.Udm.Framework.ModelType.Main)
			{
				return false;
			}

			DataStoresPart dataStorePart = mainModel.Parts.Get<DataStoresPart>();

			// The bag must be a PropertyManager, else this cast throws. Its PropertiesObject
			// identifies, by reference, which data store is being resolved.
			PropertiesObject propertiesObject = ((PropertyManager)properties).PropertiesObject;

			GxDataStore defaultDataStore = null;
			GxDataStore currentDataStore = null;

			// A single pass finds both stores and stops once each is found. The current store is
			// matched by reference to its property object, not by name.
			foreach (var dataStore in dataStorePart.DataStores)
			{
				if (dataStore.DataStoreCategory.IsDefault)
				{
					defaultDataStore = dataStore;
				}

				if (object.ReferenceEquals(dataStore.Properties, propertiesObject))
				{
					currentDataStore = dataStore;
				}

				if (defaultDataStore != null && currentDataStore != null)
				{
					break;
				}
			}

			if (currentDataStore == null || defaultDataStore == null)
			{
				return false;
			}

			// The default store gets no default from itself, and a store with a different DBMS
			// inherits nothing.
			if (currentDataStore.DataStoreCategory.IsDefault)
				return false;

			if (currentDataStore.Dbms != defaultDataStore.Dbms)
				return false;

			if (!InheritsFromDefaultDatastore(currentDataStore, defaultDataStore))
				return false;

			value = defaultDataStore.Properties.GetPropertyValue(m_DefaultPropName);
			if (!object.ReferenceEquals(currentDataStore, defaultDataStore))
			{
				// Example: a default store whose property value is Sales, with suffix lib, gives
				// Sales_lib. A null or empty suffix keeps Sales.
				string nameSuffix = GetDataStoreNameSuffix(currentDataStore);
				if (!string.IsNullOrEmpty(nameSuffix))
				{
					value = string.Format("{0}_{1}", value, nameSuffix);
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return new string[0];
		}

		protected virtual string GetDataStoreNameSuffix(GxDataStore currentDs)
		{
			return null;
		}

		protected virtual bool InheritsFromDefaultDatastore(GxDataStore currentDs, GxDataStore defaultDs)
		{
			return true;
		}
	}

	public class DataStoreDBNameDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreDBNameDefaultResolver()
			: base("CS_DBNAME")
		{
		}

		/// <summary>
		/// The NetTiers schema becomes the suffix only when the library service is available and
		/// returns a schema for the store's category name. Otherwise there is no suffix.
		/// </summary>
		protected override string GetDataStoreNameSuffix(GxDataStore currentDs)
		{
			string schema;
			if (currentDs.Dbms == DataStoreDBMS.NetTiers
			&& CalroRaServices.IsLibraryAvailable
			&& CalroRaServices.Library.GetLibrarySchema(currentDs.DataStoreCategory.Name, out schema))
			{
				return schema;
			}
			return base.GetDataStoreNameSuffix(currentDs);
		}
	}

	public class DataStoreServerNameDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreServerNameDefaultResolver()
			: base("CS_SERVER")
		{
		}
	}

	public class DataStoreConnStringAttsDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreConnStringAttsDefaultResolver()
			: base("DS_DBMS_ADDINFO")
		{
		}

		/// <summary>
		/// Connection string attributes are copied only when both stores have the same
		/// ACCESS_TECHNO value.
		/// </summary>
		protected override bool InheritsFromDefaultDatastore(GxDataStore currentDs, GxDataStore defaultDs)
		{
			string accessTechnoDefaultDs = defaultDs.Properties.GetPropertyValue<string>("ACCESS_TECHNO");
			string accessTechnoCurrentDs = currentDs.Properties.GetPropertyValue<string>("ACCESS_TECHNO");

			return accessTechnoDefaultDs == accessTechnoCurrentDs;
		}
	}

	public class DataStoreTrustedConnectionDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreTrustedConnectionDefaultResolver()
			: base("TRUSTED_CONNECTION")
		{
		}
	}

	public class DataStoreUserIdDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreUserIdDefaultResolver()
			: base("USER_ID")
		{
		}
	}

	public class DataStoreUserPasswordDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreUserPasswordDefaultResolver()
			: base("USER_PASSWORD")
		{
		}
	}

	public class DataStoreServerTcpIpPortDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreServerTcpIpPortDefaultResolver()
			: base("DBMS_PORT")
		{
		}

		/// <summary>
		/// A port is inherited only when both stores name the same CS_SERVER.
		/// </summary>
		protected override bool InheritsFromDefaultDatastore(GxDataStore currentDs, GxDataStore defaultDs)
		{
			return currentDs.Properties.GetPropertyValue<string>("CS_SERVER")
				== defaultDs.Properties.GetPropertyValue<string>("CS_SERVER");
		}
	}

	public class DataStoreServerInstanceDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreServerInstanceDefaultResolver()
			: base("IFX_SERVER_INST")
		{
		}

		/// <summary>
		/// The server instance is inherited only when both stores use ADONET as ACCESS_TECHNO.
		/// </summary>
		protected override bool InheritsFromDefaultDatastore(GxDataStore currentDs, GxDataStore defaultDs)
		{
			string accessTechnoDefaultDs = defaultDs.Properties.GetPropertyValue<string>("ACCESS_TECHNO");
			string accessTechnoCurrentDs = currentDs.Properties.GetPropertyValue<string>("ACCESS_TECHNO");

			return accessTechnoDefaultDs == accessTechnoCurrentDs && accessTechnoDefaultDs == "ADONET";
		}
	}

	public class DataStoreSQLServerVersionDefaultResolver : DataStorePropNameDefaultResolver
	{
		public DataStoreSQLServerVersionDefaultResolver()
			: base("SQLSERVER_VERSION")
		{
		}
	}
}
