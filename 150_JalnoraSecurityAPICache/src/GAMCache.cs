/*
 * Keeps a process-wide table of named caches, each a GAMCacheItems, and exposes static methods
 * that route a call to the cache with the given name. Any name not seen before gets a new empty
 * cache on first use, so every operation, reads included, first passes through checkInstance. The
 * table's lock only guards creation; each GAMCacheItems locks itself for its own operations.
 */
using System.Collections;


namespace Jalnora.Security.API.Cache
{
    public class GAMCache
    {
        static Hashtable Caches = new Hashtable();
        private static object SyncRoot = new object();

        public GAMCache()
        {
        }

        public static void addCache(string cacheName, string Key, string cachedRP)
        {
            checkInstance(cacheName).addCache(Key, cachedRP);
        }

        public static string getCached(string cacheName, string Key)
        {					
			return checkInstance(cacheName).getCached(Key);			
        }

        public static void removeCache(string cacheName, string Key)
        {
			checkInstance(cacheName).removeCache(Key);
        }

		public static void removeCachePattern(string cacheName, string KeyPattern)
		{
			checkInstance(cacheName).removeCachePattern(KeyPattern);
		}

        public static void restartCache(string cacheName)
        {
			checkInstance(cacheName).restartCache();
			
        }

        public static void setmaxitems(string cacheName, int max)
        {
            checkInstance(cacheName).setmaxitems(max);
        }

        /// <summary>
        /// Creates the cache under SyncRoot so two threads asking for the same new name end up
        /// sharing one instance. The cast then reads the table after the lock is released.
        /// </summary>
        private static GAMCacheItems checkInstance(string cacheName)
        {
            lock (SyncRoot)
            {
                if (!Caches.ContainsKey(cacheName))
                {
					Caches[cacheName] = new GAMCacheItems();					
                }
            }
            return (GAMCacheItems)Caches[cacheName];
        }
    }
}
