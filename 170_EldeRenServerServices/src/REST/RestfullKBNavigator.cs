/*
 * Read-only navigation of hosted knowledge bases over REST. It lists visible versions, finds
 * objects by GUID, type, numeric id, name, property value or search text, and lists an object's
 * children. Most operations first resolve the design model of the named version and look objects
 * up in it. Results go through GetCollection, which turns each object into a header record with
 * its link. One service instance handles all calls, one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using NormeTra.Common;
using EldeRen.Server.Contracts;
using EldeRen.Server.Contracts.Resources;
using EldeRen.Server.Contracts.Security;
using EldeRen.Server.Services.Helpers;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Udm.Framework;

namespace EldeRen.Server.Services.REST
{
    [System.ServiceModel.ServiceBehaviorAttribute(IncludeExceptionDetailInFaults = true,
        InstanceContextMode = System.ServiceModel.InstanceContextMode.Single,
        ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Single),
    System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class RestfullKBNavigator : RestBase, IGxBaseAPI
    {
        /// <summary>
        /// Only versions marked visible are returned, each with a link built from the base address,
        /// the knowledge base and the version name.
        /// </summary>
        public List<KBVersionData> GetVersions(string kbName)
        {
            List<KBVersionData> versionDataList = new List<KBVersionData>();
            Jalnora.Architecture.Common.Objects.KnowledgeBase kb = GXServicesHelper.GetKB(kbName);
            foreach (KBVersion version in KBVersion.GetAll(kb, true))
            {
                if (version.Visible)
                {
                    KBVersionData data = new KBVersionData(version);
                    data.Uri = GxUriHelper.GetKBVersionUri(BaseUri, kbName, data.Name);
                    versionDataList.Add(data);
                }
            }
            return versionDataList;
        }


        /// <summary>
        /// Reads the guid, type, id and name query values. A query string that has parameters but
        /// none of these four is rejected, and guid cannot be combined with type or id. A name or
        /// id given without a type is not used, so such a request falls through to listing all
        /// objects.
        /// </summary>
        public KBObjectResourceCollection GetObjects(string kbName, string versionName)
        {
            string guid = QueryHelper.GetString("guid", string.Empty, false);
            string type = QueryHelper.GetString("type", string.Empty, false);
            string id = QueryHelper.GetString("id", string.Empty, false);
            string name = QueryHelper.GetString("name", string.Empty, false);
            if (string.IsNullOrEmpty(guid) && string.IsNullOrEmpty(type) && string.IsNullOrEmpty(id) && string.IsNullOrEmpty(name) && QueryHelper.GetParameterCount() > 0)
                QueryHelper.SetBadRequest("Invalid parameters");

            if (!string.IsNullOrEmpty(guid) && !string.IsNullOrEmpty(type))
                QueryHelper.SetBadRequest("Url cannot contain both 'guid' and 'type'");

            if (!string.IsNullOrEmpty(guid) && !string.IsNullOrEmpty(id))
                QueryHelper.SetBadRequest("Url cannot contain both 'guid' and 'id'");



            var model = GXServicesHelper.GetDesignModelFromVersion(kbName, versionName);

            // guid takes precedence over the other values; a string that is not a valid GUID makes
            // the Guid constructor throw FormatException.
            if (!string.IsNullOrEmpty(guid))
            {
                Guid kbGuid = new Guid(guid);
                return GetCollection(kbName, model.Objects.Get(kbGuid));
            }

            // With a type and neither id nor name, every object of that type is listed. A name
            // selects one object through GetKBObject, and an id selects one object by numeric key;
            // for example ?type=Procedure&name=Foo returns a collection of one header.
            if (!string.IsNullOrEmpty(type))
            {
                KBObjectDescriptor descriptor = GetObjectDescriptor(type);
                if (string.IsNullOrEmpty(id))
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        // The filter returns true for objects to drop, so only objects the
                        // descriptor reports as its own are kept.
                        Func<KBObject, bool> filter = kbObject => !descriptor.IsObject(kbObject);
                        return GetCollection(kbName, model.Objects.GetAll(descriptor.Id), filter);
                    }
                    else
                    {
                        return GetCollection(kbName, GetKBObject(model, type, name));
                    }
                }
                else
                {
                    int objId;
                    if (int.TryParse(id, out objId))
                    {
                        // The key combines the descriptor's type GUID with the numeric id.
                        KBObject curObject = model.Objects.Get(new EntityKey(descriptor.Type.GUID, objId));
                        if (curObject == null)
                        {
                            QueryHelper.SetNotFound(string.Format("Object of type '{0}' and id '{1}' was not found", type, id));
                        }
                        return GetCollection(kbName, curObject);
                    }
                    else
                    {
                        QueryHelper.SetBadRequest(string.Format("'{0}' is not a valid value for id", id));
                    }

                }                
            }
            //If not set get all objects
            return GetCollection(kbName, model.Objects.GetAll());
        }


        /// <summary>
        /// Resolves the parent by type and numeric id, then returns headers for its children in the
        /// model.
        /// </summary>
        public KBObjectResourceCollection GetChildren(string kbName, string versionName, string type, int id)
        {
            KBModel model = GXServicesHelper.GetDesignModelFromVersion(kbName, versionName);
            KBObjectDescriptor descriptor = GetObjectDescriptor(type);
            KBObject curObject = model.Objects.Get(new Jalnora.Udm.Framework.EntityKey(descriptor.Type.GUID, id));
            return GetCollection(kbName, model.Objects.GetChildren(curObject));
        }


        /// <summary>
        /// Returns the full data record of the object with this GUID rather than a header
        /// collection.
        /// </summary>
        public KBObjectData GetObjectByGuid(string kbName, string versionName, Guid guid)
        {
            KBModel model = GXServicesHelper.GetDesignModelFromVersion(kbName, versionName);
            KBObject curObject = model.Objects.Get(guid);
            return KBDataAdapter.Get(curObject);
        }

        /// <summary>
        /// The string value is first converted to the property's own type, and then objects with
        /// that value are listed. A property name that no object type defines is reported as not
        /// found.
        /// </summary>
        public KBObjectResourceCollection GetObjectByPropertyValue(string kbName, string versionName, string propertyName, string propertyValue)
        {
            KBModel model = GXServicesHelper.GetDesignModelFromVersion(kbName, versionName);
            object value;
            if(!GetPropertyValue(model, propertyName, propertyValue, out value))
                QueryHelper.SetNotFound(string.Format("{0} is not a valid property", propertyName));

            return GetCollection(kbName, model.Objects.GetByPropertyValue(propertyName, value));
        }

        public KBObjectPropertiesData GetProperties(string kbName, string versionName, string objectType, string objectName)
        { 
            var curObject = GetKBObject(kbName, versionName, objectType, objectName);
            return KBDataAdapter.GetProperties(BaseUri, kbName, curObject);
        }

        public KBObjectData GetObjectByType(string kbName, string versionName, string objectType, string objectName)
        {
            KBObject curObject = GetKBObject(kbName, versionName, objectType, objectName);
            return KBDataAdapter.Get(curObject);
        }

        /// <summary>
        /// Each search hit is looked up again by id in the model; hits that no longer resolve to an
        /// object are skipped.
        /// </summary>
        public KBObjectResourceCollection Search(string kbName, string versionName, string data)
        {
            KBModel model = GXServicesHelper.GetDesignModelFromVersion(kbName, versionName);
            KBObjectResourceCollection collection = new KBObjectResourceCollection();
            foreach (Jalnora.Architecture.Common.Services.IResultItem guid in BLServices.Search.Search(model, data, String.Empty, 20))
            {
                KBObject KBObject = model.Objects.Get(guid.Id);
                if (KBObject != null)
                    collection.Add(BuildUpHeader(kbName, KBObject));
            }
            return collection;
        }

        public KBObjectResourceCollection GetCollection(string kbName, IEnumerable<KBObject> objects)
        {
            // A filter that always returns false keeps every object.
            Func<KBObject, bool> filter = obj => false;
            return GetCollection(kbName, objects, filter);
        }

        /// <summary>
        /// Wraps one object in a list so it goes through the same header building as a sequence.
        /// </summary>
        public KBObjectResourceCollection GetCollection(string kbName, KBObject kbObj)
        {
            List<KBObject> objects = new List<KBObject>();
            objects.Add(kbObj);
            Func<KBObject, bool> filter = obj => false;

            return GetCollection(kbName, objects.AsEnumerable(), filter);

        }
        /// <summary>
        /// filter decides exclusion: objects for which it returns true are left out, and the rest
        /// keep their input order.
        /// </summary>
        public KBObjectResourceCollection GetCollection(string kbName, IEnumerable<KBObject> objects, Func<KBObject, bool> filter)
        {
            KBObjectResourceCollection collection = new KBObjectResourceCollection();
            foreach (KBObject obj in objects)
            {

                if (!filter(obj))
                    collection.Add(BuildUpHeader(kbName, obj));
            }
            return collection;

        }

        /// <summary>
        /// Probes each registered object type by creating a blank object of it in the model. The
        /// first type that defines the property converts the string, and its result is used.
        /// Returns false with a null value when no type defines the property.
        /// </summary>
        bool GetPropertyValue(KBModel model, string propName, string propValueString, out object propValue)
        {
            propValue = null;

            foreach (KBObjectDescriptor p in PackageManager.Manager.GetKBObjectDescriptors())
            {
                KBObject obj = KBObject.Create(model, p.Id);

                System.ComponentModel.PropertyDescriptor pd = obj.GetPropertyDescriptor(propName);
                if (pd != null)
                {
                    propValue = obj.GetPropertyValueFromString(propName, propValueString);
                    return true;
                }
            }
            return false;
        }
    }
}
