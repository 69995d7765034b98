using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Common.Helpers
{
    /// <summary>
    /// A cache of values scoped with a using statement. This can be used to cache temporary
    /// values within the context of a given method call.
    /// </summary>
    public class ScopedValuesCache : IDisposable
    {
        /// <summary>
        /// Each thread has its own ambient cache, so values set on one thread are not seen on
        /// another.
        /// </summary>
        [ThreadStatic]
        private static ScopedValuesCache s_CurrentThreadCache;

        /// <summary>
        /// Entries are keyed by object identity and then by value name, and the cache keeps those
        /// objects alive until it is cleared or disposed.
        /// </summary>
        private readonly IDictionary<object, IDictionary<string, object>> m_Cache = new Dictionary<object, IDictionary<string, object>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopedValuesCache"/> class.
        /// </summary>
        public ScopedValuesCache()
        {
            // Only the outermost cache becomes ambient. A nested instance adds nothing, and its
            // Dispose leaves the outer one in place.
            if (s_CurrentThreadCache == null)
            {
                s_CurrentThreadCache = this;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose must run on the same thread that created the instance, or the thread's cache
            // is not reset.
            if (s_CurrentThreadCache == this)
            {
                s_CurrentThreadCache = null;
            }
        }

        /// <summary>
        /// Sets the value of a field in the cache.
        /// </summary>
        /// <param name="obj">The object to cache a value for.</param>
        /// <param name="name">The name of the value.</param>
        /// <param name="value">The value.</param>
        public static void SetValue(object obj, string name, object value)
        {
            // With no ambient cache the value is dropped, so callers must not rely on it being
            // stored.
            if (Enabled)
            {
                IDictionary<string, object> values;
                if (!s_CurrentThreadCache.m_Cache.TryGetValue(obj, out values))
                {
                    // The per-object dictionary is created the first time a value is set and then
                    // reused.
                    values = s_CurrentThreadCache.m_Cache[obj] = new Dictionary<string, object>();
                }

                values[name] = value;
            }
        }

        /// <summary>
        /// Resets a cached value, removing it from the cache.
        /// </summary>
        /// <param name="obj">The object to reset the value for.</param>
        /// <param name="name">The name of the value to reset.</param>
        public static void ResetValue(object obj, string name)
        {
            IDictionary<string, object> values;
            if (Enabled && s_CurrentThreadCache.m_Cache.TryGetValue(obj, out values))
            {
                values.Remove(name);
            }
        }

        /// <summary>
        /// Tries the get a cached value.
        /// </summary>
        /// <typeparam name="T">The return type for the cached value.</typeparam>
        /// <param name="obj">The object to retrieve a cached value for.</param>
        /// <param name="name">The name of the value.</param>
        /// <param name="value">The value.</param>
        /// <returns>If a cached value was found for this object.</returns>
        public static bool TryGetValue<T>(object obj, string name, out T value)
        {
            IDictionary<string, object> values;
            if (Enabled && s_CurrentThreadCache.m_Cache.TryGetValue(obj, out values))
            {
                object tmpValue;
                bool contains = values.TryGetValue(name, out tmpValue);
                // A stored null returns true with default(T). A value of the wrong type throws
                // InvalidCastException.
                value = (contains && tmpValue != null) ? (T)tmpValue : default(T);
                return contains;
            }

            value = default(T);
            return false;
        }

        /// <summary>
        /// Determines whether an ambient cache has been set.
        /// </summary>
        public static bool Enabled
        {
            get { return s_CurrentThreadCache != null; }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public static void Clear()
        {
            if (Enabled)
            {
                s_CurrentThreadCache.m_Cache.Clear();
            }
        }

        /// <summary>
        /// Clears the cached values for the object.
        /// </summary>
        public static void ClearObject(object obj)
        {
            if (Enabled)
            {
                // Only this object's values are removed; all other cached values stay.
                s_CurrentThreadCache.m_Cache.Remove(obj);
            }
        }
    }
}
