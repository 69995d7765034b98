using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The first item, or the default of T when there is none.
        /// </summary>
        public static T FirstOf<T>(this IEnumerable<T> items)
        {
            foreach (T item in items)
                return item;
            return default(T);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            using (IEnumerator<T> enumerator = items.GetEnumerator())
                return !enumerator.MoveNext();
        }

        /// <summary>
        /// A sequence that runs the source once, when first enumerated, and then gives the items
        /// it kept.
        /// </summary>
        public static IEnumerable<T> ToLazy<T>(this IEnumerable<T> source)
        {
            return new LazyEnumerable<T>(source);
        }

        private sealed class LazyEnumerable<T> : IEnumerable<T>
        {
            private readonly Lazy<List<T>> m_Items;

            public LazyEnumerable(IEnumerable<T> source)
            {
                m_Items = new Lazy<List<T>>(() => new List<T>(source));
            }

            public IEnumerator<T> GetEnumerator()
            {
                return m_Items.Value.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
