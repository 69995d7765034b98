using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Jalnora.Common.Collections
{
	/// <summary>
	/// A sub-range of an array
	/// </summary>
	/// <typeparam name="T">The type of the array items</typeparam>
	public sealed class SubArray<T> : IEnumerable<T>
	{
		/// <summary>
		/// The underlying ArraySegment object, which validates the range
		/// (such as verifying the range did not overflow).
		/// </summary>
		private ArraySegment<T> m_Array;

		/// <summary>
		/// Create a SubArray whose range is the entire array
		/// </summary>
		/// <param name="array">The underlying whole array</param>
		public SubArray(T[] array)
		{
			// ArraySegment rejects a null array and ranges that do not fit the array.
			m_Array = new ArraySegment<T>(array);
		}

		/// <summary>
		/// Create a SubArray that covers a given range of an existing array
		/// </summary>
		/// <param name="array">The underlying whole array</param>
		/// <param name="offset">The range offset (0-based)</param>
		/// <param name="length">The range length. Offset + Length may not exceed
		///     the whole array length</param>
		public SubArray(T[] array, int offset, int length)
		{
			m_Array = new ArraySegment<T>(array, offset, length);
		}

		/// <summary>
		/// Create a SubArray based on a SubArray.
		/// </summary>
		/// <param name="data">The SubArray on which to base this new object</param>
		/// <param name="offset">The offset in the data sub-array.
        ///     Relative to the start of that subarray. This affects the underlying array as well.</param>
		/// <param name="length">Maximum length of the subarray</param>
		public SubArray(SubArray<T> data, int offset, int length)
		{
			// The offset is relative to data's range, but the length is only checked against the
			// whole array. With data at offset 2, length 3, over 10 items, (data, 1, 5) covers
			// indices 3 to 7.
			m_Array = new ArraySegment<T>(data.m_Array.Array, data.Offset + offset, length);
		}

		/// <summary>
		/// The length of the array, i.e. range length.
		/// </summary>
		public int Length
		{
			get { return m_Array.Count; }
		}

		/// <summary>
		/// Access item at a given index, relative to the beginning of the range.
		/// </summary>
		public T this[int index]
		{
			// The index is relative to Offset: with Offset 4, this[1] reads Array[5].
			get { return m_Array.Array[m_Array.Offset + index]; }
		}

		/// <summary>
		/// Gets the range offset. 0 if the range covers the entire array
		/// </summary>
		/// <value>The range offset</value>
		public int Offset
		{
			get { return m_Array.Offset; }
		}

		/// <summary>
		/// Gets a string representation of the sub array
		/// </summary>
		/// <returns>A string object that represents the SubArray object.</returns>
		public override string ToString()
		{
			int end = this.Length;
			// The capacity assumes about three characters per item. Every item, the last one
			// included, is followed by a space.
			StringBuilder b = new StringBuilder(3 * end);
			for (int i=0; i<end; ++i)
			{
				b.AppendFormat("{0} ", this[i]);
			}
			return b.ToString();
		}

		/// <summary>
		/// Enumerate the items in the sub array
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			// Items are read from the underlying array at each step, so changes made to it during
			// enumeration show up.
			int count = Length;
			for (int i = 0; i < count; ++i)
			{
				yield return this[i];
			}
		}

        IEnumerator IEnumerable.GetEnumerator()
        {
			return GetEnumerator();
        }
    }
}
