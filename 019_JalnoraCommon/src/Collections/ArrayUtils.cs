using System;

namespace Jalnora.Common.Collections
{
    public static class ArrayUtils
    {
        private static class EmptyArray<T>
        {
            public static readonly T[] Value = new T[0];
        }

        /// <summary>
        /// One shared empty array per type.
        /// </summary>
        public static T[] Empty<T>()
        {
            return EmptyArray<T>.Value;
        }

        public static T[] Concat<T>(T[] first, T[] second)
        {
            T[] result = new T[first.Length + second.Length];
            Array.Copy(first, result, first.Length);
            Array.Copy(second, 0, result, first.Length, second.Length);
            return result;
        }

        /// <summary>
        /// The items from start to the end.
        /// </summary>
        public static T[] Slice<T>(T[] array, int start)
        {
            return Slice(array, start, array.Length - start);
        }

        public static T[] Slice<T>(T[] array, int start, int length)
        {
            T[] result = new T[length];
            Array.Copy(array, start, result, 0, length);
            return result;
        }

        public static void ForEach<T>(T[] array, Action<T> action)
        {
            Array.ForEach(array, action);
        }
    }
}
