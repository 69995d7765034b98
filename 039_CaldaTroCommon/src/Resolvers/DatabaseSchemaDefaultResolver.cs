using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
	/// Lookup to see if there is a schema that matches Datastore Category Name and
	/// suggest it to Connection Schema.
	/// </summary>
    public class DatabaseSchemaDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// Applies only to data-provider models, and suggests a library schema named after the
        /// store's category when the store is not the default one.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
        	// Do not consider this resolver if non relevant.
        	value = null;
            KBModel model = properties.GetPropertyValue<KBModel>("Model");
            if (model == null || model.Type != ModelType.DataProvider)
            	return false;
            
            // Resolve default data store
            DataStoresPart part = model.Parts.Get<DataStoresPart>();
            PropertiesObject obj = ((PropertyManager)properties).PropertiesObject;
            GxDataStore defaultDataStore = null;
            GxDataStore gxDataStore = null;
            
            // try to get data store for given properties object
            foreach( GxDataStore dataStore in part.DataStores)
            {
            	if (dataStore.DataStoreCategory.IsDefault)
            		defaultDataStore = dataStore;
            	
            	// Matches by reference because the store's own Properties object is the one being
            	// edited.
            	if (object.ReferenceEquals(dataStore.Properties, obj))
            		gxDataStore = dataStore;
            	
            	if (defaultDataStore != null && gxDataStore != null)
            		break;
            }
            
            string name;
            // Dbms 7 is excluded, and the library must be available before it is queried.
            if (gxDataStore != null
            	&& gxDataStore.Dbms != 7
                 && (gxDataStore != defaultDataStore)
            	 && CalroRaServices.IsLibraryAvailable
            	 && CalroRaServices.Library.GetLibrarySchema(gxDataStore.DataStoreCategory.Name, out name))
            {
            	value = name;
            	return true;
            }
            
            return false;
        }

        public string[] GetDependencies()
        {
            return new string[0];
        }
    }
}
