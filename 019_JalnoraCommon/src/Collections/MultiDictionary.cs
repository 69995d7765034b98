using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
	/// <summary>
	/// A multi-value dictionary, i.e. each key may be related to multiple values
	/// </summary>
	/// <typeparam name="TKey">The type of the dictionary keys</typeparam>
	/// <typeparam name="TValue">The type of the dictionary values</typeparam>
    public class MultiDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// A key may map to an empty collection, because the indexer creates one on read and
        /// callers may empty it directly.
        /// </summary>
        private BaseDictionary<TKey, IBaseCollection<TValue>> m_Dictionary;

        /// <summary>
        /// Create a new multi-map
        /// </summary>
        public MultiDictionary()
        {
            m_Dictionary = new BaseDictionary<TKey, IBaseCollection<TValue>>();
        }

        /// <summary>
        /// Access data associated with a given key.
        /// If the key doesn't exist, a new empty collection is automatically created
        /// </summary>
		/// <param name="key">The key to return</param>
		/// <returns>The collection of values associated to this key. You may add or remove items
		/// to this collection</returns>
        public IBaseCollection<TValue> this[TKey key]
        {
            get
            {
                IBaseCollection<TValue> list;
                // Reading a missing key inserts it with a new empty collection. The returned
                // collection is live: changes to it change this dictionary.
                if (!m_Dictionary.TryGetValue(key, out list))
                {   // Create a new value
                    list = new BaseCollection<TValue>();
                    m_Dictionary[key] = list;
                }
                return list;
            }
        }

        /// <summary>
        /// All the keys of the multi-map
        /// </summary>
        public ICollection<TKey> Keys
        {
            // This may include keys whose collection is empty.
            get { return m_Dictionary.Keys; }
        }

		/// <summary>
		/// Check whether the key exists and has at least one value
		/// </summary>
		public bool ContainsKey(TKey key)
		{
			// Keys that only hold an empty collection count as absent.
			return m_Dictionary.ContainsKey(key) && ( m_Dictionary[key].Count > 0 );
		}

        /// <summary>
        /// Clear all the items in the multi-map
        /// </summary>
        public void Clear()
        {
            m_Dictionary.Clear();
        }

        /// <summary>
        /// Remove all the values associated to a key
        /// </summary>
        /// <param name="key">the key to remove</param>
        /// <returns>True iff the key was found (and removed)</returns>
        public bool Remove(TKey key)
        {
            // Returns true even when the key held an empty collection.
            return m_Dictionary.Remove(key);
        }

        /// <summary>
        /// Get all values in the collection, from all the keys
        /// </summary>
        public IEnumerable<TValue> Values
        {
            get
            {
                foreach (KeyValuePair<TKey, IBaseCollection<TValue>> keyValue in m_Dictionary)
                {
                    foreach (TValue value in keyValue.Value)
                    {
                        yield return value;
                    }
                }
            }
        }

        /// <summary>
        /// Add a value to a given key
        /// </summary>
        /// <param name="key">The key to update</param>
        /// <param name="value">The value to append. The value is added at the end of the dictionary,
        ///     after any other value for that key. This can be used for default ordering purposes, as
        ///     IEnumerable will return the values in their insertion order</param>
        public void Add(TKey key, TValue value)
        {
            // The indexer creates the collection on the first value for a key.
            this[key].Add(value);
        }

        /// <summary>
        /// Remove a given value for the specified key
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="value">The value to remove</param>
        /// <returns>True iff the key exists and has the value which removed. If the resulting
        ///     collection for that key becomes empty, the key is removed too from the dictionary</returns>
        public bool Remove(TKey key, TValue value)
        {
            IBaseCollection<TValue> collection;
            if (m_Dictionary.TryGetValue(key, out collection) && collection.Remove(value))
            {
                // Only this method drops a key once its last value goes. Removals made through the
                // indexer leave an empty entry.
                if (collection.Count == 0)
                {
                    m_Dictionary.Remove(key);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes a key, and all the values associated with that key
        /// </summary>
        /// <param name="key">The key to remove</param>
        public void Clear(TKey key)
        {
            IBaseCollection<TValue> collection;
            if (m_Dictionary.TryGetValue(key, out collection))
            {
                // The collection is detached, then cleared, so a reference earlier returned by the
                // indexer is affected as well.
                m_Dictionary.Remove(key);
                collection.Clear();
            }
        }

        /// <summary>
        /// If the key is in the collection, get its first value
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="value">The first value of the key, or default(TValue)</param>
        /// <returns>True iff there is at least one value associated with the key</returns>
        public bool TryGetFirstValue(TKey key, out TValue value)
        {
            // Checking ContainsKey first keeps the indexer from inserting an empty key, and it
            // ensures index 0 exists.
            if (ContainsKey(key))
            {
                value = this[key][0];
                return true;
            }
            value = default(TValue);
            return false;
        }

        /// <summary>
        /// Check if the collection has a given value
        /// </summary>
        /// <param name="value">The value to look for</param>
        /// <returns>True iff there is a key in the collection which has this value</returns>
        public bool ContainsValue(TValue value)
        {
            // A linear scan over the values of every key.
            foreach (KeyValuePair<TKey, IBaseCollection<TValue>> keyValue in m_Dictionary)
            {
                if (keyValue.Value.Contains(value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check if the collection has a given value per key
        /// </summary>
        /// <param name="key">The key to test</param>
        /// <param name="value">The value to look for</param>
        /// <returns>True iff there exists the <paramref name="key"/> key, and it has the
        /// <paramref name="value"/> value</returns>
        public bool ContainsValue(TKey key, TValue value)
        {
            // This does not go through the indexer, so a missing key is not created.
            return m_Dictionary.ContainsKey(key) && m_Dictionary[key].Contains(value);
        }

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        /// <summary>
        /// Enumerate all the key-value pairs of the multi-map
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            foreach (KeyValuePair<TKey, IBaseCollection<TValue>> keyValue in m_Dictionary)
            {
                // Values of one key come out in insertion order. Keys with empty collections yield
                // nothing.
                foreach (TValue value in keyValue.Value)
                {
                    yield return new KeyValuePair<TKey, TValue>(keyValue.Key, value);
                }
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
