/*
 * Reads custom attributes, inherited ones included, from reflection providers, keeping the result
 * per attribute type and provider in a static cache so that repeated lookups skip reflection. The
 * object overload reaches the cached path through the instance's runtime type. The MethodInfo
 * overloads are more specific, so they win overload resolution for methods and read the attributes
 * again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Jalnora.Common.Helpers.Generics
{
    public class TypeInformation
    {
        public static IEnumerable<TAttribute> GetAttributes<TAttribute>(ICustomAttributeProvider obj)
            where TAttribute : Attribute
        {
            return InfoCache<TAttribute>.Get(obj);
        }

        /// <summary>
        /// One cache per attribute type, filled lazily per provider including inherited attributes.
        /// The dictionary is read and filled under its lock (the comparer checks parts on the thread
        /// pool); the attributes themselves are read outside it.
        /// </summary>
        private static class InfoCache<TAttribute>
            where TAttribute : Attribute
        {
            private static readonly IDictionary<ICustomAttributeProvider, IEnumerable<TAttribute>> s_Cache = new Dictionary<ICustomAttributeProvider, IEnumerable<TAttribute>>();

            public static IEnumerable<TAttribute> Get(ICustomAttributeProvider obj)
            {
                IEnumerable<TAttribute> result;

                bool found;
                lock (s_Cache)
                    found = s_Cache.TryGetValue(obj, out result);

                // Two threads that miss at the same time both read the attributes; storing through
                // the indexer rather than Add lets the later one overwrite instead of throwing.
                if (!found)
                {
                    object[] attributes = obj.GetCustomAttributes(typeof(TAttribute), true);

                    if (attributes.Length > 0)
                    {
                        // The cast expects the returned array to be a TAttribute[] at runtime; a
                        // plain object[] would throw InvalidCastException here.
                        result = (TAttribute[])attributes;
                    }
                    else
                    {
                        // Empty results are cached too, so a provider without the attribute is not
                        // queried again.
                        result = Enumerable.Empty<TAttribute>();
                    }

                    lock (s_Cache)
                        s_Cache[obj] = result;
                }

                return result;
            }
        }

        public static TAttribute GetAttribute<TAttribute>(object obj)
            where TAttribute : Attribute
        {
            // A null object yields null rather than throwing.
            return obj != null 
                ? GetAttribute<TAttribute>(obj.GetType()) 
                : default(TAttribute);
        }

        public static TAttribute GetAttribute<TAttribute>(ICustomAttributeProvider obj)
            where TAttribute : Attribute
        {
            return GetAttributes<TAttribute>(obj).FirstOrDefault();
        }

        public static IEnumerable<TAttribute> GetAttributes<TAttribute>(MethodInfo type)
            where TAttribute : Attribute
        {
            object[] attributes = type.GetCustomAttributes(typeof(TAttribute), true);
            return attributes.Cast<TAttribute>();
        }

        public static TAttribute GetAttribute<TAttribute>(MethodInfo type)
            where TAttribute : Attribute
        {
            return GetAttributes<TAttribute>(type).FirstOrDefault();
        }
    }
}
