/*
 * Loads the knowledge-base objects of one model by turning stored entities into KBObject
 * instances. It keeps them in two caches: a single-instance cache for types whose descriptor asks
 * for it, and a scoped cache for every other type, which also holds name-to-key lookups. Reads by
 * key or guid go through GetObject under one lock: the chosen cache is checked first, then the
 * entity is read from the KB, built with the factory model and stored. Event handlers registered
 * in the constructor clear, invalidate or drop cache entries when this model is copied into,
 * saved, deleted or changed remotely. Versions are built in a fresh virtual clone of a model,
 * marked read-only and not stored in either cache.
 */
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Extensions;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Error;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI.EventBroker;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Layers.BL.Loaders
{
    /// <summary>
    /// Serves object queries for one model and also lets callers reconfigure the factory model and
    /// the caches through explicitly implemented interfaces.
    /// </summary>
    public class KBModelObjects : IKBModelObjects, IEnumerable<KBObject>, IKBModelObjectsConfiguration, IKBModelObjectsCacheConfiguration
    {
        #region Fields

        /// <summary>
        /// The model whose objects are queried; it is also the model under which every cache entry
        /// is looked up.
        /// </summary>
        private readonly KBModel m_Model;
        /// <summary>
        /// When set, new objects and version objects are created in this model instead of m_Model;
        /// it stays null until SetObjectFactoryModel is called.
        /// </summary>
        private KBModel m_ObjectFactoryModel = null;

        /// <summary>
        /// Holds objects whose type descriptor has CacheType SingleInstance.
        /// </summary>
        private readonly IKBObjectCache m_SingleInstanceCache;
        /// <summary>
        /// Holds objects of every other type, plus the key lists found for a namespace, type and
        /// name lookup.
        /// </summary>
        private readonly IKBObjectCache m_ScopedCache;
        /// <summary>
        /// Guards the check-miss-load-store sequences in GetObject and GetCachedKeysByName, so two
        /// threads cannot both miss and then store the same object.
        /// </summary>
        private readonly object m_LockCacheOperation;

        #endregion Fields

        #region Constructor

        public KBModelObjects(KBModel model)
        {
            m_LockCacheOperation = new object();

            m_Model = model;
            m_SingleInstanceCache = new SingleInstanceModelObjectCache(CacheOptions.Default);
            m_ScopedCache = new ScopedModelObjectCacheManager();
            // KB reads Model.KB, so m_Model must be assigned before this call; it registers the
            // EventSubscription handlers below with the knowledge base's event broker.
            KB.Events.Participate(this);
        }
        #endregion Constructor

        #region Handlers

        [EventSubscription("event://KnowledgeBase/AfterCopyModel")]
        public void OnAfterCopyModel(object sender, CopyModelEventArgs args)
        {
            // Only a copy into this model matters; everything cached for it may be stale
            // afterwards, so both caches are emptied.
            if (args.ToModel == this.Model)
            {
                ((IKBModelObjectsCacheConfiguration)this).ResetCaches();
            }
        }

        [EventSubscription("event://KnowledgeBase/AfterDeleteKBObject")]
        public void OnKBObjectDeleted(object sender, KBObjectEventArgs args)
        {
            // Events for other models are ignored; the filter here uses args.Model, while the save
            // handler uses the object's own model.
            if (args.Model == this.Model)
            {
                m_SingleInstanceCache.Delete(args.KBObject);
                m_ScopedCache.Delete(args.KBObject);
                // The scoped cache also gets a key-based call with a null value, on top of the
                // object deletion above.
                m_ScopedCache.UpdateTypeName(args.Model, args.Key, null);
            }
        }

        [EventSubscription("event://KnowledgeBase/AfterSaveKBObjectHeader")]
        [EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
        public void OnAfterKBObjectSaved(object sender, KBObjectEventArgs args)
        {
            // A header-only save and a full save both lead to invalidation of the same object in
            // both caches.
            if (args.KBObject.Model == this.Model)
            {
                ((IKBModelObjectsCacheConfiguration)this).Invalidate(args.KBObject);
            }
        }

        [EventSubscription("event://KnowledgeBase/RemoteModifiedModel")]
        public virtual void OnRemoteModifiedModel(object sender, EntityHistoryCollectionEventArgs args)
        {
            // Changes reported for other models are ignored.
            if (args.Model != this.Model)
                return;

            foreach (EntityHistory entityHistory in args.EntitiesHistory)
            {
                // The caches key an object by its model, and a version loaded with GetVersion
                // belongs to a virtual model of its own; so the instance cached for this.Model is
                // looked up by key and dropped, and the next read loads the remote change.
                EntityKey key = entityHistory.Key;
                // The single-instance cache is checked first; the scoped cache is read only when
                // it has nothing for the key.
                KBObject cached = m_SingleInstanceCache.Get(this.Model, key.Type, key.Id) ?? m_ScopedCache.Get(this.Model, key.Type, key.Id);
                // Operations other than Delete and Modified leave the caches untouched.
                switch (entityHistory.Operation)
                {
                    case Mode.Delete:
                        if (cached != null)
                            ((IKBModelObjectsCacheConfiguration)this).RemoveFromCaches(cached);
                        // This runs for a deleted key even when no object was cached for it.
                        m_ScopedCache.UpdateTypeName(this.Model, key, null);
                        break;
                    case Mode.Modified:
                        if (cached != null)
                            ((IKBModelObjectsCacheConfiguration)this).RemoveFromCaches(cached);
                        break;
                }
            }
        }

        #endregion Handlers

        #region Properties

        private KnowledgeBase KB
        {
            get { return Model.KB; }
        }

        private KBModel Model
        {
            get { return m_Model; }
        }

        /// <summary>
        /// Returns the configured model for the creation of KBObject instances
        /// If none configured, uses the Model
        /// </summary>
        private KBModel FactoryModel
        {
            get { return m_ObjectFactoryModel ?? m_Model; }
        }

        #endregion Properties

        #region IKBModelObjectsCacheConfiguration Members

        /// <summary>
        /// Explicit interface members are reachable only through a cast, which is why the handlers
        /// cast this before calling them.
        /// </summary>
        void IKBModelObjectsCacheConfiguration.ResetCaches()
        {
            m_SingleInstanceCache.Clear();
            m_ScopedCache.Clear();
        }

        void IKBModelObjectsCacheConfiguration.RemoveFromCaches(KBObject obj)
        {
            m_SingleInstanceCache.Delete(obj);
            m_ScopedCache.Delete(obj);
        }

        void IKBModelObjectsCacheConfiguration.Invalidate(KBObject obj)
        {
            m_SingleInstanceCache.Invalidate(obj);
            m_ScopedCache.Invalidate(obj);
        }

        #endregion

        #region IKBModelObjects Members

        /// <summary>
        /// Returns all Objects of this Model.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KBObject> GetAll()
        {
            // Each entity is built fresh through LoadKBObject without consulting the caches;
            // entities that yield no object are dropped, and the sequence is read again on each
            // enumeration.
            return LoadKBObjects(KB.GetEntitiesByModel(this.Model), LoadKBObject);
        }

        /// <summary>
        /// Returns all Objects of the specified type of this Model.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IEnumerable<KBObject> GetAll(Guid type)
        {
            // Objects are built fresh like GetAll, here restricted to the entities of one type.
            return LoadKBObjects(GetAllEntities(type), LoadKBObject);
        }

        public KBObject Get(EntityKey key)
        {
            // A null key throws, while a key with Id 0 returns null without touching a cache or
            // the KB.
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            if (key.Id == 0)
                return null;

            // The type is known here, so GetObject picks the right cache before the first lookup.
            return GetObject(
                key.Type,
                delegate (IKBObjectCache cache) { return cache.Get(this.Model, key.Type, key.Id); },
                delegate () { return GetEntity(key.Type, key.Id); });
        }

        public KBObject Get(Guid type, QualifiedName name)
        {
            // The descriptor is read only to reject unknown types; the lookup itself runs by type
            // and name with no namespace.
            KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);
            if (descriptor == null)
                return null;
            return GetCachedObjectByName(null, type, name);
        }

        public KBObject Get(string objNamespace, QualifiedName name)
        {
            // With no type, GetStoredKeysByName queries by namespace, or by name alone when the
            // namespace is empty.
            return GetCachedObjectByName(objNamespace, null, name);
        }

        public KBObject Get(Guid guid)
        {
            // Without a type, GetObject starts with the scoped cache and may switch to the
            // single-instance cache once the entity's type is known.
            return GetObject(
                null,
                delegate (IKBObjectCache cache) { return cache.Get(this.Model, guid); },
                delegate () { return GetEntity(guid); }
            );
        }

        /// <summary>
        /// Returns the cached object or loads and caches it. For example, for a guid lookup of a
        /// SingleInstance type: the scoped cache misses, the entity is read, its descriptor sends
        /// the lookup to the single-instance cache, and on a second miss the object is built and
        /// stored there. A given type with no descriptor returns null, and a null entity leaves obj
        /// null so nothing is stored.
        /// </summary>
        private KBObject GetObject(Guid? type, Func<IKBObjectCache, KBObject> getFromCache, Func<Entity> getEntityFromKB)
        {
            lock (m_LockCacheOperation)
            {
                IKBObjectCache cache = m_ScopedCache;
                if (type != null)
                {
                    KBObjectDescriptor descriptor = KBObjectDescriptor.Get(type.Value);
                    if (descriptor == null)
                        return null;
                    // Any other cache type keeps the scoped cache chosen above.
                    if (descriptor.CacheType == ObjectCacheType.SingleInstance)
                    {
                        cache = m_SingleInstanceCache;
                    }
                }

                KBObject obj = getFromCache(cache);
                if (obj.IsNull())
                {
                    Entity entity = getEntityFromKB();
                    // The cache is re-chosen only when no type was passed in; with a known type
                    // the first choice already matched the descriptor.
                    if (entity != null && type == null)
                    {
                        KBObjectDescriptor descriptor = KBObjectDescriptor.Get(entity.Type);
                        if (descriptor != null && descriptor.CacheType == ObjectCacheType.SingleInstance)
                        {
                            cache = m_SingleInstanceCache;
                            obj = getFromCache(cache);
                        }
                    }

                    if (obj.IsNull())
                    {
                       obj = this.LoadKBObject(entity);
                        // Only non-null objects are stored, so a missing entity is looked up again
                        // on the next call.
                        if (!obj.IsNull())
                        {
                            cache.Store(obj);
                        }
                    }
                }
                return obj;
            }
        }

        public IEnumerable<KBObject> GetByPropertyValue(string propName, object propValue)
        {
            // An empty name is rejected with ArgumentNullException as well as a null one.
            if (string.IsNullOrEmpty(propName))
                throw new ArgumentNullException("propName");
            if (propValue == null)
                throw new ArgumentNullException("propValue");

            return LoadKBObjects(KB.GetEntitiesByPropertyValue(this.Model, propName, propValue), LoadKBObject);
        }

        public bool ResolveName(Module fromModule, Guid? type, string name, out ResolveResult result)
        {
            // Name resolution is delegated to ObjectNameResolver with this model as the scope.
            return ObjectNameResolver.Resolve(this.Model, fromModule, type, name, out result);
        }

        public bool ResolveByTypeName(Module fromModule, IEnumerable<Guid> types, string name, out ResolveResult result)
        {
            return ObjectNameResolver.ResolvePossibleTypes(this.Model, fromModule, types, name, out result);
        }

        public bool ResolveName(Module fromModule, Guid? type, string name, out ResolveKeyResult result)
        {
            return ObjectNameResolver.Resolve(this.Model, fromModule, type, name, out result);
        }

        public IEnumerable<KBObject> GetByName(string @namespace, Guid? type, string name)
        {
            IEnumerable<Entity> all = null;
            // After the call, all stays null on a cache hit and holds the entities already read on
            // a miss.
            IEnumerable<EntityKey> keys = this.GetCachedKeysByName(@namespace, type, name, ref all);

            if (all == null)
            {
                // On a cache hit each key is resolved through Get; these results are not filtered
                // for null as LoadKBObjects would.
                return keys.Select(key => Get(key));
            }
            else
            {
                // On a miss the entities just read are reused: the loader returns the entity in
                // hand, so GetObject builds and caches objects without a second KB read.
                return LoadKBObjects(
                    all,
                    entity => GetObject(
                        entity.Type,
                        cache => cache.Get(this.Model, entity.Type, entity.Id),
                        () => entity)
                );
            }
        }

        /// <summary>
        /// Returns all Objects of this Model.
        /// The name passed is a partial name, so the result is restricted to:
        /// Name LIKE 'name%'
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KBObject> GetByPartialName(IEnumerable<string> namespaces, string partialName)
        {
            // Only null is rejected; an empty partial name is passed on to the KB query.
            if (partialName == null)
                throw new ArgumentNullException("partialName");

            return LoadKBObjects(KB.GetEntitiesByPartialModelName(this.Model, namespaces, partialName), LoadKBObject);
        }

        public IEnumerable<KBObject> GetByPartialName(Guid type, string partialName)
        {
            if (partialName == null)
                throw new ArgumentNullException("partialName");

            return LoadKBObjects(KB.GetEntityByPartialModelTypeName(this.Model, type, partialName), LoadKBObject);
        }

        public IEnumerable<KBObject> GetByPartialName(Guid type, string partialName, int count)
        {
            if (partialName == null)
                throw new ArgumentNullException("partialName");

            // The count limit is passed to the KB query rather than applied here.
            return LoadKBObjects(KB.GetEntityByPartialModelTypeName(this.Model, type, partialName, count), LoadKBObject);
        }

        public EntityKey GetParentKey(EntityKey childKey)
        {
            // The whole child object is loaded, and cached, just to read its parent key; a missing
            // child gives null.
            KBObject child = Get(childKey);
            return child == null ? null : child.ParentKey;
        }

        public IEnumerable<KBObject> GetChildren(IKBObject parent)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            return LoadKBObjects(KB.GetEntitiesByParent(this.Model, parent.Key), LoadKBObject);
        }

        /// <summary>
        /// Walks the tree breadth-first and lazily: each child is yielded before its own children
        /// are queried, and the starting parent itself is never yielded. A null parent throws only
        /// when enumeration starts.
        /// </summary>
        public IEnumerable<KBObject> GetAllChildren(IKBObject parent)
        {
            Queue<IKBObject> toCheck = new Queue<IKBObject>();
            toCheck.Enqueue(parent);

            while (toCheck.Count > 0)
            {
                parent = toCheck.Dequeue();
                foreach (KBObject child in GetChildren(parent))
                {
                    yield return child;
                    toCheck.Enqueue(child);
                }
            }
        }

        public IEnumerable<KBObject> GetChildren(IKBObject parent, Guid type)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            // Types that are not KB object types give an empty result without a KB query;
            // otherwise all children are fetched and filtered by type in memory.
            IEnumerable<Entity> children = IsKBObject(type) ? KB.GetEntitiesByParent(this.Model, parent.Key).Where(entity => entity.Type == type) : Enumerable.Empty<Entity>();

            return LoadKBObjects(children, LoadKBObject);
        }

        public bool HasChildren(IKBObject parent)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            // Only keys are read, so no object is built just to test for children.
            return KB.GetKeysByParent(this.Model, parent.Key).Any();
        }

        /// <summary>
        /// Returns all Keys of this Model.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<EntityKey> GetKeys()
        {
            // Keys of entity types that are not KB object types are filtered out.
            return GetKBObjectKeys(Model.GetKeys());
        }

        /// <summary>
        /// Returns all Keys of the specified type of this Model.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IEnumerable<EntityKey> GetKeys(Guid type)
        {
            // Types that are not KB object types give no keys without asking the model.
            if (!IsKBObject(type))
                return Enumerable.Empty<EntityKey>();
               
            return Model.GetKeys(type);
        }

        public IEnumerable<EntityKey> GetKeysByName(string @namespace, Guid? type, string name)
        {
            IEnumerable<Entity> all = null;
            return GetCachedKeysByName(@namespace, type, name, ref all);
        }

        public EntityKey GetNextKey(EntityKey fromKey)
        {
            if (fromKey == null)
                throw new ArgumentNullException("fromKey");

            // Keys of types that are not KB object types have no next key here.
            if (!IsKBObject(fromKey.Type))
            {
                return null;
            }
            return this.Model.GetKeyStartingAt(fromKey);
        }

        public EntityKey GetCompoundKey(EntityKey key)
        {
            return this.Model.GetCompoundKey(key);
        }

        public EntityKey GetRootCompoundKey(EntityKey key, Guid ofType) 
        {
           return KB.GetOptimizedRootCompoundKey(Model, key, ofType);
        }

        public KBObjectNameKey GetName(EntityKey key)
        {
            KBObject kbObject = Get(key);
            // Get throws on a null key; a missing object gives null instead of a name key.
            return kbObject.IsNull() ? null : new KBObjectNameKey(kbObject);
        }

        public IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp)
        {
            // Keys from the timestamp onward are filtered to KB object types, as in the other
            // timestamp overloads.
            return GetKBObjectKeys(Model.GetKeysStartingAt(fromTimestamp));
        }

        public IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp, int count)
        {
            return GetKBObjectKeys(Model.GetKeysStartingAt(fromTimestamp, count));
        }

        public IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp)
        {
            return GetKBObjectKeys(Model.GetKeysDescendingStartingAt(fromTimestamp));
        }

        public IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp, int count)
        {
            return GetKBObjectKeys(Model.GetKeysDescendingStartingAt(fromTimestamp, count));
        }

        public bool Exists(Guid type, int id)
        {
            // This checks the caches only: the loader returns null, so a cache miss builds and
            // stores nothing, and an unknown descriptor also gives null here.
            if (GetObject(
                type,
                cache => cache.Get(this.Model, type, id),
                () => null) != null)
            {
                return true;
            }

            if (!IsKBObject(type))
                return false;

            // The KB is checked for the entity without building an object from it.
            return GetEntity(type, id) != null;
        }

        public bool Exists(Guid type, QualifiedName name)
        {
            // True when the name lookup finds a non-empty key.
            return !EntityKey.IsNullOrEmpty(GetKey(type, name));
        }

        public EntityKey GetKey(Guid type, QualifiedName name)
        {
            return GetCachedKeyByName(null, type, name);
        }

        public EntityKey GetKey(string objNamespace, QualifiedName name)
        {
            return GetCachedKeyByName(objNamespace, null, name);
        }

        public EntityKey GetKey(Guid guid)
        {
            // The full object is loaded and cached just to read its key.
            KBObject obj = Get(guid);
            return obj.IsNull() ? null : obj.Key;
        }

        public IEnumerable<KBObject> GetVersions(EntityKey key)
        {
            // For example, with current version 5 and stored versions 1 to 5, versions 1 to 4 come
            // back as read-only copies and version 5 as the cached, writable current object. A
            // missing current object makes currentVersion 0.
            KBObject currentObj = Get(key);
            int currentVersion = currentObj.IsNull() ? 0 : currentObj.VersionId;
            return LoadKBObjects(this.KB.GetEntitiesByTypeId(key.Type, key.Id), entity => LoadCurrentKBObjectVersion(entity, currentVersion, currentObj));
        }

        public IEnumerable<KBObject> GetVersionsDesc(EntityKey key)
        {
            // Every version here is a read-only copy, including the current one.
            return LoadKBObjects(this.KB.GetEntitiesByTypeIdOrderByVersionDesc(key.Type, key.Id), entity => this.LoadKBObjectVersion(entity));
        }

        public KBObject GetVersion(EntityKey key, int version)
        {
            // A missing version gives null because LoadKBObjectVersion returns null for a null
            // entity.
            return this.LoadKBObjectVersion(this.KB.GetEntityByModelTypeIdVersionId(this.Model, key.Type, key.Id, version));        
        }

        /// <summary>
        /// Returns a KBObject's versions until the specified timestamp
        /// </summary>
        /// <param name="key"></param>
        /// <param name="timestamp">The Timestamp that the object must be equals or lower to be included in the result.</param>
        /// <param name="evenIfDeleted">Returns the entity even if it has been deleted</param>
        /// <returns></returns>
        public KBObject GetVersion(EntityKey key, DateTime timestamp, bool evenIfDeleted)
        {
            // The requested timestamp, not the entity's own, is given to the version's virtual
            // model.
            return LoadKBObjectVersion(this.KB.GetEntityByModelTypeIdTimestamp(this.Model, key.Type, key.Id, timestamp, evenIfDeleted), timestamp);
        }

        public Entity GetEntity(Guid type, int id)
        {
            // These entity readers go straight to the KB without caching or building objects.
            return this.KB.GetEntityByModelTypeId(this.Model, type, id);
        }

        public Entity GetEntity(Guid guid)
        {
            return this.KB.GetEntityByModelGuid(this.Model, guid);
        }

        public IEnumerable<Entity> GetEntities(Guid type, string name)
        {
            return this.KB.GetEntitiesByModelTypeName(this.Model, type, name);
        }

        public IEnumerable<Entity> GetAllEntities(Guid type)
        {
            return this.KB.GetEntitiesByModelType(this.Model, type);
        }

        #endregion

        #region IKBModelObjects Private/internal Members
        /// <summary>
        /// Caches key lists under model, namespace, type and name. A null result from the cache
        /// means a miss; an empty list stored after a miss counts as a hit later. The ref argument
        /// is left as passed on a hit and set to the entities read on a miss, and callers use that
        /// to choose how to build objects.
        /// </summary>
        private IEnumerable<EntityKey> GetCachedKeysByName(string @namespace, Guid? type, string name, ref IEnumerable<Entity> entities)
        {
            if (name == null)
                throw new ArgumentNullException("name");

            lock (m_LockCacheOperation)
            {
                IEnumerable<EntityKey> keys = m_ScopedCache.Get(this.Model, @namespace, type, name);
                if (keys == null)
                {
                    keys = GetStoredKeysByName(@namespace, type, name, out entities);
                    m_ScopedCache.Store(this.Model, @namespace, type, name, keys);
                }
                return keys;
            }
        }

        private IEnumerable<EntityKey> GetStoredKeysByName(string @namespace, Guid? type, string name, out IEnumerable<Entity> entities)
        {
            // A type takes precedence over a namespace; a type that is not a KB object type gives
            // an empty result without a query.
            if (type.HasValue)
            {
                entities = IsKBObject(type.Value) ? GetEntities(type.Value, name).ToList() : Enumerable.Empty<Entity>();
            }
            else if (!String.IsNullOrEmpty(@namespace))
            {
                entities = this.KB.GetEntitiesByModelName(this.Model, @namespace, name).ToList();
            }
            else
            {
                // With neither type nor namespace, matches by name of any type are filtered to KB
                // object types.
                entities = this.KB.GetEntitiesByModelName(this.Model, name).Where(key => IsKBObject(key.Type)).ToList();
            }

            // The keys are materialized so the cached list does not run the query again.
            return entities.Select(entity => entity.Key).ToList();
        }

        private EntityKey GetCachedKeyByName(string @namespace, Guid? type, QualifiedName name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            // An empty object name gives null; so does a module part that ParseModule rejects.
            if (name.ObjectName.Length == 0)
                return null;

            if (!ParseModule(name))
                return null;

            IEnumerable<Entity> all = null;
            // Of all keys with that object name, the first one inside the requested module wins.
            return this.GetCachedKeysByName(@namespace, type, name.ObjectName, ref all).FirstOrDefault(key => IsInModule(key, name.ModuleKey));
        }

        private KBObject GetCachedObjectByName(string @namespace, Guid? type, QualifiedName name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            if (name.ObjectName.Length == 0)
                return null;

            if (!ParseModule(name))
                return null;

            IEnumerable<Entity> all = null;
            IEnumerable<EntityKey> keys = this.GetCachedKeysByName(@namespace, type, name.ObjectName, ref all);

            if (all == null)
            {
                // On a cache hit, keys are filtered by module before each is loaded through Get.
                return keys.Where(key => IsInModule(key, name.ModuleKey)).Select(key => Get(key)).FirstOrDefault();
            }
            else
            {
                // On a miss, the entities just read are filtered by module and handed to GetObject
                // as their own loader, so only the first match is built.
                return all.Where(entity => IsInModule(entity.Key, name.ModuleKey))
                          .Select(
                                  entity => GetObject(
                                                    entity.Type,
                                                    cache => cache.Get(this.Model, entity.Type, entity.Id),
                                                    () => entity)
                                  ).FirstOrDefault();
            }
        }

        /// <summary>
        /// Types that do not use modules always match. Otherwise the first EntityParent reference
        /// is followed upward until a module is reached. For example, if object O has parent folder
        /// F whose parent is module M, and both types use modules, IsInModule(O, M) recurses to
        /// IsInModule(F, M), which compares M's id with the requested module's id. A module with no
        /// parent matches only a null module.
        /// </summary>
        private bool IsInModule(EntityKey objKey, EntityKey module)
        {
            if (!ObjectModuleHelper.UsesModule(objKey.Type))
                return true;
            EntityReference parent = this.Model.GetReferencesFrom(objKey, CrossKinds.EntityParent).FirstOrDefault();
            if (objKey.Type == KBObjectClasses.Module && module == null && null == parent)
                return true;

            // From here, a null module or a missing parent means no match.
            if (module == null || null == parent)
                return false;
            if (parent.To.Type == KBObjectClasses.Module)
                return parent.To.Id == module.Id;

            return IsInModule(parent.To, module);
        }
        #endregion IKBModelObjects Private/internal Members

        #region IEnumerable<KBObject> Members

        public IEnumerator<KBObject> GetEnumerator()
        {
            // Enumeration re-reads all objects through GetAll each time.
            return GetAll().GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetAll().GetEnumerator();
        }

        #endregion

        #region IKBModelObjectsConfiguration Members
        void IKBModelObjectsConfiguration.SetObjectFactoryModel(KBModel model)
        {
            // Affects objects created from now on through CreateKBObject and
            // CreateKBObjectVersion.
            this.m_ObjectFactoryModel = model;
        }

        void IKBModelObjectsConfiguration.SetObjectFactoryGuid(Guid guid)
        {
            // The guid is written to the factory model object itself; nothing happens when no
            // factory model is set.
            if (this.m_ObjectFactoryModel != null)
                this.m_ObjectFactoryModel.Guid = guid;
        }

        void IKBModelObjectsConfiguration.ResetObjectFactoryModel()
        {
            this.m_ObjectFactoryModel = null;
        }

        IKBModelObjects IKBModelObjectsConfiguration.Clone(KBModel factoryModel)
        {
            // The new instance uses factoryModel as its own model, gets empty caches, registers
            // for events and keeps none of this instance's factory settings.
            return new KBModelObjects(factoryModel);
        }
        #endregion

        private bool ParseModule(QualifiedName name)
        {
            // A false result makes the name lookups return null.
            return name.ParseModule(this.Model);
        }

        private static IEnumerable<KBObject> LoadKBObjects(IEnumerable<Entity> entities, Func<Entity, KBObject> loader)
        {
            // Lazy: the loader runs for each entity on every enumeration, and objects for which
            // IsNull is true are dropped.
            return entities.Select((entity) => new
            {
                Entity = entity,
                obj = loader(entity)
            }).Where(h => !h.obj.IsNull()).Select(h => h.obj);
        }

        private KBObject LoadKBObject(Entity entity)
        {
            if (entity != null)
            {
                // The object is created in the factory model and filled from the entity; a null
                // object is returned as is and dropped by LoadKBObjects.
                KBObject obj = CreateKBObject(entity.Type);
                if (!obj.IsNull())
                    Entity.LoadFrom(obj, entity);
                return obj;
            }
            return null;
        }

        private KBObject LoadKBObjectVersion(Entity entity, DateTime? timestamp = null)
        {
            if (entity != null)
            {
                // The entity's own model is used when it is a KBModel, otherwise this model.
                KBModel model = entity.Model as KBModel;
                if (model == null)
                {
                    model = this.Model;
                }

                KBObject obj = CreateKBObjectVersion(model, entity.Type, timestamp ?? entity.Timestamp);
                if (!obj.IsNull())
                {
                    Entity.LoadFrom(obj, entity);
                    // Version objects are marked read-only.
                    obj.IsReadOnly = true;
                }
                return obj;
            }
            return null;
        }

        private KBObject LoadCurrentKBObjectVersion(Entity entity, int currentVersion, KBObject currentObj)
        {
            if (entity != null)
            {
                if (entity.VersionId == currentVersion)
                {
                    return currentObj;
                }
                else
                {
                    return LoadKBObjectVersion(entity);
                }
            }
            return null;
        }

        private KBObject CreateKBObject(Guid type)
        {
            return KBObject.Create(this.FactoryModel, type);
        }

        private KBObject CreateKBObjectVersion(KBModel versionModel, Guid type, DateTime timestamp)
        {
            // The clone gets a new guid, so the version object lives in a model distinct from the
            // live one, and its Objects is replaced by a version loader given the timestamp.
            KBModel model = (m_ObjectFactoryModel ?? versionModel).Clone();
            model.Guid = Guid.NewGuid();
            model.IsVirtual = true;
            model.Objects = new KBModelVersionObjects(model, timestamp);
            return KBObject.Create(model, type);
        }

        private static IEnumerable<EntityKey> GetKBObjectKeys(IEnumerable<EntityKey> entityKeys)
        {
            return entityKeys.Where(key => IsKBObject(key.Type));
        }

        private static bool IsKBObject(Guid entityType)
        {
            // Without a package manager no type counts as a KB object type.
            return PackageManager.Manager != null && PackageManager.Manager.IsKBObject(entityType);
        }

        public IEnumerable<KBObject> GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
        {
            return Enumerable.Empty<KBObject>();
        }

        #region 16.0 Upgrade. Support for compiler v2

        public bool GetPropertyValue<T>(EntityKey key, string propName, out T value)
        {
            // Reads the stored value straight from the model's internal object properties without
            // loading the object.
            return this.Model.InternalObjectProperties.GetStoredObjectValue<T>(key, propName, out value);
        }

        #endregion

    }
}
