using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Cache
{
    /// <summary>
    /// Represents a version of an <see cref="ICachedAccess{TKey,TValue}"/> implementation that uses a Least Recently Used (LRU) algorithm to free space
    /// for new cache elements.
    /// </summary>
    /// <typeparam name="Key">The type of the key.</typeparam>
    /// <typeparam name="Value">The type of the value.</typeparam>
    /// <remarks>This version of cache uses a linked list and a dictionary to store the cached elements. The head of the linked list always points
    /// to the most recently used element while the tail of the linked list always points to the less recently used element. When the cache is out
    /// of space, it removes the tail objects of the cache to make place for the new elements. If the maximum is set to zero, the cache has an infinite
    /// size and will never remove an object and fill up the RAM of the PC.</remarks>
    public class MRUCache<Key, Value> : ICachedAccess<Key, Value>, IObjectSource<Key, Value>
    {
        /// <summary>
        /// Represents a pair consisting of a key and a value.
        /// </summary>
        private struct Pair
        {
            /// <summary>
            /// The key.
            /// </summary>
            public Key key;

            /// <summary>
            /// The value.
            /// </summary>
            public Value value;
        }

        /// <summary>
        /// The list: head of the list always contains the most recently used (MRU) item.
        /// </summary>
        private LinkedList<Pair> m_list;

        /// <summary>
        /// The map that maps the keys to the LinkedList nodes; a map entry containing a null value is a negative entry indicating that the object was not found.
        /// </summary>
        private Dictionary<Key, LinkedListNode<Pair>> m_map;

        /// <summary>
        /// The source of the cached items.
        /// </summary>
        private IObjectSource<Key, Value> m_source;

        /// <summary>
        /// The maximum size of the cache.
        /// </summary>
        private int m_maxSize;

        /// <summary>
        /// Initializes a new instance of the <see cref="MRUCache{Key, Value}"/> class.
        /// </summary>
        /// <param name="source">The source that will be used when an object is not found in the cache.</param>
        public MRUCache(IObjectSource<Key, Value> source)
            : this(source, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MRUCache{Key, Value}"/> class.
        /// </summary>
        /// <param name="source">The source that will be used when an object is not found in the cache.</param>
        /// <param name="maxSize">The maximum size of the cache; zero indicates an infinite cache size.</param>
        public MRUCache(IObjectSource<Key, Value> source, int maxSize)
            : this(source, maxSize, 100)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MRUCache{Key, Value}"/> class.
        /// </summary>
        /// <param name="source">The source that will be used when an object is not found in the cache.</param>
        /// <param name="maxSize">The maximum size of the cache; zero indicates an infinite cache size.</param>
        /// <param name="initialSize">The initial size of the cache; recommended at maxSize / 2</param>
        public MRUCache(IObjectSource<Key, Value> source, int maxSize, int initialSize)
        {
            // maxSize is not validated. Zero means no limit, and a negative value makes MakeRoom
            // remove nothing since mustBeFreed is then never positive.
            m_list = new LinkedList<Pair>();
            // initialSize only presizes the map, and the dictionary constructor throws if it is
            // negative.
            m_map = new Dictionary<Key, LinkedListNode<Pair>>(initialSize);

            m_source = source;
            m_maxSize = maxSize;
        }

        /// <summary>
        /// Retrieves the current filled size of the cache.
        /// </summary>
        /// <returns></returns>
        private int CurrentSize()
        {
            return m_list.Count;
        }

        /// <summary>
        /// Makes room for one more element in the cache.
        /// </summary>
        private void MakeRoom()
        {
            MakeRoom(1);
        }

        /// <summary>
        /// Makes room for <paramref name="roomNeeded"/> elements in the cache.
        /// </summary>
        /// <param name="roomNeeded">The amount of elements to make space for.</param>
        private void MakeRoom(int roomNeeded)
        {
            if (m_maxSize == 0)
            {
                //infinite cache size == no limit == no need to make room.
                return;
            }

            //determine how many space we need to free up in the cache to accommodate for our new elements
            int mustBeFreed = (CurrentSize() + roomNeeded) - m_maxSize;
            // Caps the count so eviction never loops more than m_maxSize times. For example, with
            // max 10, 10 stored and 15 needed, 15 is cut to 10. RemoveLRU stops on an empty list
            // anyway.
            if (mustBeFreed >= m_maxSize)
            {
                //we must free up the size of the cache or more - simply empty the cache
                mustBeFreed = m_maxSize; //less computation than CurrentSize() + roomNeeded
            }

            //determine which items from the cache we must remove to free up the space we need
            for (int totalRemoved = mustBeFreed; totalRemoved > 0; --totalRemoved)
            {
                //free up one element at a time from the cache
                RemoveLRU();
            }
        }

        /// <summary>
        /// Adds the specified key and value to the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        private void AddToCache(Key key, Value value)
        {
            // Room is made before insertion, so the list never exceeds m_maxSize. Negative entries
            // take no list slot, so they are never evicted and the map can grow beyond m_maxSize.
            MakeRoom();

            Pair node;
            node.key = key;
            node.value = value;

            LinkedListNode<Pair> link = m_list.AddFirst(node);
            // The indexer overwrites, so if key was already present its old node would stay in the
            // list as an orphan. Callers only add keys that IsAlreadyInCache did not find.
            m_map[key] = link;
        }

        /// <summary>
        /// Adds a negative caching result to the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        private void AddNegativeToCache(Key key)
        {
            // A negative entry has no list node, so Reset or ResetAll is the only way it is
            // cleared.
            m_map[key] = null; //indicates a negative caching result
        }

        /// <summary>
        /// Determines whether the specified key is already in the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value associated to the key.</param>
        /// <param name="isNegative">if set to <c>true</c> the key indicates a negative caching
        /// result in which case the value is set to the default value of the type.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified key]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsAlreadyInCache(Key key, out Value value, out bool isNegative)
        {
            // Defaults are set before the lookup so both out parameters are defined on the early
            // return.
            isNegative = true;
            value = default(Value);

            //try to retrieve the element from the map
            LinkedListNode<Pair> link;
            if (!m_map.TryGetValue(key, out link))
            {
                //could not retrieve the element - the element is not in the cache
                return false;
            }

            //determine if this is a negative caching result
            isNegative = (link == null);
            // Only positive hits change recency, since negative entries are not in the list.
            if (!isNegative)
            {
                //set the value for the dude that wants it
                value = link.Value.value;

                //important: we just accessed link - mark it as the MRU
                MarkAsMRU(key, link);
            }

            return true;
        }

        /// <summary>
        /// Marks the LinkedList node as the Most Recently Used.
        /// </summary>
        /// <param name="pos">The position.</param>
        private void MarkAsMRU(Key key, LinkedListNode<Pair> pos)
        {
            //don't move if it is already the front
            if (pos != m_list.First)
            {
                // The node is moved itself rather than copied, so the map entry still points to it
                // and stays valid.
                m_list.Remove(pos);
                m_list.AddFirst(pos);
            }
        }

        /// <summary>
        /// Removes the Least Recently Used item from the cache.
        /// </summary>
        private void RemoveLRU()
        {
            LinkedListNode<Pair> lru = m_list.Last;
            if (lru == null)
            {
                //there is nothing to be removed
                return;
            }

            //remove the element from the list
            m_map.Remove(lru.Value.key);
            m_list.RemoveLast();
            OnRemoveValue(lru.Value.value);
        }

        /// <summary>
        /// Gets called when a value gets removed from the cache; can be used to free unmanaged resources if needed.
        /// </summary>
        /// <param name="value">The value that is going to be removed from the cache.</param>
        protected virtual void OnRemoveValue(Value value)
        {
        }

        #region ICachedAccess<Key,Value> Members

        /// <summary>
        /// Resets the value associated to the specified key from the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <remarks>The next invocation of the <see cref="Get"/> method will retrieve the value from the source.</remarks>
        public void Reset(Key key)
        {
            //try to find the element in the map
            LinkedListNode<Pair> node;
            if (!m_map.TryGetValue(key, out node))
            {
                //element is not in the cache
                return;
            }

            //element is in the cache - remove from both the map and the list
            if (node != null)
            {
                // For a negative entry there is no list node and no value to release, so only the
                // map entry is removed.
                m_list.Remove(node);
                OnRemoveValue(node.Value.value);
            }
            m_map.Remove(key);
        }

        /// <summary>
        /// Resets the complete cache.
        /// </summary>
        /// <remarks>The next invocation of the <see cref="Get"/> method will retrieve the value from the source.</remarks>
        public void ResetAll()
        {
            // Values are released from least to most recently used. Negative entries in the map
            // are dropped only by the Clear that follows.
            while (m_list.First != null)
            {
                LinkedListNode<Pair> item = m_list.Last;
                m_list.Remove(item);
                OnRemoveValue(item.Value.value);
            }

            m_map.Clear();
        }

        #endregion

        #region IObjectSource<Key,Value> Members

        /// <summary>
        /// Gets the object associated to the specified key; first tries to retrieve it from the cache; if not found
        /// it is retrieved from the source set in the constructor of this object.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool Get(Key key, out Value value)
        {
            bool isNegative;
            // A cached negative result returns false without asking the source again until Reset
            // or ResetAll.
            if (IsAlreadyInCache(key, out value, out isNegative))
            {
                //read from cache
                return !isNegative;
            }

            //always call the source again and check for negative and positive caching results
            //note: travel byval pattern - do not user 'ref' for `value' because when Get returns false `value' must be the default value
            if (m_source.Get(key, out value))
            {
                AddToCache(key, value);
                return true;
            }
            else
            {
                AddNegativeToCache(key);
                return false;
            }
        }
        #endregion
    }
}
