/*
 * Keeps KBObject instances of each model in memory, found either by model plus type and id or by
 * model plus guid, and separately caches the entity keys that answer name lookups by model,
 * namespace, type and name. Object lookups and name lookups are guarded by two separate locks, so
 * the two halves never wait on each other. Stored objects are held strongly until the read history
 * grows past the configured maximum size; the items it then drops are turned into weak references,
 * so they can still be found while something else holds them. Cached name results are also indexed
 * by object key, so a rename can move an object from its old name entries to the new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Storages;
using Jalnora.Common.Logging;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Collections;

namespace Jalnora.Architecture.Common.Cache
{
    internal sealed class SingleInstanceModelObjectCache: IKBObjectCache
    {
		/// <summary>
		/// m_LockObject guards both object containers, the read history and the pinned list;
		/// m_LockNames guards the two name dictionaries. No method here takes m_LockNames while
		/// holding m_LockObject or the other way round.
		/// </summary>
		private readonly object m_LockObject = new object();
        private readonly object m_LockNames = new object();

        /// <summary>
        /// Type and id keys of items being stored at this moment; KeepObject consults it so the
        /// size check run by Store cannot weaken the item it just added. It is a list, so a nested
        /// store of the same key adds a second entry and each finally removes one.
        /// </summary>
        private readonly IList<TypeIdKey> m_PinnedItems;
        private readonly CacheContainer<TypeIdKey> m_TypeIdCache;
        private readonly CacheContainer<GuidKey> m_GuidCache;
        /// <summary>
        /// Maps a name query to its cached result; m_KeyNameCache is the reverse index from an
        /// object's type and id to every query whose result lists it, which UpdateTypeName uses to
        /// find what to change.
        /// </summary>
        private readonly IDictionary<NameKey, NameContainer> m_TypeNameCache;
        private readonly IDictionary<TypeIdKey, IList<NameKey>> m_KeyNameCache;
        
        private CacheOptions m_Options;
        /// <summary>
        /// Order of recent reads, used by EnsureMaximumSize to pick the items to weaken.
        /// </summary>
        private readonly LRUSet<CacheItem> m_ReadHistory;

		internal SingleInstanceModelObjectCache(CacheOptions options)
		{
			if (options == null)
				throw new ArgumentNullException("options");
            m_Options = options.Clone();

            m_PinnedItems = new List<TypeIdKey>();
            m_TypeIdCache = new CacheContainer<TypeIdKey>();
            m_GuidCache = new CacheContainer<GuidKey>();
            m_TypeNameCache = new Dictionary<NameKey, NameContainer>();
            m_KeyNameCache = new Dictionary<TypeIdKey, IList<NameKey>>();

            m_ReadHistory = new LRUSet<CacheItem>();
		}

        public KBObject Get(KBModel model, Guid type, int id)
        {
            return Get(m_TypeIdCache, GetKey(model, type, id));
        }

        /// <summary>
        /// Returns null when there is no cached answer and the caller must look elsewhere; an empty
        /// sequence means the cache knows there are no matches. Even an exact hit can yield null,
        /// when the container holds nothing for that type and was never filled by an untyped store.
        /// </summary>
        public IEnumerable<EntityKey> Get(KBModel model, string @namespace, Guid? type, string name)
        {
            @namespace = GetProperNamespace(type, @namespace);

            var key = GetKey(model, @namespace, name);
            NameContainer container;
            lock (m_LockNames)
            {
                if (m_TypeNameCache.TryGetValue(key, out container))
                    return type.HasValue ? container.Get(type.Value) : container.Get();

                // With no entry for this namespace, the empty-namespace entry for the same name is
                // tried. An untyped query then gets an empty sequence, since an untyped store in
                // the empty namespace also stores an entry for every namespace its results
                // contain.
                if (@namespace != String.Empty && m_TypeNameCache.TryGetValue(GetKey(model, "", name), out container))
                    return type.HasValue ? container.Get(type.Value) : System.Linq.Enumerable.Empty<EntityKey>();
            }
            return null;
        }

        public KBObject Get(KBModel model, Guid guid)
        {
            return Get(m_GuidCache, GetKey(model, guid));
        }

        /// <summary>
        /// A dirty object that has not been saved and is not in KeepCachedObjects is removed and
        /// reported as a miss, so callers reload it. Excluded keys are also misses but stay cached.
        /// dict.TryGetValue has already dropped the entry if its weak target was collected.
        /// </summary>
        private KBObject Get<TKey>(CacheContainer<TKey> dict, TKey key)
        {
            CacheItem item;
            lock (m_LockObject)
            {
                if (dict.TryGetValue(key, out item) && 
                    !m_Options.ExcludeObjects.Contains(item.Key))
                {
                    if (item.Object.Dirty && 
                        !m_Options.KeepCachedObjects.Contains(item.Key) &&
                        !item.Object.Flags.IsSaved)
                    {
                        Remove(item, true);
                    }
                    else
                    {
                        TrackAccess(item);
                        return item.Object;
                    }
                }
            }
            return null;
        }

		internal void SetOptions(CacheOptions options)
		{
			lock (m_LockObject)
			{
				if (options == null)
					throw new ArgumentNullException("options");

                // The cache is cleared if either the old or the new options ask for a reset; size
                // is rechecked afterwards because the new maximum may be smaller.
                if (m_Options.ResetCache || options.ResetCache)
                    Clear();
                
                m_Options = options.Clone();
				EnsureMaximumSize();
			}
		}

		/// <summary>
		/// Takes the two locks one after the other, never together; m_PinnedItems is left as it is.
		/// </summary>
		public void Clear()
		{
			lock (m_LockObject)
			{
				m_TypeIdCache.Clear();
                m_GuidCache.Clear();
				m_ReadHistory.Clear();
			}
            lock (m_LockNames)
            {
                m_TypeNameCache.Clear();
                m_KeyNameCache.Clear();
            }
		}

        /// <summary>
        /// Acts only when the object is cached by type and id; the old item is removed everywhere
        /// and a fresh, strongly held item for obj takes its place and enters the read history
        /// again.
        /// </summary>
        public void Invalidate(KBObject obj)
        {
            lock (m_LockObject)
            {
                CacheItem item;
                if (TryGetCacheItem(obj, out item))
                {
                    Remove(item, true);
                    Store(new CacheItem(obj));
                }
            }
        }

        public void Delete(KBObject obj)
        {
            lock (m_LockObject)
            {
                CacheItem item;
                if (TryGetCacheItem(obj, out item))
                    Remove(item, true);
            }
        }

        private bool TryGetCacheItem(KBObject obj, out CacheItem item)
        {
            return m_TypeIdCache.TryGetValue(GetKey(obj.Model, obj.Type, obj.Id), out item);
        }

        /// <summary>
        /// An explicit remove drops the item from both containers and the history. Otherwise the
        /// item only becomes a weak reference and its entries stay until a lookup finds the target
        /// collected.
        /// </summary>
        private void Remove(CacheItem item, bool explicitRemove)
        {
            lock (m_LockObject)
            {
                if (explicitRemove)
                {
                    m_GuidCache.Remove(item.GuidKey);
                    m_TypeIdCache.Remove(item.TypeIdKey);
                    TrackRemove(item);
                }
                else
                {
                    item.ToWeakReference();
                }
            }
        }

		public void Store(KBObject obj)
		{
			lock (m_LockObject)
			{
                if (obj == null || m_Options.ExcludeObjects.Contains(obj.Key))
					return;

                Store(new CacheItem(obj));
			}
		}

        /// <summary>
        /// The key is pinned for the whole store so EnsureMaximumSize cannot weaken this item; the
        /// finally unpins it even if a step throws. An existing entry under the same keys is
        /// overwritten.
        /// </summary>
        private void Store(CacheItem item)
        {
            var key = item.TypeIdKey;
            m_PinnedItems.Add(key);
            try
            {
                m_TypeIdCache.Store(key, item);
                m_GuidCache.Store(item.GuidKey, item);
                TrackAccess(item);
                EnsureMaximumSize();
            }
            finally
            {
                m_PinnedItems.Remove(key);
            }
        }

        /// <summary>
        /// The reverse index is filled first, for every returned key. A typed result replaces only
        /// that type's list and leaves a new container incomplete. An untyped result builds a
        /// complete container, but an existing complete one is left unchanged.
        /// </summary>
        public void Store(KBModel model, string @namespace, Guid? type, string name, IEnumerable<EntityKey> keys)
        {
            @namespace = GetProperNamespace(type, @namespace);

            var query = GetKey(model, @namespace, name);
            var items = keys.ToList();
            lock (m_LockNames)
            {

                foreach (var key in items)
                {
                    var idKey = GetKey(model, key.Type, key.Id);
                    IList<NameKey> queries;
                    if (!m_KeyNameCache.TryGetValue(idKey, out queries))
                    {
                        queries = new List<NameKey>();
                        m_KeyNameCache.Add(idKey, queries);
                    }
                    if (!queries.Contains(query))
                        queries.Add(query);
                }

                if (type.HasValue)
                {
                    NameContainer container;
                    if (m_TypeNameCache.TryGetValue(query, out container))
                        container.Add(type.Value, items);
                    else
                    {
                        container = new NameContainer(type.Value, items);
                        m_TypeNameCache.Add(query, container);
                    }
                }
                else
                {
                    NameContainer container;
                    if (m_TypeNameCache.TryGetValue(query, out container))
                    {
                        if (!container.IsComplete)
                            container.Add(items);
                    }
                    else
                    {
                        container = new NameContainer(items);
                        m_TypeNameCache.Add(query, container);
                    }

                    // An untyped query in the empty namespace is also split into one cached result
                    // per object namespace. That way later queries that name a namespace can be
                    // answered without a round trip. Objects whose type has no namespace stay in
                    // the empty-namespace entry alone.
                    if (@namespace == "")
                    {
                        // Each key's namespace comes from its type descriptor. The recursive Store
                        // re-enters m_LockNames on the same thread, which Monitor allows, and adds
                        // each split query to the reverse index of its keys.
                        var groups = items.GroupBy(key => KBObjectDescriptor.Get(key.Type).Namespace);
                        foreach (var group in groups)
                        {
                            if (!string.IsNullOrEmpty(group.Key))
                                Store(model, group.Key, null, name, group);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// A null name only removes the object from its cached name results. A new name adds it
        /// just to containers that already exist, for its type's namespace and, when that is not
        /// empty, for the empty namespace; no container is created.
        /// </summary>
        public void UpdateTypeName(Jalnora.Architecture.Common.Objects.KBModel model, Jalnora.Udm.Framework.EntityKey objKey, string name)
        {
            lock (m_LockNames)
            {
                var idKey = GetKey(model, objKey.Type, objKey.Id);
                IList<NameKey> queries;
                if (m_KeyNameCache.TryGetValue(idKey, out queries))
                {
                    // Only the name is compared, ignoring case: an object cached under "Customer"
                    // and updated to "CUSTOMER" keeps its entries untouched.
                    if (name != null && queries.Any(oldKey => StringComparer.InvariantCultureIgnoreCase.Equals(oldKey.Name, name)))
                        return;

                    foreach (var oldKey in queries)
                        m_TypeNameCache[oldKey].Remove(objKey);
                    queries.Clear();
                }
                else if (name != null)
                {
                    queries = new List<NameKey>();
                    m_KeyNameCache.Add(idKey, queries);
                }
                
                if (name != null)
                {
                    NameContainer container;
                    var @namespace = GetProperNamespace(objKey.Type, null);

                    var key = GetKey(model, @namespace, name);
                    if (m_TypeNameCache.TryGetValue(key, out container))
                    {
                        // The query is recorded even if the container ignores the key, which
                        // NameContainer.Add does when it is incomplete and has no list for the
                        // type.
                        container.Add(objKey);
                        queries.Add(key);
                    }
                    if (!string.IsNullOrEmpty(@namespace))
                    {
                        // The cast selects the namespace overload; NameKey turns null into "",
                        // matching the empty-namespace entry.
                        key = GetKey(model, (string)null, name);
                        if (m_TypeNameCache.TryGetValue(key, out container))
                        {
                            container.Add(objKey);
                            queries.Add(key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The type's descriptor namespace is used only when no namespace is given and a non-empty
        /// type is; otherwise a null namespace becomes "". Example: (null type, null) gives "",
        /// (type T, "") gives T's namespace, (type T, "X") gives "X".
        /// </summary>
        private static string GetProperNamespace(Guid? type, string @namespace)
        {
            var objType = type ?? Guid.Empty;
            return string.IsNullOrEmpty(@namespace) && objType != Guid.Empty ?
                KBObjectDescriptor.Get(objType).Namespace :
                @namespace ?? "";
        }

		/// <summary>
		/// A maximum of zero means no limit; a negative one throws. Past the limit the history is
		/// shrunk to the maximum less a tenth, by integer division: 1000 gives 900, 15 gives 14,
		/// and 5 gives 5, since 5 / 10 is 0.
		/// </summary>
		internal void EnsureMaximumSize()
        {
            lock (m_LockObject)
			{
                int size = m_Options.MaximumSize;
				if (size < 0) 
					throw new ArgumentOutOfRangeException("size");

				if (size != 0 && m_ReadHistory.Count > size)
				{
					int remove = size - size / 10;
                    m_ReadHistory.ShrinkTo(remove, KeepObject, ObjectRemoved);
				}
			}
        }

        /// <summary>
        /// Items in KeepCachedObjects and items pinned by an ongoing Store are spared by the
        /// shrink.
        /// </summary>
        private bool KeepObject(CacheItem item)
        {
            return m_Options.KeepCachedObjects.Contains(item.Key) || m_PinnedItems.Contains(item.TypeIdKey);
        }

        /// <summary>
        /// Shrinking only weakens an item; it stays in both containers.
        /// </summary>
        private void ObjectRemoved(CacheItem item)
        {
            Remove(item, false);
        }

        private void TrackRemove(CacheItem item)
        {
            m_ReadHistory.Remove(item);
        }

        private void TrackAccess(CacheItem item)
        {
            m_ReadHistory.Add(item);
        }

        private static TypeIdKey GetKey(KBModel model, Guid type, int id)
        {
            return new TypeIdKey(((Entity)model).Guid, type, id);
        }

        private static NameKey GetKey(KBModel model, string @namespace, string name)
        {
            return new NameKey(((Entity)model).Guid, @namespace, name);
        }

        private static GuidKey GetKey(KBModel model, Guid guid)
        {
            return new GuidKey(((Entity)model).Guid, guid);
        }
        
        /// <summary>
        /// Holds its object either strongly in m_Object or, once weakened, only through m_WeakRef;
        /// m_Object being null is what marks the weak state.
        /// </summary>
        private class CacheItem
        {
            private KBObject m_Object;
            private Jalnora.Common.WeakReference<KBObject> m_WeakRef;

            public readonly EntityKey Key;
            public readonly TypeIdKey TypeIdKey;
            public readonly GuidKey GuidKey;

            public CacheItem(KBObject obj)
            {
                Key = obj.Key;
                TypeIdKey = GetKey(obj.Model, obj.Type, obj.Id);
                GuidKey = GetKey(obj.Model, obj.Guid);
                m_Object = obj;
            }

            /// <summary>
            /// Reading a weakened item copies the live target back into m_Object, so a still-alive
            /// item becomes strongly held again; IsAlive reads Object too, so each container lookup
            /// of a live item does this.
            /// </summary>
            public KBObject Object
            {
                get
                {
                    if (IsWeakReference())
                        m_Object = m_WeakRef.Target;
                    return m_Object;
                }
            }

            public bool IsWeakReference()
            {
                return object.ReferenceEquals(m_Object, null);
            }
            
			/// <summary>
			/// Does nothing if the item is already weak.
			/// </summary>
			public void ToWeakReference()
            {
                if(IsWeakReference())
					return;

				m_WeakRef = new Jalnora.Common.WeakReference<KBObject>(m_Object);
                m_Object = null;
            }

            public bool IsAlive()
            {
                return (!object.ReferenceEquals(Object, null));
            }
        }

        /// <summary>
        /// Equality first compares the cached hash as a quick reject, then the id, type and model.
        /// </summary>
        private sealed class TypeIdKey
        {
            private readonly Guid m_Model;
            private readonly Guid m_Type;
            private readonly int m_Id;
            private readonly int m_HashCode;

            public TypeIdKey(Guid model, Guid type, int id)
            {
                m_Model = model;
                m_Type = type;
                m_Id = id;
                m_HashCode = id + (type.GetHashCode() * 1010) + (model.GetHashCode() * 100100);
            }

            public override bool Equals(object obj)
            {
                var other = obj as TypeIdKey;
                return other != null &&
                    m_HashCode == other.m_HashCode &&
                    m_Id == other.m_Id &&
                    m_Type == other.m_Type &&
                    m_Model == other.m_Model;
            }

            public override int GetHashCode()
            {
                return m_HashCode;
            }
        }

        /// <summary>
        /// The name is compared and hashed ignoring case with the invariant culture, while the
        /// namespace is compared exactly; a null namespace becomes "", so null and empty give the
        /// same key.
        /// </summary>
        private sealed class NameKey
        {
            private readonly Guid m_Model;
            private readonly string m_Namespace;
            public readonly string Name;
            private readonly int m_HashCode;

            public NameKey(Guid model, string @namespace, string name)
            {
                m_Model = model;
                m_Namespace = @namespace ?? ""; ;
                Name = name;
                m_HashCode = StringComparer.InvariantCultureIgnoreCase.GetHashCode(name)
                    + model.GetHashCode() * 100100 + m_Namespace.GetHashCode() * 10001000;
            }

            public override bool Equals(object obj)
            {
                var other = obj as NameKey;
                return other != null &&
                    m_HashCode == other.m_HashCode &&
                    m_Namespace == other.m_Namespace &&
                    m_Model == other.m_Model &&
                    StringComparer.InvariantCultureIgnoreCase.Equals(Name, other.Name);
            }

            public override int GetHashCode()
            {
                return m_HashCode;
            }
        }

        /// <summary>
        /// Same pattern as TypeIdKey, for a model guid and an object guid.
        /// </summary>
        private sealed class GuidKey
        {
            private readonly Guid m_Model;
            private readonly Guid m_Guid;
            private readonly int m_HashCode;

            public GuidKey(Guid model, Guid guid)
            {
                m_Model = model;
                m_Guid = guid;
                m_HashCode = guid.GetHashCode() + model.GetHashCode() * 100100;
            }

            public override bool Equals(object obj)
            {
                var key = obj as GuidKey;
                return key != null &&
                    m_HashCode == key.m_HashCode &&
                    m_Guid == key.m_Guid &&
                    m_Model == key.m_Model;
            }

            public override int GetHashCode()
            {
                return m_HashCode;
            }
        }

        /// <summary>
        /// A dictionary of cache items that removes an entry whose weak target is gone as soon as a
        /// lookup touches it. Enumeration returns every stored item, dead ones included.
        /// </summary>
        private sealed class CacheContainer<TKey>: IEnumerable<CacheItem>
        {
            private readonly IDictionary<TKey, CacheItem> m_Cache;

            public CacheContainer()
            {
                m_Cache = new Dictionary<TKey, CacheItem>();
            }

            public void Clear()
            {
                m_Cache.Clear();
            }

            public bool ContainsKey(TKey key)
            {
                CacheItem item;
                if (!m_Cache.TryGetValue(key, out item))
                    return false;
                
                if (!item.IsAlive())
                {
                    m_Cache.Remove(key);
                    return false;
                }
                return true;
            }

            public void Store(TKey key, CacheItem item)
            {
                m_Cache[key] = item;
            }

            public void Remove(TKey key)
            {
                m_Cache.Remove(key);
            }

            public bool TryGetValue(TKey key, out CacheItem item)
            {
                if (!m_Cache.TryGetValue(key, out item))
                    return false;

                if (item.IsAlive())
                    return true;

                m_Cache.Remove(key);
                item = null;
                return false;
            }

            public IEnumerator<CacheItem> GetEnumerator()
            {
                return m_Cache.Values.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Cached result of one name query, with keys grouped by type. IsComplete is true once an
        /// untyped result was stored, meaning every type's matches are known; otherwise only the
        /// types stored by typed queries are known. It locks its own dictionary, apart from
        /// m_LockNames.
        /// </summary>
        private sealed class NameContainer
        {
            private readonly IDictionary<Guid, List<EntityKey>> m_CachedKeys;
            public bool IsComplete { get; private set; }

            public NameContainer(IEnumerable<EntityKey> items)
            {
                m_CachedKeys = items.GroupBy(key => key.Type)
                    .ToDictionary(grp => grp.Key, grp => grp.ToList());
                IsComplete = true;
            }

            public NameContainer(Guid type, List<EntityKey> items)
            {
                m_CachedKeys = new Dictionary<Guid, List<EntityKey>> { { type, items } };
                IsComplete = false;
            }
            
            /// <summary>
            /// Replaces the result as a whole: types missing from the new items are dropped.
            /// Example: {A: [a1], B: [b1]} with new items [a2, c1] becomes {A: [a2], C: [c1]}, and
            /// the container turns complete.
            /// </summary>
            public void Add(IEnumerable<EntityKey> items)
            {
                lock (m_CachedKeys)
                {
                    var keysByType = items.GroupBy(key => key.Type).ToDictionary(grp => grp.Key, grp => grp.ToList());
                    var missing = m_CachedKeys.Keys.Where(type => !keysByType.ContainsKey(type)).ToList();
                    foreach (var pair in keysByType)
                    {
                        m_CachedKeys[pair.Key] = pair.Value;
                    }
                    foreach (var type in missing)
                    {
                        m_CachedKeys.Remove(type);
                    }
                    IsComplete = true;
                }
            }

            /// <summary>
            /// Replaces one type's list and leaves IsComplete as it was.
            /// </summary>
            public void Add(Guid type, List<EntityKey> items)
            {
                lock (m_CachedKeys)
                {
                    m_CachedKeys[type] = items;
                }
            }

            /// <summary>
            /// In an incomplete container a missing type means unknown, not empty, so a new list is
            /// started only when complete. Duplicates are not checked.
            /// </summary>
            public void Add(EntityKey key)
            {
                lock (m_CachedKeys)
                {
                    List<EntityKey> keys;
                    if (m_CachedKeys.TryGetValue(key.Type, out keys))
                        keys.Add(key);
                    else if (IsComplete)
                    {
                        keys = new List<EntityKey> { key };
                        m_CachedKeys.Add(key.Type, keys);
                    }
                }
            }

            public void Remove(EntityKey key)
            {
                lock (m_CachedKeys)
                {
                    List<EntityKey> keys;
                    if (m_CachedKeys.TryGetValue(key.Type, out keys))
                        keys.Remove(key);
                }
            }

            /// <summary>
            /// Null when incomplete, meaning unknown; otherwise a copy of all keys.
            /// </summary>
            public IEnumerable<EntityKey> Get()
            {
                IEnumerable<EntityKey> keys;
                lock (m_CachedKeys)
                {
                    keys = IsComplete ? m_CachedKeys.SelectMany(pair => pair.Value).ToList() : null;
                }
                return keys;
            }

            /// <summary>
            /// A stored type yields a read-only view of its live list, so later Add and Remove
            /// calls show through it.
            /// </summary>
            public IEnumerable<EntityKey> Get(Guid type)
            {
                List<EntityKey> keys;
                IEnumerable<EntityKey> result;
                lock (m_CachedKeys)
                {
                    // Trace: type found gives its list; not found but complete gives an empty
                    // sequence, since keys is then null; not found and incomplete gives null.
                    result = m_CachedKeys.TryGetValue(type, out keys) || IsComplete ?
                        keys == null ? System.Linq.Enumerable.Empty<EntityKey>() : keys.AsReadOnly() : null;
                }
                return result;
            }
        }
    }
}
