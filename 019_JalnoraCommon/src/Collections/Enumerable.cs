using System;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// Lazy conversions over sequences.
    /// </summary>
    public static class Enumerable
    {
        /// <summary>
        /// Each item as TOutput, or null where an item is not one.
        /// </summary>
        public static IEnumerable<TOutput> Convert<TInput, TOutput>(IEnumerable<TInput> items) where TOutput : class
        {
            foreach (TInput item in items)
                yield return item as TOutput;
        }

        public static IEnumerable<TOutput> ConvertAll<TInput, TOutput>(IEnumerable<TInput> items, Converter<TInput, TOutput> converter)
        {
            foreach (TInput item in items)
                yield return converter(item);
        }
    }
}
