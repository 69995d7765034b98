using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Common.ModelParts
{
	public class DataStoreDefinitionFactory
	{
		/// <summary>
		/// Gets the DataStore definition.
		/// </summary>
		/// <param name="datastore">The DataStore idvon.</param>
		/// <param name="obj">The object.</param>
		/// <param name="friendlyName">Name of the friendly.</param>
		/// <returns>Inicalizes the PropDefinitionCollection from a DataStore</returns>
		public static PropDefinitionCollection GetDataStoreDefinition(int datastore, out string obj, out string friendlyName)
		{
            // An unknown datastore id yields null here, which is handled by the else branch.
            DataStoreDefinition dataStore = ModelDefinitionsManager.GetDataStoreDefinition(datastore);
			// The definition file only serves as the presence test. The loader is then picked by
			// PropertyObject, which is assumed non-null once the file is set.
			if (dataStore != null && dataStore.PropertyDefinitionFile != null)
			{
				obj = dataStore.PropertyObject;
				friendlyName = dataStore.FriendlyName;
                // The loader type is named by convention. For example, obj "Sql" resolves to
                // "CaldaTro.Resolvers.SqlDefinitionLoader" in the
                // CaldaTro.Resolvers assembly.
                return PropertiesDefinition.GetDefinition(obj, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader,CaldaTro.Resolvers", obj));
			}
			else
			{
				// Out parameters must be assigned on every path; empty strings go with a null
				// result.
				obj = "";
				friendlyName = "";
				return null;
			}
		}

		/// <summary>
		/// Gets the DataView definition.
		/// </summary>
		/// <param name="datastore">The DataStore idvon.</param>
		/// <param name="obj">The object.</param>
		/// <param name="friendlyName">Name of the friendly.</param>
		/// <returns>Inicalizes the PropDefinitionCollection from a DataView</returns>
		public static PropDefinitionCollection GetDataViewDefinition(int datastore, out string obj, out string friendlyName)
		{
            DataStoreDefinition dataStore = ModelDefinitionsManager.GetDataStoreDefinition(datastore);
			// Uses the data view's file and object, not the datastore's, though the friendly name
			// is the datastore's.
			if (dataStore != null && dataStore.DataViewPropertyDefinitionFile != null)
			{
				obj = dataStore.DataViewPropertyObject;
				friendlyName = dataStore.FriendlyName;
                // Uses the same naming convention for the loader type as the datastore definition.
                return PropertiesDefinition.GetDefinition(obj, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader,CaldaTro.Resolvers", obj));
			}
			else
			{
				obj = "";
				friendlyName = "";
				return null;
			}
		}

		/// <summary>
		/// Gets the DataViewIndex definition.
		/// </summary>
		/// <param name="datastore">The DataStore idvon.</param>
		/// <param name="obj">The object.</param>
		/// <param name="friendlyName">Name of the friendly.</param>
		/// <returns>Inicalizes the PropDefinitionCollection from a DataViewIndex</returns>
		public static PropDefinitionCollection GetDataViewIndexDefinition(int datastore, out string obj, out string friendlyName)
		{
            DataStoreDefinition dataStore = ModelDefinitionsManager.GetDataStoreDefinition(datastore);
			// Uses the index file and index object; the friendly name is still the datastore's.
			if (dataStore != null && dataStore.DataViewIndexPropertyDefinitionFile != null)
			{
				obj = dataStore.DataViewIndexPropertyObject;
				friendlyName = dataStore.FriendlyName;
                return PropertiesDefinition.GetDefinition(obj, string.Format("CaldaTro.Resolvers.{0}DefinitionLoader,CaldaTro.Resolvers", obj));
			}
			else
			{
				obj = "";
				friendlyName = "";
				return null;
			}
		}

		/// <summary>
		/// Gets the icon.
		/// </summary>
		/// <param name="ds">The DataStore.</param>
		/// <returns>Returns the icon for the given DataStore</returns>
		public static Icon GetIcon(GxDataStore ds)
		{
			// Throws when ds is null.
			return ds.Icon;
		}
	}
}
