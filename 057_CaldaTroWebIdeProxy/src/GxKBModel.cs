/*
 * Wraps one knowledge-base model so a web IDE proxy can browse and edit it. Lookups by key, type,
 * name, partial name or GUID return GxKBObject wrappers built by GxKBObjectFactory. It also builds
 * lists of recently changed objects, orphan wiki pages, categories and sorted folder children. KB,
 * version, environment, data store and generator property sets are flattened into Gx_Environment
 * entries whose composite "type-id" strings GetEnvironment(string) parses back. The only state is
 * the wrapped model and a lazily created properties wrapper, and property reads and writes report
 * failures through OutputService and a return value instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI.WebControls;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Consolidations;
using CaldaTro.Common.Editors;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Wiki;
using CaldaTro.WebIdeProxy.ExpandoObjects;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.WebIdeProxy.Output;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Udm.Framework;
using Module=Jalnora.Architecture.Common.Objects.Module;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// Every member reads through m_model, so a wrapper built around null answers IsNull with true,
    /// and callers use IsNull to check before calling members that dereference the model.
    /// </summary>
    public class GxKBModel
    {
        Jalnora.Architecture.Common.Objects.KBModel m_model;
        /// <summary>
        /// Multiplies CompareTo by -1 so the most recently updated object sorts first; if x was
        /// updated at 10:00 and y at 11:00, CompareTo gives -1, negated to 1, so y comes before x.
        /// </summary>
        private class DateTimeComparerRev : IComparer<GxKBObject>
        {
            public int Compare(GxKBObject x, GxKBObject y)
            {
                return x.InnerKBObject.LastUpdate.CompareTo(y.InnerKBObject.LastUpdate)*-1;
            }
        }

        /// <summary>
        /// The comparer holds no state, so this one static instance is shared by every GetChildren
        /// call.
        /// </summary>
        static KBObjectNameComparer m_kbobjectNameComparer = new KBObjectNameComparer();
        /// <summary>
        /// Non-generic because GetChildren sorts ArrayLists; each element is cast to GxKBObject and
        /// ordered by Name with string.CompareTo, which is culture-sensitive, and a non-GxKBObject
        /// element would throw InvalidCastException.
        /// </summary>
        private class KBObjectNameComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((GxKBObject)x).Name.CompareTo(((GxKBObject)y).Name);
            }
        }

        public GxKBModel(Jalnora.Architecture.Common.Objects.KBModel model)
        {
            m_model = model;
        }

        public Jalnora.Architecture.Common.Objects.KBModel InnerModel
        {
            get { return m_model; }
        }

        public GxEntityKey Key
        {
            // A new GxEntityKey wrapper is built on every read.
            get { return new GxEntityKey(m_model.Key); }
        }

        public int ID
        {
            get { return m_model.Id; }
        }
        
        public bool IsNull
        {
            get { return m_model == null; }
        }

        public string Name
        {
            get
            {
                // Version models take their display name from their KBVersion rather than from the
                // model itself.
                if (m_model.Type == ModelType.Version)
                {
                    return m_model.KBVersion.Name;
                }
                else
                {
                    return m_model.Name;
                }
            }
        }
    
        /// <summary>
        /// Returns the model with the given id.
        /// </summary>
        /// <param name="id">The ID of the model to retrieve.</param>
        /// <returns>Teh requested Model</returns>
        public GxKBModel GetModelById(int id)
        {
            // The id is looked up in the same KB as this model, with an EntityKey built from the
            // KBModel type GUID. The result is wrapped even when Get finds nothing, so callers
            // check IsNull.
            return new GxKBModel(KBModel.Get(m_model.KB, new EntityKey(typeof(KBModel).GUID, id)));
        }

        /// <summary>
        /// Returns a list with all documents that are not linked from any other document and are not the main document.
        /// </summary>
        /// <returns></returns>
        public List<GxKBObject> GetOrphanDocuments()
        {
            List<GxKBObject> pages = new List<GxKBObject>();
            WikiPageProvider pageProvider = new WikiPageProvider();
            // A single WikiPageProvider serves the backlink checks for every page. A page is kept
            // only when nothing links to it and its "IsMain" property is false.
            foreach (WikiPageKBObject page in m_model.GetObjects<WikiPageKBObject>())
            {
                if (!pageProvider.HasBackLinks(page) && !page.GetPropertyValue<bool>("IsMain"))
                {
                    pages.Add(GxKBObjectFactory.Create(page));
                }
            }

            return pages;
        }
        /// <summary>
        /// Reads keys newest first and skips the first start raw keys, whether browsable or not.
        /// Later keys are loaded until count browsable objects are collected. It asks for start +
        /// count * 6 keys, leaving room for objects IsBrowsable rejects: start 10, count 5 fetches
        /// 40 keys and examines indices 10 to 39. If too many are rejected, fewer than count
        /// objects come back.
        /// </summary>
        public List<GxKBObject> GetLastModified(int start, int count)
        {
            List<GxKBObject> ret = new List<GxKBObject>();


            int cnt = 0;
            // The upper time bound is one second in the future, converted to UTC for the key
            // query, so objects saved during the current second are still included.
            DateTime dt = (DateTime.Now + new TimeSpan(0, 0, 1));
            List<EntityKey> keys = new List<EntityKey>(m_model.Objects.GetKeysDescending(dt.ToUniversalTime(), start + count * 6));
            for (int i = 0; i < keys.Count && cnt < count; i++)
            {
                if (i >= start)
                {
                    var obj = KBObject.Get(m_model, keys[i]);
                    if (obj != null && IsBrowsable(obj))
                    {
                        // Wrapped with the GxKBObject constructor directly rather than
                        // GxKBObjectFactory, so every result is a plain GxKBObject.
                        ret.Add(new GxKBObject(obj));
                        cnt++;
                    }
                }
            }
            // The accepted objects are re-sorted by LastUpdate, newest first, with
            // DateTimeComparerRev.
            ret.Sort(new DateTimeComparerRev());
            return ret;

        }
        /// <summary>
        /// Rejects objects of the first listed type whose name contains "Talk:" and whose VersionId
        /// is below 2. Any other object passes the type check if bit 1 of its descriptor Flags is
        /// clear or its type is one of the three listed GUIDs. It is then rejected if it is in the
        /// TobeDefined built-in category. Objects failing the type check, and any exception, give
        /// false.
        /// </summary>
        private bool IsBrowsable(KBObject obj)
        {
            try
            {
                // Guid.ToString() yields lowercase hex, so the type is uppercased with the
                // invariant culture to match the uppercase literals below.
                string type = obj.Type.ToString().ToUpper(CultureInfo.InvariantCulture);
                // We want to make sure that Notebook Talk page of the last modified pages aren't new and unused
                if (type == "FAEB588C-DCCE-4DAD-9AF3-CDD11B961A32" && (obj.Name.IndexOf("Talk:") >= 0) &&
                    (obj.VersionId < 2))
                {
                    return false;
                }
                var descriptor = obj.TypeDescriptor;
                if (((int)descriptor.Flags & 1) == 0 ||
                    type == "1132AC08-290F-4FD1-BD18-64777B7329D1" ||
                    type == "968AE252-96D3-420E-94BA-C3AFA64CC2F3" ||
                    type == "FAEB588C-DCCE-4DAD-9AF3-CDD11B961A32"   )
                {
                    foreach (Entity categ in obj.Categories)
                    {
                        // Categories are matched by name, not key, and TobeDefined(m_model) is
                        // evaluated again for every category of the object.
                        if (categ.Name == BuiltInCategories.TobeDefined(m_model).Name)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch
            {
            }
            // Reached when the type check fails or when the try block throws.
            return false;
        }


        /// <summary>
        /// Returns a list with all root-level categories in the Knowledge Base.
        /// </summary>
        /// <returns></returns>
        public List<GxCategory> GetRootCategories()
        {
            List<GxCategory> roots = new List<GxCategory>();
            foreach (Entity e in m_model.GetRootCategories())
            {
                // Each root entity is reloaded as a KBObject and narrowed with "as". A
                // non-category reaches the factory as null, and a factory result that is not a
                // GxCategory is added as null.
                roots.Add(GxKBObjectFactory.Create(KBObject.Get(m_model, e.Key) as KBCategory) as GxCategory);
            }
            return roots;
        }

        /// <summary>
        /// Returns a list with all objects in the Knowledge Base.
        /// </summary>
        /// <returns></returns>
        public List<GxKBObject> GetAllObjects()
        {

            List<GxKBObject> objects = new List<GxKBObject>();
            // Loads every object in the model and wraps each one through the factory, so cost
            // grows with the size of the KB.
            foreach (KBObject obj in m_model.Objects.GetAll())
            {
                objects.Add(GxKBObjectFactory.Create(obj));
            }

             
            return objects;
        }

        /// <summary>
        /// Builds one flat list: the KB properties entry, then the version properties entry. Then
        /// each model in the version's environment adds an "environment" entry, followed by its
        /// "datastore" and "generator" entries. Ids are "{type}-{id}KB", "{type}-{id}Version",
        /// "{type}-{id}" for environments, and "{modelType}-{modelId}_{categoryType}-{categoryId}"
        /// for data stores and generators, the form GetEnvironment(string) parses.
        /// </summary>
        public List<Gx_Environment> GetEnvironmentObjects()
        {
            List<Gx_Environment> environment = new List<Gx_Environment>();
            // The target model's name is compared by name with each environment model below to set
            // DefaultEnvironment.
            string environmentName = InnerModel.Environment.TargetModel.Name;

            Gx_Environment kbProperties = new Gx_Environment();

            kbProperties.Id = m_model.Key.Type +"-"+ m_model.Key.Id + "KB";
            kbProperties.Properties = new GxPropertiesObject(InnerModel.KB.Properties);
            // Description is the text between the first and last single quote of the full name:
            // for "Version 'Main'" IndexOf gives 8 and LastIndexOf 13, so Substring(9, 4) returns
            // "Main".
            kbProperties.Description = m_model.GetFullName().Substring(m_model.GetFullName().IndexOf("'") + 1, m_model.GetFullName().LastIndexOf("'") - (m_model.GetFullName().IndexOf("'") + 1));
            kbProperties.Type = "kbproperties";
            
            environment.Add(kbProperties);
            Gx_Environment versionProperties = new Gx_Environment();
            versionProperties.Id = m_model.Key.Type + "-" + m_model.Key.Id + "Version"; ;
            // Reuses the lazily cached Properties wrapper, so this entry and GetVersionProperties
            // share one instance.
            versionProperties.Properties = Properties;
            versionProperties.Description = m_model.GetFullName().Substring(m_model.GetFullName().IndexOf("'") + 1, m_model.GetFullName().LastIndexOf("'") - (m_model.GetFullName().IndexOf("'") + 1));
            versionProperties.Type = "versionproperties";
            environment.Add(versionProperties);

        

            foreach (KBModel env in InnerModel.KBVersion.GetEnvironment().Models)
            {
                Gx_Environment environmentObject = new Gx_Environment();
                if (environmentName.Equals(env.Name))
                {
                    environmentObject.DefaultEnvironment = true;
                }
                else
                {
                    environmentObject.DefaultEnvironment = false;
                }
                environmentObject.Description = env.Name;
                environmentObject.Id = env.Key.Type + "-" + env.Key.Id;
                environmentObject.Properties = new GxPropertiesObject(Jalnora.Common.Properties.PropertiesObject.GetFrom(env));
                // The environment icon is the trimmed string form of its "GeneratedLanguage"
                // property value.
                environmentObject.Icon = environmentObject.Properties.GetProperty("GeneratedLanguage").Value.ToString().Trim();
                environmentObject.Type = "environment";
                environment.Add(environmentObject);
                
                foreach (GxDataStore datastore in env.GetAs<GxModel>().DataStores)
                {
                    environmentObject = new Gx_Environment();
                    environmentObject.Description = datastore.DataStoreCategory.Name + "(" + datastore.Description + ")";
                    environmentObject.Icon = datastore.Description.Trim();
                    // The owner model's key comes before the "_" and the data store category key
                    // after it, so data stores of different models stay distinct.
                    environmentObject.Id = datastore.Model.Key.Type + "-" + datastore.Model.Key.Id + "_" + datastore.DataStoreCategory.Key.Type + "-" + datastore.DataStoreCategory.Key.Id;
                    environmentObject.Properties = new GxPropertiesObject(datastore.Properties);
                    environmentObject.Type = "datastore";
                    environment.Add(environmentObject);
                }

                foreach (GxEnvironment environ in env.GetAs<GxModel>().Environments)
                {
                    environmentObject = new Gx_Environment();
                    environmentObject.Description = environ.Description;
                    if (environ.IsReorgGen)
                    {
                        // Icon is the trimmed text between the first "(" and the last ")": for
                        // "Default (C#)" IndexOf gives 8 and LastIndexOf 11, so Substring(9, 2) is
                        // "C#". Reorganization generators get the "IsReorGen_" prefix.
                        environmentObject.Icon = "IsReorGen_"+environ.Description.Substring(environ.Description.IndexOf("(") + 1, environ.Description.LastIndexOf(")") - 1 - environ.Description.IndexOf("(")).Trim();
                    }
                    else
                    {
                        environmentObject.Icon = environ.Description.Substring(environ.Description.IndexOf("(") + 1, environ.Description.LastIndexOf(")") - 1 - environ.Description.IndexOf("(")).Trim();
                    }
                    
                    // Same "{model}_{category}" form as data stores, so GetEnvironment(string) can
                    // tell generators of different models apart.
                    environmentObject.Id = environ.Model.Key.Type + "-" + environ.Model.Id + "_" + environ.EnvironmentCategory.Key.Type + "-" + environ.EnvironmentCategory.Key.Id;
                    environmentObject.Properties = new GxPropertiesObject(environ.Properties);
                    environmentObject.Type = "generator";
                    environment.Add(environmentObject);
                }
            }
            return environment;
        }

        public Gx_Environment GetKBProperties()
        {
            Gx_Environment kbProperties = new Gx_Environment();

            kbProperties.Id = m_model.Key.Type + "-" + m_model.Key.Id + "KB";
            // Built the same way as the first entry of GetEnvironmentObjects, so both produce the
            // same Id and Description for the KB.
            kbProperties.Properties = new GxPropertiesObject(InnerModel.KB.Properties);
            kbProperties.Description = m_model.GetFullName().Substring(m_model.GetFullName().IndexOf("'") + 1, m_model.GetFullName().LastIndexOf("'") - (m_model.GetFullName().IndexOf("'") + 1));
            kbProperties.Type = "kbproperties";

            return kbProperties;
        }

        public Gx_Environment GetVersionProperties()
        {
            Gx_Environment versionProperties = new Gx_Environment();
            versionProperties.Id = m_model.Key.Type + "-" + m_model.Key.Id + "Version"; ;
            // Uses the same cached Properties instance that GetEnvironmentObjects puts into its
            // version entry.
            versionProperties.Properties = Properties;
            versionProperties.Description = m_model.GetFullName().Substring(m_model.GetFullName().IndexOf("'") + 1, m_model.GetFullName().LastIndexOf("'") - (m_model.GetFullName().IndexOf("'") + 1));
            versionProperties.Type = "versionproperties";

            return versionProperties;
        }

        /// <summary>
        /// Parses an Id from GetEnvironmentObjects. The part after the first "_" (the whole string
        /// when there is none, since IndexOf returns -1) is split at its last "-", because GUID
        /// strings contain dashes. For "g1-3_g2-7" this gives type "g2", id "7", owner type "g1",
        /// owner id "3".
        /// </summary>
        public Gx_Environment GetEnvironment(string idstring)
        {
            string envId = idstring.Substring(idstring.IndexOf("_") + 1, idstring.Length - (idstring.IndexOf("_") + 1));
            string environmentId = envId.Substring(envId.LastIndexOf("-") + 1, envId.Length - (envId.LastIndexOf("-") + 1));
            string environmentType = envId.Substring(0, envId.LastIndexOf("-"));

            string extEnvId = "";
            string extEnvironmentId = "";
            string extEnvironmentType = "";
            // Without "_" the owner fields stay empty. A Guid string is never empty, so only
            // environment models can match then, never data stores or generators.
            if (idstring.Contains("_"))
            {
                extEnvId = idstring.Substring(0, idstring.IndexOf("_"));
                extEnvironmentId = extEnvId.Substring(extEnvId.LastIndexOf("-") + 1, extEnvId.Length - (extEnvId.LastIndexOf("-") + 1));
                extEnvironmentType = extEnvId.Substring(0, extEnvId.LastIndexOf("-"));
            }
            
            // One object is filled in by every match and later matches overwrite earlier ones. If
            // nothing matches, it is returned with its default field values.
            Gx_Environment environmentObject = new Gx_Environment();
            foreach (KBModel env in InnerModel.KBVersion.GetEnvironment().Models)
            {
                //environment
                Guid env_id = env.Key.Type;
                // Guid.ToString() gives the same default format the Ids were built with, so string
                // equality compares them directly.
                if (env_id.ToString().Equals(environmentType))
                {
                    int obj_id = env.Key.Id;
                    if (obj_id.ToString().Equals(environmentId))
                    {
                        environmentObject.Description = env.Name; ;
                        environmentObject.Id = env.Key.Type + "-" + env.Key.Id;
                        environmentObject.Properties = new GxPropertiesObject(Jalnora.Common.Properties.PropertiesObject.GetFrom(env));
                        environmentObject.Type = "environment";
                    }
                }
                //datastore
                foreach (GxDataStore datastore in env.GetAs<GxModel>().DataStores)
                {
                    Guid id = datastore.DataStoreCategory.Key.Type;
                    if (id.ToString().Equals(environmentType))
                    {
                        int obj_id = datastore.DataStoreCategory.Key.Id;
                        if (obj_id.ToString().Equals(environmentId))
                        {
                            Guid g_id = datastore.Model.Key.Type;
                            if (g_id.ToString() == extEnvironmentType)
                            {
                                int o_id = datastore.Model.Id;
                                if (o_id.ToString() == extEnvironmentId)
                                {
                                    environmentObject.Description = datastore.DataStoreCategory.Name + "(" + datastore.Description + ")";
                                    // The returned Id holds only the category part, without the
                                    // owner-model prefix the input carried; the generator branch
                                    // below does the same.
                                    environmentObject.Id = datastore.DataStoreCategory.Key.Type + "-" + datastore.DataStoreCategory.Key.Id; ;
                                    environmentObject.Properties = new GxPropertiesObject(datastore.Properties);
                                    environmentObject.Type = "datastore";
                                }
                            }
                        }
                    }
                }
                //generator
                foreach (GxEnvironment environ in env.GetAs<GxModel>().Environments)
                {
                    Guid id = environ.EnvironmentCategory.Key.Type;
                    if (id.ToString().Equals(environmentType))
                    {
                        int category_id = environ.EnvironmentCategory.Key.Id;
                        if (category_id.ToString().Equals(environmentId))
                        {
                            if (environ.Model.Key.Type.ToString() == extEnvironmentType)
                            {
                                if (environ.Model.Id.ToString() == extEnvironmentId)
                                {
                                    environmentObject.Description = environ.Description;
                                    environmentObject.Id = environ.EnvironmentCategory.Key.Type + "-" + environ.EnvironmentCategory.Key.Id; ;
                                    environmentObject.Properties = new GxPropertiesObject(environ.Properties);
                                    environmentObject.Type = "generator";
                                }
                            }
                        }
                    }
                }
            }
            return environmentObject;
        }

        //Retrieves all KBObjects of the specified type.
        public List<GxKBObject> GetByType(string type)
        {
            List<GxKBObject> objects = new List<GxKBObject>();
            // type must be a GUID string; new Guid throws FormatException otherwise.
            foreach (KBObject obj in m_model.Objects.GetAll(new Guid(type)))
            {
                objects.Add(GxKBObjectFactory.Create(obj));
            }

            return objects;
        }
        public List<GxKBObject> GetCategories(string type)
        {
            List<GxKBObject> objects = new List<GxKBObject>();
            foreach (KBObject obj in m_model.Objects.GetAll(new Guid(type)))
            {
                // Each object is reloaded by key and cast to KBCategory, which throws for
                // non-category types. The GxCategory is used only for the ShowInModelTree filter,
                // and the list holds the factory wrapper of the original object.
                GxCategory category = new GxCategory((KBCategory)m_model.Objects.Get(obj.Key));
                if(category.ShowInModelTree)
                {
                objects.Add(GxKBObjectFactory.Create(obj));
                }
            }
            return objects;
        }
        public List<GxKBObject> GetAllCategories(string type)
        {
            List<GxKBObject> objects = new List<GxKBObject>();
            KBCategory entity;
            foreach (KBObject obj in m_model.Objects.GetAll(new Guid(type)))
            {
                entity = (KBCategory)m_model.Objects.Get(obj.Key);
                // User categories are always kept; built-in categories only when they have at
                // least one member.
                if (!entity.IsBuiltIn || entity.AllMembers.Any())
                {
                    GxCategory category = new GxCategory(entity);
                    objects.Add(GxKBObjectFactory.Create(obj));
                }

            }
            return objects;
        }

        //Retrieves a KBObject of the specified type and name
        public GxKBObject GetByTypeName(string type, string fullName)
        {
            // A missing object reaches the factory as null, so the caller receives a wrapper
            // rather than null.
            Jalnora.Architecture.Common.Objects.KBObject obj = m_model.Objects.Get(new Guid(type), new QualifiedName(fullName));

            return GxKBObjectFactory.Create(obj);
        }

        public GxKBObject GetByTypeId(string type, int id)
        { 
             Jalnora.Architecture.Common.Objects.KBObject obj = m_model.Objects.Get(new Guid(type), id);

            return GxKBObjectFactory.Create(obj);
        }

        public GxKBObject GetByModuleTypeName(GxModule module, string type, string name)
        {
            // The name is qualified by the given module; its inner object is narrowed with "as
            // Module" before building the QualifiedName.
            Jalnora.Architecture.Common.Objects.KBObject obj = m_model.Objects.Get(new Guid(type), new QualifiedName(module.InnerKBObject as Module, name));

            return GxKBObjectFactory.Create(obj);
        }

        public GxKBObject GetByGuid(string guid)
        {
            // Looks up by the object's own GUID, not by its type GUID.
            Jalnora.Architecture.Common.Objects.KBObject obj = m_model.Objects.Get(new Guid(guid));

            return GxKBObjectFactory.Create(obj);
        }

        public List<GxKBObject> GetByPartialName(string type, string partialname)
        {
            List<GxKBObject> objects = new List<GxKBObject>();
            // Matching by partial name is left to the model's object collection and limited to the
            // given type.
            foreach (KBObject obj in m_model.Objects.GetByPartialName(new Guid(type), partialname))
            {
                objects.Add(GxKBObjectFactory.Create(obj));
            }

            return objects;
        }


        /// <summary>
        /// Creates a new KBObject of the specified type with the given name. The created object will not have a parent and won't be visible in the Explorer until the 
        /// create call is completed.
        /// </summary>
        /// <param name="type">The guid of the type of object to be created</param>
        /// <param name="name">The name of the new object.</param>
        /// <returns>A pointer to the newly created object.</returns>
        public GxKBObject Create(string type, string name)
        {
            // The descriptor for the type GUID comes from the package manager and creates the
            // instance inside this model. Nothing is saved here, so the object exists only in
            // memory until a later save.
            Jalnora.Architecture.Common.Objects.KBObject obj = PackageManager.Manager.GetKBObjectDescriptor(new Guid(type)).CreateInstance(m_model);
            obj.Name = name;
            return GxKBObjectFactory.Create(obj);
        }

        /// <summary>
        /// Returns the KBObject with the given key.
        /// </summary>
        /// <param name="key">The key of the KBObject to be retrieved.</param>
        /// <returns>The requested KBObject. If the object does not exist, the IsNull property of the returned object will be set to true.</returns>
        public GxKBObject Get(GxEntityKey key)
        {
            // An empty key returns a null wrapper without touching the model.
            if (key.IsEmpty)
                return GxKBObjectFactory.Create(null);

            Jalnora.Architecture.Common.Objects.KBObject kbo = m_model.Objects.Get(key.InnerEntityKey);

            // A wiki page key with Id 0 that finds no stored object stands for the main document,
            // which is then created through GxDocument.CreateMainDocument.
            if (kbo == null && key.InnerEntityKey.Type == typeof(WikiPageKBObject).GUID && key.InnerEntityKey.Id == 0)
            {
                kbo = GxDocument.CreateMainDocument(m_model);
            }
           
            return GxKBObjectFactory.Create(kbo);
        }
        /// <summary>
        /// Returns a specific version of an object
        /// </summary>
        /// <param name="key">The key to the object to retrieve</param>
        /// <param name="versionId">The version to retrieve</param>
        /// <returns>An object representing the requested version of the object with the given key.</returns>
        public GxKBObject GetVersion(GxEntityKey key, int versionId)
        {
            if (key.IsEmpty)
                return GxKBObjectFactory.Create(null);

            // The loaded object's VersionId is passed to the factory so the wrapper refers to that
            // specific version.
            Jalnora.Architecture.Common.Objects.KBObject kbo = m_model.Objects.GetVersion(key.InnerEntityKey,versionId);
            return GxKBObjectFactory.Create(kbo,kbo.VersionId);
        }

        /// <summary>
        /// Retrieves all versions of a given object.
        /// </summary>
        /// <param name="obj">An object in the KB.</param>
        /// <returns>A list of all versions of the give object.</returns>
        public List<GxKBObject> GetVersions(GxKBObject obj)
        {
            List<GxKBObject> versions = new List<GxKBObject>();
            // A null object gives an empty list without querying the model.
            if (obj.IsNull)
                return versions;
            
            foreach (KBObject version in m_model.Objects.GetVersions(obj.Key.InnerEntityKey))
            {
                versions.Add(GxKBObjectFactory.Create(version,version.VersionId));
            }

            return versions;
        }

        /// <summary>
        /// Returns whether the given object has children.
        /// </summary>
        /// <param name="key">the key to the given KBObject</param>
        /// <returns>true if the object has children, false otherwise.</returns>
        public bool HasChildren(GxEntityKey key)
        {
            if (key.IsEmpty)
                return false;
            // The parent is loaded first because HasChildren takes the object, not its key.
            KBObject parent = m_model.Objects.Get(key.InnerEntityKey);

            return m_model.Objects.HasChildren(parent);
        }

        /// <summary>
        /// Retrieves all children or the given KBObject. This is useful for navigating folder trees.
        /// </summary>
        /// <param name="key">The key of the KBObject to be retrieved.</param>
        /// <returns>A list with GxKBObjects</returns>
        public List<GxKBObject> GetChildren(GxEntityKey key)
        {
            // Folders and other children are collected in separate ArrayLists because the shared
            // comparer is non-generic. Each list is sorted by name, folders go first, and an empty
            // key returns an empty list.
            ArrayList tmp = new ArrayList();
            ArrayList folders = new ArrayList();
            if (!key.IsEmpty)
            {
                Jalnora.Architecture.Common.Objects.KBObject parent = m_model.Objects.Get(key.InnerEntityKey);            
                foreach (Jalnora.Architecture.Common.Objects.KBObject child in m_model.Objects.GetChildren(parent ))
                {
                    if (child.Type==ObjClass.Folder)
                    {
                        folders.Add(GxKBObjectFactory.Create(child));
                    }
                    else
                    {
                        tmp.Add(GxKBObjectFactory.Create(child));
                    }
                }
            }
            tmp.Sort(m_kbobjectNameComparer);
            folders.Sort(m_kbobjectNameComparer);
            List<GxKBObject> ret = new List<GxKBObject>();

            foreach(GxKBObject kboObject in folders)
            {
                ret.Add(kboObject);
            }

            foreach(GxKBObject kboObject in tmp)
            {
                ret.Add(kboObject);
            }


            return ret;
        }

        /// <summary>
        /// Returns the root object.
        /// </summary>
        /// <returns>The root object.</returns>
        public GxKBObject GetRoot()
        {
            // Module.GetRoot supplies the model's root module, which is wrapped like any other
            // object.
            return GxKBObjectFactory.Create(Module.GetRoot(m_model));
        }

        public List<Gx_DataStore> GetDataStores()
        {
            List<Gx_DataStore> dataStoresList = new List<Gx_DataStore>();
            // A null model yields an empty list here, unlike the other data store and environment
            // methods.
            if (m_model != null)
            {
                foreach (GxDataStore store in m_model.GetAs<GxModel>().DataStores)
                {
                    dataStoresList.Add(new Gx_DataStore(store));
                }
            }

            return dataStoresList;

        }

        /// <summary>
        /// Returns the first data store whose category Id equals categoryId; with no match the
        /// caller gets a Gx_DataStore wrapping null.
        /// </summary>
        public Gx_DataStore GetDataStore(int categoryId)
        {
            Gx_DataStore dataStore;

            foreach (GxDataStore store in m_model.GetAs<GxModel>().DataStores)
            {
                if (store.DataStoreCategory.Id == categoryId)
                {
                    dataStore = new Gx_DataStore(store);
                    return dataStore;
                }
            }

            return new Gx_DataStore(null);
        }
        
        public List<Gx_Environment> GetEnvironments()
        {
            List<Gx_Environment> environmentsList = new List<Gx_Environment>();

            foreach (GxEnvironment environment in m_model.GetAs<GxModel>().Environments)
            {
                environmentsList.Add(new Gx_Environment(environment));
            }

            return environmentsList;
            
        }

        public Gx_Environment GetEnvironment(int categoryId)
        {
            Gx_Environment environment;

            // Returns the first environment whose category Id equals categoryId.
            foreach (GxEnvironment e in m_model.GetAs<GxModel>().Environments)
            {
                if (e.EnvironmentCategory.Id == categoryId)
                {
                    environment = new Gx_Environment(e);
                    return environment;
                }
            }
            // The cast fixes which Gx_Environment constructor overload receives null.
            return new Gx_Environment((GxEnvironment)null);
        }


        /// <summary>
        /// Returns all prototypes of this model.
        /// </summary>
        public List<GxKBModel> Prototypes
        {
            get
            {
                // The list is rebuilt on every read. Only version models have prototypes, namely
                // KB models whose ParentModel key equals this model's key.
                List<GxKBModel> result = new List<GxKBModel>();
                if (m_model.Type != ModelType.Version)
                    return result;

                foreach (Jalnora.Architecture.Common.Objects.KBModel proto in m_model.KB.Models)
                {
                    if (proto.ParentModel != null&& proto.ParentModel.Key==m_model.Key )
                        result.Add(new GxKBModel(proto));
                }
                return result;
            }
        }

        /// <summary>
        /// Created on first access to Properties and cached for the life of this wrapper.
        /// </summary>
        CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject m_properties;
        public CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject Properties
        {
            get
            {
                if (m_properties == null)
                    m_properties = new CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject(m_model);

                return m_properties;
            }
        }

        /// <summary>
        /// An unknown property logs an error line and returns an empty string. Any exception also
        /// returns an empty string, without logging. An empty result therefore cannot be told apart
        /// from a property whose value is empty.
        /// </summary>
        public string GetPropertyValue(string propName)
        {
            try
            {
                System.ComponentModel.PropertyDescriptor innerProp = m_model.GetPropertyDescriptor(propName);
                if (innerProp == null)
                {
                    OutputService.Instance.AddErrorLine(string.Format("Undefined property '{0}' in model '{1}'", propName, m_model.Name));
                    return string.Empty;
                }

                return m_model.GetPropertyValueString(propName);
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// The string is converted with the descriptor's converter, using a context of the
        /// descriptor and the model. PropertySpecDescriptor properties are also checked with
        /// IsValidValue, and the model is changed only after both steps succeed. Unknown names and
        /// invalid values are logged; conversion and other exceptions return false silently.
        /// Nothing is saved here, so Save must be called.
        /// </summary>
        public bool SetPropertyValue(string propName, string propValue)
        {
            try
            {
                System.ComponentModel.PropertyDescriptor innerProp = m_model.GetPropertyDescriptor(propName);
                if (innerProp == null)
                {

                    OutputService.Instance.AddErrorLine(string.Format("Undefined property '{0}' in model '{1}'", propName, m_model.Name));
                    return false;
                }

                object convertedValue = innerProp.Converter.ConvertFromString(new Jalnora.Common.Properties.TypeDescriptorContext(innerProp, m_model), propValue);

                if (innerProp is Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor)
                {
                    Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor propDesc = (Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor)innerProp;
                    if (!propDesc.IsValidValue(convertedValue))
                    {
                        OutputService.Instance.AddErrorLine(string.Format("Invalid value '{0}' for property '{1}'", propValue, propName));
                        return false;
                    }
                }

                m_model.SetPropertyValue(propName, convertedValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        ///<summary>
        /// Saves the object.
        ///</summary>
        public bool Save()
        {
            // Returns SaveManager's result for the wrapped model, which also persists property
            // changes made by SetPropertyValue.
            return SaveManager.Save(m_model);
        }
    }
}
