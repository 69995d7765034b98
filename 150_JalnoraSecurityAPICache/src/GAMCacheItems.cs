/*
 * Stores string values by string key, up to a size limit, evicting the oldest-inserted key first.
 * itemsCache holds the values and itemsKeys records insertion order; every method that changes one
 * also changes the other. Each method locks the instance, and because Monitor locks are reentrant,
 * addCache and removeCachePattern can call removeCache while already holding the lock.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Security.API.Cache
{
    public class GAMCacheItems
    {
        /// <summary>
        /// Floor for setmaxitems; the constructor's default of 255 is above it.
        /// </summary>
        private const int minSize = 100;
        private int maxsize;
        private Dictionary<string, string> itemsCache = new Dictionary<string, string>();
        /// <summary>
        /// Insertion order, oldest first; index 0 is the eviction candidate.
        /// </summary>
        private List<string> itemsKeys = new List<string>();

        public GAMCacheItems()
        {
            this.maxsize = 255;
        }

        public void addCache(string Key, string Value)
        {
            
            lock (this)
            {
                if (!string.IsNullOrEmpty(Key))
                {
                    // Adding an existing key does nothing, so the first value stays until removed.
                    if (!this.itemsCache.ContainsKey(Key))
                    {
                        this.itemsCache[Key]= Value;
                        this.itemsKeys.Add(Key);

                        // At most one key is evicted per add. With maxsize 255, the 256th distinct
                        // key evicts itemsKeys[0]. If maxsize has been lowered, the count shrinks
                        // only when later adds occur.
                        if (this.itemsCache.Count > this.maxsize)
                        {
                            string tmp = this.itemsKeys[0];
                            this.removeCache(tmp);
                        }
                    }
                }
            }
        }

        public string getCached(string Key)
        {
            lock (this)
            {
                // A missing key yields an empty string, which callers cannot tell apart from a
                // stored empty value.
                if (!this.itemsCache.ContainsKey(Key))
                {
                    return string.Empty;
                }
                else
                {
                    return this.itemsCache[Key];
                }
            }
        }

        public void removeCache(string Key)
        {
            lock (this)
            {
                if(this.itemsCache.ContainsKey(Key))
                {
                    this.itemsCache.Remove(Key);
                    this.itemsKeys.Remove(Key);
                }
            }
        }

        public void removeCachePattern(string KeyPattern)
        {
            lock (this)
            {
                // Matches are gathered first because removing from itemsKeys while enumerating it
                // would throw.
                List<string> tmpKeys = new List<string>();
                foreach (string currKey in this.itemsKeys )
                {
                    // Ordinal, case-sensitive substring test; an empty pattern matches every key.
                    if(currKey.Contains(KeyPattern))
                    {
                        tmpKeys.Add(currKey);
                    }
                }

                foreach (string currKey in tmpKeys)
                {
                    this.removeCache(currKey);
                }
            }
        }

        public void restartCache()
        {
            lock (this)
            {
                this.itemsCache= new Dictionary<string, string>();
                this.itemsKeys = new List<string>();
            }
        }

        public void setmaxitems(int max)
        {
            lock (this)
            {
                // Values up to 100 become 100, so 50 gives 100 and 300 stays 300.
                if (max > minSize)
                {
                    this.maxsize = max;
                }
                else
                {
                    this.maxsize = minSize;
                }
            }
        }
    }
}
