/*
 * Caches resolver results for each property name of a bag: read-only, visible, applicable and a
 * default value, each with a flag saying whether it is known. Non-scoped entries live in the
 * PropertyManager's ResolversCache dictionary; scoped entries live in a dictionary registered for
 * the bag in ScopedValuesCache. Every write goes through SetValue, which also records the manager
 * by weak reference in a shared table. InvalidateCache can later clear every live manager in that
 * table, and dead entries are pruned once the table grows past a threshold.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;

namespace Jalnora.Common.Properties
{
    public class ResolversCache
    {
        /// <summary>
        /// Serves both as the starting capacity of the Dictionary table and as the lowest prune
        /// threshold.
        /// </summary>
        const int MIN_CACHE_THRESHOLD = 8000;
        const string USE_ALTERNATE_PROPERTIES_CACHE_LAYOUT = "UseAlternatePropertiesCacheLayout";
        /// <summary>
        /// Key under which a scoped store is kept in ScopedValuesCache for each property bag.
        /// </summary>
        const string SCOPED_CACHE = "ScopedResolversCache";

        private static readonly ResolversCache m_Instance = new ResolversCache();

        /// <summary>
        /// Read through ConfigurationHelper with false as the default. Only the private constructor
        /// reads it, so changing the setting after the singleton exists has no effect.
        /// </summary>
        protected bool UseAlternatePropertiesCacheLayout
        {
            get
            {
                return ConfigurationHelper.GetUserSetting (USE_ALTERNATE_PROPERTIES_CACHE_LAYOUT, false);
            }
        }

        /// <summary>
        /// Guards m_Managers, m_CacheThreshold and the lookup or creation of stores. It is not held
        /// while a store dictionary is read or written; those steps lock the dictionary itself.
        /// </summary>
        private readonly object m_Lock = new object();

        /// <summary>
        /// Keyed by GetHashCode; when that slot is held by another live manager, the next free
        /// key is used, so both managers stay registered.
        /// </summary>
        private readonly IDictionary<int, WeakRef<PropertyManager>> m_Managers;
        
        private int m_CacheThreshold = MIN_CACHE_THRESHOLD;

        private ResolversCache()
        {
            if (UseAlternatePropertiesCacheLayout)
            {
                m_Managers = new BtreeDictionary<int, WeakRef<PropertyManager>>();
            }
            else
            {
                m_Managers = new Dictionary<int, WeakRef<PropertyManager>>(MIN_CACHE_THRESHOLD);
            }
        }

        public static ResolversCache Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Immutable record for one property: four boolean facts stored as two bits each, plus one
        /// default object. Setters return a new CacheValue, so a store entry changes only by being
        /// replaced under the store's lock. default(CacheValue) has every fact unknown and a null
        /// default.
        /// </summary>
        internal struct CacheValue
        {
            /// <summary>
            /// Each Value mask includes its Set bit. A true is stored as both bits (0b11 for
            /// read-only), a false as the Set bit alone (0b01), and an unknown fact as neither.
            /// </summary>
            [Flags]
            private enum Status
            {
                IsReadOnlySet = 1 << 0,
                IsReadOnlyValue = (1 << 0) | (1 << 1),
                IsVisibleSet = 1 << 2,
                IsVisibleValue = (1 << 2) | (1 << 3),
                IsApplicableSet = 1 << 4,
                IsApplicableValue = (1 << 4) | (1 << 5),
                IsDefaultSet = 1 << 6,
                IsDevaultValue = (1 << 6) | (1 << 7)
            }
            private readonly object m_DefaultValue;
            private readonly Status m_Status;

            private CacheValue(Status status, object defaultValue)
            {
                this.m_DefaultValue = defaultValue;
                this.m_Status = status;
            }

            public bool TryIsReadOnly(out bool isReadOnly)
            {
                return TryGet(m_Status, Status.IsReadOnlySet, Status.IsReadOnlyValue, out isReadOnly);
            }

            public bool TryIsVisible(out bool isVisible)
            {
                return TryGet(m_Status, Status.IsVisibleSet, Status.IsVisibleValue, out isVisible);
            }

            public bool TryIsApplicable(out bool isApplicable)
            {
                return TryGet(m_Status, Status.IsApplicableSet, Status.IsApplicableValue, out isApplicable);
            }

            /// <summary>
            /// defaultValue is handed out whatever the flags say, and it is null for an entry whose
            /// default was never set. Only the return tells whether a default was recorded.
            /// </summary>
            public bool TryIsDefault(out bool isDefault, out object defaultValue)
            {
                defaultValue = m_DefaultValue;
                return TryGet(m_Status, Status.IsDefaultSet, Status.IsDevaultValue, out isDefault);
            }

            /// <summary>
            /// value is true only when both bits are present, so a stored false and an unknown fact
            /// both read as false; the return tells them apart. Example: status 0b01 gives value
            /// false and returns true, while status 0 gives false and false.
            /// </summary>
            private static bool TryGet(Status status, Status isSetMask, Status getValueMask, out bool value)
            {
                value = (status & getValueMask) == getValueMask;
                return (status & isSetMask) == isSetMask;
            }

            public static CacheValue SetIsReadOnly(CacheValue cache, bool isReadOnly)
            {
                return new CacheValue(Set(cache.m_Status, Status.IsReadOnlyValue, isReadOnly ? (Status.IsReadOnlySet | Status.IsReadOnlyValue) : Status.IsReadOnlySet), cache.m_DefaultValue);
            }

            public static CacheValue SetIsVisible(CacheValue cache, bool isVisible)
            {
                return new CacheValue(Set(cache.m_Status, Status.IsVisibleValue, isVisible ? (Status.IsVisibleSet | Status.IsVisibleValue) : Status.IsVisibleSet), cache.m_DefaultValue);
            }

            public static CacheValue SetIsApplicable(CacheValue cache, bool isApplicable)
            {
                return new CacheValue(Set(cache.m_Status, Status.IsApplicableValue, isApplicable ? (Status.IsApplicableSet | Status.IsApplicableValue) : Status.IsApplicableSet), cache.m_DefaultValue);
            }

            /// <summary>
            /// Only this setter replaces the default object; the other three carry it over from the
            /// old value.
            /// </summary>
            public static CacheValue SetIsDefault(CacheValue cache, bool isDefault, object value)
            {
                return new CacheValue(Set(cache.m_Status, Status.IsDevaultValue, isDefault ? (Status.IsDefaultSet | Status.IsDevaultValue) : Status.IsDefaultSet), value);
            }

            /// <summary>
            /// Clears both bits of one fact, keeps the others, then ORs in the new pattern.
            /// Example: SetIsReadOnly(false) on 0b1111 (read-only and visible both true) gives
            /// 0b1101.
            /// </summary>
            private static Status Set(Status status, Status setValueMask, Status value)
            {
                return (status & ~setValueMask) | value;
            }
        }

        /// <summary>
        /// With no store or no entry, returns false with value null and retValue false. Otherwise
        /// it returns whether a default was recorded, with retValue the recorded flag and value the
        /// recorded object.
        /// </summary>
        public bool TryGetDefaultValue(bool scoped, IPropertyBag propertyBag, string propName, out object value, out bool retValue)
        {
            CacheValue cache;
            if (!TryGetValue(scoped, propertyBag, propName, out cache))
            {
                value = null;
                retValue = false;
                return false;
            }
            return cache.TryIsDefault(out retValue, out value);
        }

        public void SetDefaultValue(bool scoped, IPropertyBag propertyBag, string propName, object value, bool retValue)
        {
            SetValue(scoped, propertyBag, store => SetDefault(store, propName, retValue, value));
        }

        public bool TryGetIsVisible(bool scoped, IPropertyBag propertyBag, string propName, out bool isVisible)
        {
            CacheValue cache;
            if (!TryGetValue(scoped, propertyBag, propName, out cache))
            {
                isVisible = false;
                return false;
            }
            return cache.TryIsVisible(out isVisible);
        }

        public void SetIsVisible(bool scoped, IPropertyBag propertyBag, string propName, bool isVisible)
        {
            SetValue(scoped, propertyBag, store => SetVisible(store, propName, isVisible));
        }

        public bool TryGetIsReadonly(bool scoped, IPropertyBag propertyBag, string propName, out bool isReadOnly)
        {
            CacheValue cache;
            if (!TryGetValue(scoped, propertyBag, propName, out cache))
            {
                isReadOnly = false;
                return false;
            }
            return cache.TryIsReadOnly(out isReadOnly);
        }

        public void SetIsReadonly(bool scoped, IPropertyBag propertyBag, string propName, bool isReadOnly)
        {
            SetValue(scoped, propertyBag, store => SetReadOnly(store, propName, isReadOnly));
        }

        public bool TryGetIsApplicable(bool scoped, IPropertyBag propertyBag, string propName, out bool isApplicable)
        {
            CacheValue cache;
            if (!TryGetValue(scoped, propertyBag, propName, out cache))
            {
                isApplicable = false;
                return false;
            }
            return cache.TryIsApplicable(out isApplicable);
        }

        public void SetIsApplicable(bool scoped, IPropertyBag propertyBag, string propName, bool isApplicable)
        {
            SetValue(scoped, propertyBag, store => SetApplicable(store, propName, isApplicable));
        }

        /// <summary>
        /// Never creates a store. m_Lock is released before the store is locked, so the two locks
        /// are not held together here.
        /// </summary>
        private bool TryGetValue(bool scoped, IPropertyBag propertyBag, string propName, out CacheValue cache)
        {
            IDictionary<string, CacheValue> store;
            lock (m_Lock)
            { 
                if(!TryGetStore(scoped, false, propertyBag, out store))
                {
                    cache = default(CacheValue);
                    return false;
                }
            }
            lock(store)
            {
                return store.TryGetValue(propName, out cache);
            }
        }

        /// <summary>
        /// Only a PropertyManager can be registered, so any other bag returns without writing,
        /// scoped or not. The store is found or created, and the manager registered, under m_Lock;
        /// the write then runs outside it and locks only the store.
        /// </summary>
        private void SetValue(bool scoped, IPropertyBag propertyBag, Action<IDictionary<string, CacheValue>> setValue)
        {
            PropertyManager manager = propertyBag as PropertyManager;
            if (manager == null)
            {
                return;
            }

            IDictionary<string, CacheValue> store;
            lock (m_Lock)
            {
                if (!TryGetStore(scoped, true, propertyBag, out store))
                {
                    return;
                }

                // Every write registers the manager again with a fresh weak reference, so the
                // table never keeps a manager alive.
                m_Managers[GetManagerKey(manager)] = new WeakRef<PropertyManager>(manager);
                RemoveDeadManagers();
            }
            setValue(store);
        }

        /// <summary>
        /// Scoped case: returns the bag's store from ScopedValuesCache, creating and registering
        /// one only when create is true. Non-scoped case: returns the manager's ResolversCache
        /// whatever create says; a bag that is not a PropertyManager yields false and a null store.
        /// </summary>
        private static bool TryGetStore(bool scoped, bool create, IPropertyBag propertyBag, out IDictionary<string, CacheValue> store)
        {
            
            if (scoped)
            {
                if(ScopedValuesCache.TryGetValue(propertyBag, SCOPED_CACHE, out store))
                {
                    return true;
                }
                if (create)
                {
                    store = new Dictionary<string, CacheValue>();
                    ScopedValuesCache.SetValue(propertyBag, SCOPED_CACHE, store);
                    return true;
                }
                return false;
            }
            store = null;

            PropertyManager manager = propertyBag as PropertyManager;
            if (manager == null)
            {
                return false;
            }
            store = manager.ResolversCache;
            return true;
        }

        /// <summary>
        /// Clears the caches of every live manager that has been registered by a write, and drops
        /// the entries of collected ones.
        /// </summary>
        public void InvalidateCache ()
        {
            GCCache(true);
        }

        /// <summary>
        /// Probes keys upward from the hash code and stops at a free key, at a key whose manager
        /// was collected (that key is reused), or at the key already holding this manager. Example:
        /// if A is live at 42 and B also hashes to 42, B gets 43 when 43 is free.
        /// </summary>
        private int GetManagerKey(PropertyManager manager)
        {
            int key = manager.GetHashCode();
            WeakRef<PropertyManager> existing;
            while (m_Managers.TryGetValue(key, out existing))
            {
                PropertyManager target = existing.Target;
                if (target == null || ReferenceEquals(target, manager))
                {
                    break;
                }
                key++;
            }
            return key;
        }

        /// <summary>
        /// Runs under m_Lock; GCCache takes m_Lock again, which a C# lock allows on the same
        /// thread. Example: 8001 entries with 3000 dead leave 5001, so the threshold becomes
        /// max(10002, 8000) = 10002.
        /// </summary>
        private void RemoveDeadManagers ()
        {
            if (m_Managers.Count > m_CacheThreshold)
            {
                GCCache (false);
                m_CacheThreshold = Math.Max (2 * m_Managers.Count, MIN_CACHE_THRESHOLD);
            }
        }

        public void GCCache (bool invalidateAll)
        {
            LinkedArrayList<KeyValuePair<int, WeakRef<PropertyManager>>> invalidate = invalidateAll ? new LinkedArrayList<KeyValuePair<int, WeakRef<PropertyManager>>>(512) : null;
            
            lock (m_Lock)
            {
                // Dead keys are gathered first and removed after the loop, because a Dictionary
                // cannot be changed while it is being enumerated.
                LinkedArrayList<int> collected = new LinkedArrayList<int>(1024);
                foreach (KeyValuePair<int, WeakRef<PropertyManager>> manager in m_Managers)
                {
                    WeakRef<PropertyManager> weakRef = manager.Value;
                    PropertyManager m = weakRef.Target;
                    if (m == null)
                    {
                        collected.Add(manager.Key);
                    }
                    else if(invalidateAll)
                    {
                        invalidate.Add(manager);
                    }
                }

                foreach (int key in collected)
                {
                    m_Managers.Remove (key);
                }
            }

            // ClearCaches runs after m_Lock is released. Each target is read again because a
            // manager may be collected between the two steps.
            if (invalidateAll)
            {
                foreach (KeyValuePair<int, WeakRef<PropertyManager>> m in invalidate)
                {
                    PropertyManager manager = m.Value.Target;
                    if (manager != null)
                    {
                        manager.ClearCaches ();
                    }
                }
            }
        }

        /// <summary>
        /// Clears one manager: the bag itself if it is a PropertyManager, otherwise a
        /// PropertiesObject's Manager. A null bag or any other bag does nothing, and the manager
        /// stays in the table either way.
        /// </summary>
        public void InvalidateCache(IPropertyBag propertyBag)
        {
            if (propertyBag == null)
            {
                return;
            }

            PropertyManager manager = propertyBag as PropertyManager;
            if (manager == null)
            {
                PropertiesObject propertiesObject = propertyBag as PropertiesObject;
                if (propertiesObject != null)
                {
                    manager = propertiesObject.Manager;
                }
            }

            if (manager != null)
            {
                manager.ClearCaches ();
            }
        }

        /// <summary>
        /// A missing key starts from default(CacheValue), so the first write for a property records
        /// only its own fact. The lock is the same store lock that TryGetValue takes.
        /// </summary>
        private static void Set(IDictionary<string, CacheValue> cache, string key, Func<CacheValue, CacheValue> newValue)
        {
            lock(cache)
            {
                CacheValue oldValue;
                cache.TryGetValue(key, out oldValue);
                cache[key] = newValue(oldValue);
            }
        }

        private static void SetReadOnly(IDictionary<string, CacheValue> store, string propName, bool isReadOnly)
        {
            Set(store, propName, oldValue => CacheValue.SetIsReadOnly(oldValue, isReadOnly));
        }

        private static void SetVisible(IDictionary<string, CacheValue> store, string propName, bool isVisible)
        {
            Set(store, propName, oldValue => CacheValue.SetIsVisible(oldValue, isVisible));
        }

        private static void SetApplicable(IDictionary<string, CacheValue> store, string propName, bool isApplicable)
        {
            Set(store, propName, oldValue => CacheValue.SetIsApplicable(oldValue, isApplicable));
        }

        private static void SetDefault(IDictionary<string, CacheValue> store, string propName, bool isDefault, object defaultValue)
        {
            Set(store, propName, oldValue => CacheValue.SetIsDefault(oldValue, isDefault, defaultValue));
        }

        /// <summary>
        /// Wraps WeakReference so the table does not keep managers alive. Target is null once the
        /// manager is collected, and also for default(WeakRef&lt;T&gt;), whose m_Ref is null.
        /// </summary>
        private struct WeakRef<T> where T : class
        {
            private readonly WeakReference m_Ref;

            public WeakRef(T target)
            {
                m_Ref = new WeakReference(target);
            }

            public T Target
            {
                get { return m_Ref == null ? null : ((T)m_Ref.Target); }
            }
        }
    }
}
