/*
 * Keeps an in-memory snapshot of a model's KB objects, indexed by entity key and by type and name,
 * and rebuilds it on a single background worker. A full reload reads every object into a new
 * collection. A smart reload copies the current collection and applies the committed changes
 * recorded since that snapshot's timestamp. A finished reload is published by swapping the
 * collection under a lock, which updates LastUpdate and Version and raises AfterReload. A
 * published collection is not changed afterwards, so queries iterate a stable copy. While a load
 * runs with no snapshot yet, GetTemp streams objects as they are read.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Exceptions;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Services;
using System.Threading;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Iterators;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using System.Linq;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Common.Services;

namespace Jalnora.Architecture.Common.Cache
{
	public class BackgroundThreadCache
	{
		/// <summary>
		/// Append-only list filled by the loading thread and read at the same time by GetAll
		/// enumerators. Those enumerators block at the tail until another item arrives or
		/// FinishLoad is called. Links are written and read under the list's SyncRoot.
		/// </summary>
		private class TempCollection
		{
			private readonly LinkedList<IKBObject> m_List;

			private bool m_IsLoading;

			private readonly AutoResetEvent m_SignalNewItems = new AutoResetEvent(false);

			private object ListLock
			{
				get
				{
					return ((ICollection)this.m_List).SyncRoot;
				}
			}

			public TempCollection()
			{
				this.m_List = new LinkedList<IKBObject>();
				// Starts in the loading state so that readers reaching the tail wait instead of
				// ending early.
				this.m_IsLoading = true;
			}

			public void Add(IKBObject item)
			{
				lock (this.ListLock)
				{
					this.m_List.AddLast(item);
					this.m_SignalNewItems.Set();
				}
			}

			public void FinishLoad()
			{
				this.m_IsLoading = false;
				this.m_SignalNewItems.Set();
			}

			/// <summary>
			/// The condition only filters what is yielded; every node is walked either way, so
			/// after a rejected node the reader still waits for more items. A null condition yields
			/// every item.
			/// </summary>
			public IEnumerable<IKBObject> GetAll(Predicate<IKBObject> condition)
			{
				LinkedListNode<IKBObject> node = this.m_List.First;
				while (node != null)
				{
					if (condition == null || condition(node.Value))
					{
                        yield return node.Value;
					}
					bool shouldWait = true;
                    while (shouldWait)
                    {
                        lock (this.ListLock)
                        {
                            // Next is read under the same lock Add uses to link nodes. The reader
                            // waits only while it sits at the tail and the load is still running.
                            shouldWait =
                                node.Next == null && this.m_IsLoading;
                        }

                        // AutoResetEvent wakes only one waiter per Set; each Add and FinishLoad
                        // sets it again, and the loop rechecks the condition after every wake.
                        // A reader woken after FinishLoad sets it once more, so every other
                        // waiter is released in turn.
                        if (shouldWait && m_SignalNewItems.WaitOne() && !this.m_IsLoading)
                            m_SignalNewItems.Set();
                    }
                    // Advancing under the lock keeps the step consistent with a concurrent
                    // AddLast.
                    lock (this.ListLock)
                    {
                        node = node.Next;
                    }
				}
			}
		}

		private class ObjectCollection
		{
			/// <summary>
			/// Sort key for the by-name index: type first, then the name compared in lowercase,
			/// then the module id. Because type leads, all objects of one type form one contiguous
			/// run, and inside it names are in case-insensitive order. The range scans below rely
			/// on both properties.
			/// </summary>
			private class NameKey : IComparable
			{
				private const string CACHE_KEY = "BackgroundThreadCache.ObjectCollection.NameKey";

				public Guid Type
				{
					get;
					private set;
				}

				public string ObjectName
				{
					get;
					private set;
				}

				public int Module
				{
					get;
					private set;
				}

				public NameKey(Guid type, string name, int moduleId)
				{
					this.Type = type;
					this.Module = moduleId;
					this.ObjectName = name;
				}

				/// <summary>
				/// An empty name with module 0 sorts before every key of the same type that has a
				/// non-empty name, so it marks where a type's run begins.
				/// </summary>
				public static NameKey StartAt(Guid type)
				{
					return BackgroundThreadCache.ObjectCollection.NameKey.StartAt(type, string.Empty);
				}

                /// <summary>
                /// With a prefix as the name, the key sorts before every name that begins with it.
                /// For example, (T, "cu", 0) precedes (T, "cust", 5) because "cu" is a prefix of
                /// "cust", and the name is compared before the module.
                /// </summary>
                public static NameKey StartAt(Guid type, string name)
                {
                    return new NameKey(type, name, 0);
                }

				/// <summary>
				/// The key is stored in the surrogate's CacheExtraData on first use and reused
				/// afterwards. Remove therefore looks up with the same name and module values the
				/// entry was inserted with, even from a copied collection that shares the
				/// surrogate.
				/// </summary>
				public static NameKey KeyOf(KBObjectSurrogate surrogate)
				{
					BackgroundThreadCache.ObjectCollection.NameKey result;
					object o;
					if (surrogate.CacheExtraData.TryGetValue(BackgroundThreadCache.ObjectCollection.NameKey.CACHE_KEY, out o))
					{
						result = (BackgroundThreadCache.ObjectCollection.NameKey)o;
					}
					else
					{
						result = new BackgroundThreadCache.ObjectCollection.NameKey(surrogate.Type, surrogate.Name, surrogate.QualifiedName.ModuleKey.Id);
						surrogate.CacheExtraData[BackgroundThreadCache.ObjectCollection.NameKey.CACHE_KEY] = result;
					}
					return result;
				}

				/// <summary>
				/// Uses reference equality first, then compares fields with names lowercased,
				/// matching the order CompareTo uses.
				/// </summary>
				public override bool Equals(object obj)
				{
					bool result;
					if (base.Equals(obj))
					{
						result = true;
					}
                    else
                    {
                        var key = obj as NameKey;
                        if (key == null)
                        {
                            result = false;
                        }
                        else
                            result =
                                this.Type.Equals(key.Type) &&
                                this.ObjectName.ToLowerInvariant() == key.ObjectName.ToLowerInvariant() &&
                                this.Module.Equals(key.Module);
                    }
					return result;
				}

				public override int GetHashCode()
				{
					return this.Type.GetHashCode() ^ this.ObjectName.GetHashCode() ^ this.Module.GetHashCode();
				}

				/// <summary>
				/// A null argument sorts before this key (the method returns 1); a non-NameKey
				/// argument throws. Example: (T, "Alpha", 2) against (T, "alpha", 1) has equal
				/// lowercase names, so the module decides and the result is positive.
				/// </summary>
				public int CompareTo(object obj)
				{
                    if(obj != null && (!(obj is NameKey)))
                        throw new ArgumentException(Jalnora.Common.Resources.Messages.FormatCannotCompareTypes(this.GetType().Name, obj.GetType().Name));

				    var key = (NameKey)obj;
				    if (key == null)
				        return 1;

				    var compare = Type.CompareTo(key.Type);
				    if (compare != 0)
				        return compare;

				    compare = ObjectName.ToLowerInvariant().CompareTo(key.ObjectName.ToLowerInvariant());
				    if (compare != 0)
				        return compare;

				    compare = Module.CompareTo(key.Module);
				    if (compare != 0)
				        return compare;

				    return compare;
				}
			}

			private readonly BackgroundThreadCache m_Owner;

			/// <summary>
			/// Entity-key index used by Get and Remove. m_ObjectsByName holds the same surrogates
			/// in NameKey order, and Add and Remove keep both lists in step.
			/// </summary>
			private readonly SortedList<EntityKey, KBObjectSurrogate> m_Objects;

			private readonly SortedList<BackgroundThreadCache.ObjectCollection.NameKey, KBObjectSurrogate> m_ObjectsByName;

			public DateTime Timestamp
			{
				get;
				set;
			}

			public ObjectCollection(BackgroundThreadCache owner)
			{
				this.m_Owner = owner;
                this.m_Objects = new SortedList<EntityKey, KBObjectSurrogate>();
				this.m_ObjectsByName = new SortedList<ObjectCollection.NameKey, KBObjectSurrogate>();
			}

            /// <summary>
            /// Copies both sorted lists so the new collection can be edited without touching the
            /// source; the surrogate objects themselves are shared.
            /// </summary>
            public ObjectCollection(BackgroundThreadCache owner, ObjectCollection source)
            {
                this.m_Owner = owner;
                this.m_Objects = new SortedList<EntityKey, KBObjectSurrogate>(source.m_Objects);
                this.m_ObjectsByName = new SortedList<ObjectCollection.NameKey, KBObjectSurrogate>(source.m_ObjectsByName);
            }

			public IEnumerable<KBObjectSurrogate> GetAll()
			{
				// Values come in NameKey order: by type, then by case-insensitive name.
				return this.m_ObjectsByName.Values;
			}

			public IEnumerable<KBObjectSurrogate> GetAll(Guid type)
			{
				// The loop ends at the first entry of a different type, since one type's entries
				// are contiguous.
				var startKey = BackgroundThreadCache.ObjectCollection.NameKey.StartAt(type);
				// Math.Abs of a miss result is the insertion point, the first entry of the type;
				// an exact hit is used as is.
				for (int startPosition = Math.Abs(ListUtils.BinarySearch<NameKey, KBObjectSurrogate>(this.m_ObjectsByName, startKey)); 
                    startPosition < this.m_ObjectsByName.Count && this.m_ObjectsByName.Values[startPosition].Key.Type == type; 
                    startPosition++)
				{
				    yield return this.m_ObjectsByName.Values[startPosition];
				}
			}

            public IEnumerable<KBObjectSurrogate> GetByPartialName(Guid type, string partialName)
            {
                var startKey = NameKey.StartAt(type, partialName);
                // Stops at the first entry of another type or whose name no longer starts with the
                // prefix, ignoring case. Because the order lowercases names, matching names sit
                // together. For example, with "Alpha", "Cust", "customer" and "Delta" of one type,
                // prefix "cu" yields "Cust" and "customer" and stops at "Delta".
                for (int startPosition = Math.Abs(ListUtils.BinarySearch<NameKey, KBObjectSurrogate>(this.m_ObjectsByName, startKey));
                        startPosition < this.m_ObjectsByName.Count &&
                        this.m_ObjectsByName.Values[startPosition].Key.Type == type &&
                        this.m_ObjectsByName.Values[startPosition].Name.StartsWith(partialName, StringComparison.InvariantCultureIgnoreCase);
                        startPosition++)
                {
                    yield return this.m_ObjectsByName.Values[startPosition];
                }
            }

            public IEnumerable<KBObjectSurrogate> GetByPartialName(ICollection<string> namespaces, string partialName)
            {
                // An empty namespace collection selects every KB object type. Distinct keeps a
                // type from being scanned twice when several descriptors share an id. The result
                // is the per-type prefix runs chained lazily in descriptor order.
                return PackageManager.Manager.GetKBObjectDescriptors().
                    Where(descriptor => { return namespaces.Count == 0 || namespaces.Contains(descriptor.Namespace); }).
                    Select(descriptor => { return descriptor.Id; }).
                    Distinct().
                    SelectMany(type => GetByPartialName(type, partialName));
            }

			public IEnumerable<KBObjectSurrogate> GetByNamePattern(Guid type, string namePattern)
			{
			    var startKey = BackgroundThreadCache.ObjectCollection.NameKey.StartAt(type);
				int startPosition = Math.Abs(ListUtils.BinarySearch<NameKey, KBObjectSurrogate>(this.m_ObjectsByName, startKey));
				while (startPosition < this.m_ObjectsByName.Count && this.m_ObjectsByName.Values[startPosition].Key.Type == type)
				{
					// The pattern is tested against both name and description of every entry of
					// the type, because a pattern cannot use the sorted order the way a prefix
					// can.
					if (StringPatternHelper.MatchPattern(this.m_ObjectsByName.Values[startPosition].Name, this.m_ObjectsByName.Values[startPosition].Description, namePattern))
					{
                        yield return this.m_ObjectsByName.Values[startPosition];
					}
					startPosition++;
				}
			}

            public IEnumerable<KBObjectSurrogate> GetByNamePattern(IList<string> namespaces, string namePattern)
            {
                // Linear scan over every entry in name order. The pattern is tested first, then
                // the namespace, and an empty namespace list accepts any namespace.
                int startPosition = 0;
                while (startPosition < this.m_ObjectsByName.Count)
                {
                    var kbObject = m_ObjectsByName.Values[startPosition];
                    if (StringPatternHelper.MatchPattern(kbObject.Name, kbObject.Description, namePattern))
                    {
                        if (namespaces.Count == 0 || namespaces.Contains(kbObject.Namespace))
                        {
                            yield return this.m_ObjectsByName.Values[startPosition];
                        }
                    }
                    startPosition++;
                }
            }

			/// <summary>
			/// Returns the surrogate, or null when kbObject is null or the surrogate cannot be
			/// built (that exception is logged). An extension failure is logged and the object is
			/// still added. Extensions after the failing one are skipped for that object.
			/// </summary>
			public IKBObject Add(KBObject kbObject)
			{
                if (kbObject == null)
                    return null;

				KBObjectSurrogate surrogate;
				try
				{
					surrogate = new KBObjectSurrogate(kbObject);
				}
				catch (Exception ex)
				{
				    ExceptionManager.LogException(ex);
				    return null;
				}
				try
				{
					foreach (IKBObjectCacheExtension current in this.m_Owner.CacheExtensions)
					{
						current.CacheExtraData(kbObject, surrogate.CacheExtraData);
					}
				}
				catch (Exception ex2)
				{
				    ExceptionManager.LogException(ex2);
				}
				// Removing by entity key first drops the old name-index entry. Without it, a
				// renamed object would keep a stale entry under its old NameKey beside the new
				// one.
				this.Remove(surrogate.Key);
				this.m_Objects[surrogate.Key] = surrogate;
				this.m_ObjectsByName[ObjectCollection.NameKey.KeyOf(surrogate)] = surrogate;
				return surrogate;
			}

			public void Replace(KBObject kbObject)
			{
			    if (kbObject != null)
                    Add(kbObject);
			}

			public void Remove(EntityKey key)
			{
				KBObjectSurrogate kBObjectSurrogate;
				if (this.m_Objects.TryGetValue(key, out kBObjectSurrogate))
				{
					// The name entry is found through the key KeyOf stored when the surrogate was
					// added. An unknown key changes nothing.
					this.m_ObjectsByName.Remove(BackgroundThreadCache.ObjectCollection.NameKey.KeyOf(kBObjectSurrogate));
				}
				this.m_Objects.Remove(key);
			}

			/// <summary>
			/// Returns null when the key is absent.
			/// </summary>
			public IKBObject Get(EntityKey key)
			{
			    KBObjectSurrogate surrogate;
			    return m_Objects.TryGetValue(key, out surrogate) 
                    ? surrogate 
                    : null;
			}
		}
		/// <summary>
		/// Value a reload work item hands to EndReload: the new collection and the change details
		/// that are passed on to AfterReload.
		/// </summary>
		private class ReloadResults
		{
			public readonly BackgroundThreadCache.ObjectCollection Collection;

			public readonly UpdateCacheEventArgs Details;

			public ReloadResults(BackgroundThreadCache.ObjectCollection collection, UpdateCacheEventArgs details)
			{
				this.Collection = collection;
				this.Details = details;
			}
		}

		/// <summary>
		/// Guards the swap of m_Cache together with m_LastUpdate and m_Version.
		/// </summary>
		private readonly object m_Lock = new object();

		private readonly List<IKBObjectCacheExtension> m_CacheExtensions;

	    private readonly KBThreadPool m_ThreadPool;

		private KBModel m_Model;

		private BackgroundThreadCache.ObjectCollection m_Cache;

		private DateTime m_LastUpdate = DateTime.MinValue;

		private bool m_IsCanceled;

		/// <summary>
		/// Incremented on every assignment to Cache, including null, so a caller can detect a swap
		/// by comparing values.
		/// </summary>
		private int m_Version;

		/// <summary>
		/// Set only by FullReload when no snapshot exists, and cleared when that reload ends.
		/// </summary>
		private BackgroundThreadCache.TempCollection m_TempResults;

		public KBModel Model
		{
			get
			{
				return this.m_Model;
			}
		}

		public bool IsAvailable
		{
			get
			{
				// False before the first reload is published, after InvalidateAndFullReloadAsync
				// until the next one, and after Release.
				return this.Cache != null;
			}
		}

		public bool IsReloading
		{
			get
			{
				// True while the pool's only worker is running a reload.
				return m_ThreadPool.InUseThreads != 0;
			}
		}

		private IEnumerable<IKBObjectCacheExtension> CacheExtensions
		{
			get
			{
				return this.m_CacheExtensions;
			}
		}

		private ObjectCollection Cache
		{
			get
			{
				BackgroundThreadCache.ObjectCollection cache;
				object o;
                Monitor.Enter(o = this.m_Lock);
				try
				{
					cache = this.m_Cache;
				}
				finally
				{
                    Monitor.Exit(o);
				}
				return cache;
			}
			set
			{
				object o;
                Monitor.Enter(o = this.m_Lock);
				try
				{
					// SmartReload asks the model for changes starting at LastUpdate, so LastUpdate
					// is taken from the published collection's Timestamp. Null resets it to
					// MinValue.
					this.m_LastUpdate = (value != null)
                        ? value.Timestamp
                        : DateTime.MinValue;
					this.m_Cache = value;
					this.m_Version++;
				}
				finally
				{
                    Monitor.Exit(o);
				}
			}
		}

		public DateTime LastUpdate
		{
			get
			{
				return this.m_LastUpdate;
			}
		}

		public int Version
		{
			get
			{
				return this.m_Version;
			}
		}

		public event EventHandler<UpdateCacheEventArgs> AfterReload;

		public BackgroundThreadCache(KBModel model, IEnumerable<IKBObjectCacheExtension> cacheExtensions)
		{
			this.m_Model = model;
			// Extensions are copied into a private list, so later changes to the caller's sequence
			// do not affect the cache.
			this.m_CacheExtensions = new List<IKBObjectCacheExtension>();
			if (cacheExtensions != null)
			{
				this.m_CacheExtensions.AddRange(cacheExtensions);
			}

		    // A single worker means queued reloads run one after another and never touch
		    // m_TempResults or m_IsCanceled concurrently.
		    var config = new STPStartInfo
		    {
		        MaxWorkerThreads = 1
		    };

		    this.m_ThreadPool = new KBThreadPool(config);
		}

		public IEnumerable<IKBObject> GetAll()
		{
            // Being an iterator, this reads Cache when enumeration starts, not when the method is
            // called. The local keeps the whole enumeration on one collection even if a reload
            // swaps in another. Null yields nothing.
            var localCache = Cache;
            if (localCache == null)
                yield break;
            foreach (var obj in localCache.GetAll())
                yield return obj;
		}

		public IEnumerable<IKBObject> GetAll(Guid type)
		{
            var localCache = Cache;
            if (localCache == null)
                yield break;
            foreach (var obj in localCache.GetAll(type))
                yield return obj;
		}

        public IEnumerable<IKBObject> GetByPartialName(Guid type, string partialName)
        {
            var localCache = Cache;
            if (localCache == null)
                yield break;
            foreach (var obj in localCache.GetByPartialName(type, partialName))
                yield return obj;
        }

        public IEnumerable<IKBObject> GetByPartialName(IEnumerable<string> namespaces, string partialName)
        {
            var localCache = Cache;
            if (localCache == null)
                yield break;
            // The namespaces are copied into a List so the lookups can use Count and Contains on
            // it.
            foreach (var obj in localCache.GetByPartialName(new List<string>(namespaces), partialName))
                yield return obj;
        }

		public IEnumerable<IKBObject> GetByNamePattern(Guid type, string namePattern)
		{
		    var localCache = Cache;
            if (localCache == null)
                yield break;
            foreach (var obj in localCache.GetByNamePattern(type, namePattern))
                yield return obj;
		}

        public IEnumerable<IKBObject> GetByNamePattern(IEnumerable<string> namespaces, string namePattern)
        {
            var localCache = Cache;
            if (localCache == null)
                yield break;
            foreach (var obj in localCache.GetByNamePattern(new List<string>(namespaces), namePattern))
                yield return obj;
        }

		public IEnumerable<IKBObject> GetTemp(Predicate<IKBObject> condition)
		{
			// GetTemp is not an iterator, so this check runs at the call and throws when no
			// temporary load is under way. The returned enumerator keeps its TempCollection even
			// after FullReload clears the field.
			if (this.m_TempResults == null)
			{
				throw new InvalidOperationException(Messages.CacheNotLoading);
			}
			return this.m_TempResults.GetAll(condition);
		}

		public void CancelReload()
		{
			// FullReload and SmartReload reset the flag when they start, so a cancel issued before
			// a new item begins does not stop that item.
			this.m_IsCanceled = true;
            m_ThreadPool.Cancel();
		}

		public void FullReloadAsync()
		{
			// Any running reload is canceled before the new one is queued. The canceled item
			// either returns null or is rejected by EndReload, so its result is not published.
			this.CancelReload();
            m_ThreadPool.QueueWorkItem(FullReload, null, this.EndReload);
            m_ThreadPool.Start();
		}

		public void SmartReloadAsync()
		{
			this.CancelReload();
			m_ThreadPool.QueueWorkItem(SmartReload, null, this.EndReload);
            m_ThreadPool.Start();
		}

		public void InvalidateAndFullReloadAsync(KBModel model)
		{
			this.CancelReload();
			// Clearing Cache first makes the queued FullReload create a TempCollection, so GetTemp
			// works during the load, while the other queries return nothing until it finishes.
			this.Cache = null;
			this.m_Model = model;
			this.FullReloadAsync();
		}

		private object FullReload(object state)
		{
			this.m_IsCanceled = false;
			BackgroundThreadCache.ObjectCollection objectCollection = new BackgroundThreadCache.ObjectCollection(this);
		    // Timestamp is taken at the start, not the end. Changes committed while objects are
		    // being read fall after it, so the next SmartReload picks them up.
		    objectCollection.Timestamp = DateTime.UtcNow;
			if (this.m_Cache == null)
			{
				this.m_TempResults = new BackgroundThreadCache.TempCollection();
			}
			try
			{
                using (new ScopedModelObjectCache(CacheOptions.LimitSize(500)))
                {
                    foreach (KBObject current in this.Model.Objects.GetAll())
                    {
                        // A null result from Add (no surrogate could be built) is not streamed to
                        // GetTemp readers.
                        IKBObject iKBObject = objectCollection.Add(current);
                        if (iKBObject != null && this.m_TempResults != null)
                        {
                            this.m_TempResults.Add(iKBObject);
                        }
                        if (this.IsCanceled)
                        {
                            // Returning null on cancel leaves the previous snapshot in place,
                            // because EndReload ignores null results.
                            return null;
                        }
                    }
                }
				return new BackgroundThreadCache.ReloadResults(objectCollection, new UpdateCacheEventArgs(UpdateCacheEventArgs.UpdateType.Full));
			}
			finally
			{
				// FinishLoad here also runs on cancel or exception, which releases readers blocked
				// at the tail. Clearing the field makes later GetTemp calls throw.
				if (this.m_TempResults != null)
				{
					this.m_TempResults.FinishLoad();
					this.m_TempResults = null;
				}
			}
		}

		/// <summary>
		/// The cache copy is made lazily, on the first change that concerns a KB object. A run with
		/// no such change returns null and leaves the snapshot, LastUpdate and Version untouched. t
		/// starts at the old Timestamp and rises to the latest LastChange processed. For example,
		/// an old value of 100 ticks with changes at 150 and 120 ends at 150.
		/// </summary>
		private object SmartReload(object state)
		{
			this.m_IsCanceled = false;
			BackgroundThreadCache.ObjectCollection newCache = null;
			DateTime t = DateTime.MinValue;
			UpdateCacheEventArgs updateCacheEventArgs = null;
			Queue<EntityHistory> updateQueue = new Queue<EntityHistory>();

            using (new ScopedModelObjectCache())
		    {
                foreach (EntityHistory entityHistory in this.Model.GetChangesStartingAt(this.LastUpdate, EntityHistoryOptions.Committed))
                {
                    if (PackageManager.Manager.IsKBObject(entityHistory.Type))
                    {
                        if (newCache == null)
                        {
                            var cache = this.Cache;
                            newCache = new BackgroundThreadCache.ObjectCollection(this, cache);
                            updateCacheEventArgs = new UpdateCacheEventArgs(UpdateCacheEventArgs.UpdateType.Incremental);
                            t = cache.Timestamp;
                        }
                        // The changed entity is queued before its children, so the queue applies
                        // it first.
                        updateQueue.Enqueue(entityHistory);
                        if (entityHistory.Operation == Mode.Update)
                        {
                            // Children are found before ProcessUpdateQueue replaces the entity,
                            // because the check compares against the old surrogate still held in
                            // newCache.
                            this.SmartReloadUpdateChildren(newCache, entityHistory, updateQueue);
                        }
                        this.ProcessUpdateQueue(newCache, updateQueue, updateCacheEventArgs);
                        if (entityHistory.LastChange.Ticks > t.Ticks)
                        {
                            t = entityHistory.LastChange;
                        }
                    }
                    if (this.IsCanceled)
                    {
                        return null;
                    }
                }
		    }
			if (newCache == null)
			{
				return null;
			}
			newCache.Timestamp = t;
			return new BackgroundThreadCache.ReloadResults(newCache, updateCacheEventArgs);
		}

		/// <summary>
		/// Queues each child as an update when the object moved to another module, or when it is a
		/// Module whose name changed ignoring case. Each child gets the parent's change time, so
		/// its surrogate is rebuilt from the model. Nothing is queued if the object is missing from
		/// the model or from the cache. A cancel stops the queueing, but entries already queued are
		/// still processed.
		/// </summary>
		private void SmartReloadUpdateChildren(BackgroundThreadCache.ObjectCollection currentCache, EntityHistory entity, Queue<EntityHistory> updateQueue)
		{
			if (entity.Operation == Mode.Update)
			{
				var newObject = Model.Objects.Get(entity.Key);
				var oldObject = currentCache.Get(entity.Key);
				if (newObject == null || oldObject == null)
				{
					return;
				}
				if (newObject.ModuleKey != oldObject.ModuleKey || (newObject.Type == KBObjectClasses.Module && string.Compare(newObject.Name, oldObject.Name, StringComparison.InvariantCultureIgnoreCase) != 0))
				{
				    foreach (var child in this.Model.Objects.GetAllChildren(newObject))
				    {
				        var item = new EntityHistory(child.Key, entity.LastChange, Mode.Update);
				        updateQueue.Enqueue(item);
				        if (this.IsCanceled)
				        {
				            break;
				        }
				    }
				}
			}
		}

		/// <summary>
		/// Drains the queue in order. A Create for an object the model no longer has adds nothing,
		/// because Add returns null. An Update for a missing object is skipped by Replace and
		/// leaves the old entry. A Delete of an unknown key changes nothing. Every dequeued item is
		/// recorded in details, whether or not the cache changed.
		/// </summary>
		private void ProcessUpdateQueue(BackgroundThreadCache.ObjectCollection cache, Queue<EntityHistory> updateQueue, UpdateCacheEventArgs details)
		{
		    while (updateQueue.Count != 0)
		    {
		        var item = updateQueue.Dequeue();
		        switch (item.Operation)
		        {
		            case Mode.Create:
		                {
		                    var newObject = Model.Objects.Get(item.Key);
                            cache.Add(newObject);
		                    break;
		                }
		            case Mode.Update:
		                {
		                    var updatedObject = Model.Objects.Get(item.Key);
		                    cache.Replace(updatedObject);
		                    break;
		                }
		            case Mode.Delete:
		                {
		                    cache.Remove(item.Key);
		                    break;
		                }
		        }
		        details.Include(item);
		    }
		}

		private bool IsCanceled
		{
			get
			{
			    // Either this object's own flag or the pool's cancellation of the current work
			    // item stops a reload loop.
			    return (this.m_IsCanceled || this.m_ThreadPool.IsWorkItemCanceled);
			}
		}

		/// <summary>
		/// Publishes only a completed, uncanceled, non-null result, then raises AfterReload with
		/// its details. Any other outcome leaves the current snapshot and its Version as they were.
		/// </summary>
		private void EndReload(IWorkItemResult wir)
		{
			if (wir.IsCompleted && !wir.IsCanceled && wir.Result != null)
			{
				BackgroundThreadCache.ReloadResults res = (BackgroundThreadCache.ReloadResults)wir.Result;
				this.Cache = res.Collection;
				if (this.AfterReload != null)
				{
					this.AfterReload(this, res.Details);
				}
			}
		}

		/// <summary>
		/// Afterwards IsAvailable is false, GetTemp throws, and Model is null.
		/// </summary>
		public void Release()
		{
            m_Cache = null;
            m_TempResults = null;
            m_Model = null;
		}
	}
}
