/*
 * Generic range and extreme-value helpers that compare with the type's default comparer. They give
 * an inclusive bounds test, a clamp, and the minimum or maximum of a sequence. Minimum and maximum
 * share one scan that is set by the sign of the comparison it looks for.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Resources;

namespace Jalnora.Common
{
    public static class Range
    {
        public static bool InRange<T>(T value, T min, T max)
        {
            Comparer<T> comparer = GetComparer<T>();

            // A null value is never in range, while a null min or max leaves that side open; for
            // example, InRange<int?>(3, null, 5) is true.
            if ((value != null) && 
                ((min == null) || (comparer.Compare(value, min) >= 0)) && 
                ((max == null) || (comparer.Compare(value, max) <= 0)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static T EnsureInRange<T>(T value, T min, T max)
        {
            Comparer<T> comparer = GetComparer<T>();

            // Bounds are inclusive, and a value at or past a bound returns that bound; for
            // example, EnsureInRange(12, 0, 10) gives 10.
            if (comparer.Compare(value, min) <= 0)
                return min;

            if (comparer.Compare(value, max) >= 0)
                return max;

            return value;
        }

        public static T Maximum<T>(IEnumerable<T> items)
        {
            return Bound(items, 1);
        }

        public static T Minimum<T>(IEnumerable<T> items)
        {
            return Bound(items, -1);
        }

        private static T Bound<T>(IEnumerable<T> items, int which)
        {
            bool first = true;
            Comparer<T> comparer = GetComparer<T>();

            T result = default(T);
            
            foreach (T item in items)
            {
                // Takes the first item, then replaces it only when the sign of the comparison
                // equals which (1 for maximum, -1 for minimum). Ties therefore keep the earliest
                // item: the maximum of 3, 7, 7, 2 is the first 7.
                if (first || (Math.Sign(comparer.Compare(item, result)) == which))
                {
                    result = item;
                }
                first = false;
            }

            // No item was seen, so an empty sequence throws instead of returning default(T).
            if (first)
                throw new ArgumentNullException("items");

            return result;
        }      

        private static Comparer<T> GetComparer<T>()
        {
            Comparer<T> comparer = Comparer<T>.Default;
            if (comparer == null)
                throw new ArgumentException(Messages.FormatTypeNoDefaultComparer(typeof(T).Name));

            return comparer;
        }
    }
}
