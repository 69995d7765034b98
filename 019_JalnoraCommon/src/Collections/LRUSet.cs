using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
	/// <summary>
	/// A collection representing a Set that keeps all its elements in
	/// a Least Recently Used order.
	/// </summary>
	/// <typeparam name="T">The type of elements held by the LRU set</typeparam>
	public class LRUSet<T> : ICollection<T>
	{
		/// <summary>
		/// Order values by usage
		/// </summary>
		private readonly LinkedList<T> m_List;
		/// <summary>
		/// Quickly find values
		/// </summary>
		private readonly IDictionary<T, LinkedListNode<T>> m_Values;

		/// <summary>
		/// Creates a new LRU set
		/// </summary>
		public LRUSet()
			:this(0, EqualityComparer<T>.Default)
		{
		}

		/// <summary>
		/// Creates a new LRU set with properties that correspond to System.Collections.Generic.Dictionary
		/// </summary>
		/// <param name="capacity">Initial capacity</param>
		/// <param name="comparer">If not specified, uses the default comparer
		/// for T.  Since the implementation uses a Dictionary, null is not supported.
		/// </param>
		public LRUSet(int capacity, IEqualityComparer<T> comparer)
		{
			// m_List runs from most to least recently used, and m_Values maps each item to its
			// node. Every mutator updates both, so they always hold the same items.
			m_List = new LinkedList<T>();
			// A capacity of zero or less uses the dictionary's default initial size.
			m_Values = capacity <= 0 ?
				new Dictionary<T, LinkedListNode<T>>(comparer) :
				new Dictionary<T, LinkedListNode<T>>(capacity, comparer);
		}

		/// <summary>
		/// Add a new item to the LRU set
		/// </summary>
		/// <param name="item">The item to be added at the first position in the LRU.
		/// If the item already exists, the item is moved to the first position.</param>
		public void Add(T item)
		{
			LinkedListNode<T> node;
			// A new item goes to the front. An existing one reuses its node, so the dictionary
			// entry stays valid.
			if (!m_Values.TryGetValue(item, out node))
			{	// New item, add it
				m_Values.Add(item, m_List.AddFirst(item));
				return;
			}
			// An item already at the front is not moved.
			if (!ReferenceEquals(node, m_List.First))
			{	// Change the position in the LRU
				m_List.Remove(node);
				m_List.AddFirst(node);
			}
		}

		/// <summary>
		/// Clear all the items
		/// </summary>
		public void Clear()
		{
			m_Values.Clear();
			m_List.Clear();
		}

		/// <summary>
		/// Check whether an item is in the LRU set
		/// </summary>
		/// <param name="item">The item to test</param>
		/// <returns>True iff the item is in the LRU set</returns>
		public bool Contains(T item)
		{
			return m_Values.ContainsKey(item);
		}

		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (arrayIndex < 0 || arrayIndex + m_Values.Count > array.Length)
			{
				throw new ArgumentOutOfRangeException("arrayIndex");
			}
			// Items are copied from most to least recently used.
			foreach (T item in this)
			{
				array[arrayIndex++] = item;
			}
		}

		/// <summary>
		/// Gets the number of elements in the LRU set
		/// </summary>
		/// <value>the number of elements in the LRU set</value>
		public int Count
		{
			get { return m_Values.Count; }
		}

		bool ICollection<T>.IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Remove an item from the LRU
		/// </summary>
		/// <param name="item">The item to be removed</param>
		/// <returns>True iff the item existed in the LRU (True also means that the item was removed).
		///     False if the item was not found in the LRU.</returns>
		public bool Remove(T item)
		{
			LinkedListNode<T> node;
			if (!m_Values.TryGetValue(item, out node))
				return false;
			m_List.Remove(node);
			m_Values.Remove(item);
			return true;
		}

		/// <summary>
		/// Enumerates the LRU, from most recently used to least recently used
		/// </summary>
		/// <returns>An enumerator that goes from the most recently used to
		/// the least recently used</returns>
		public IEnumerator<T> GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Shrinks the collection down to a specified size,
		/// removing the least recently used items first.  You can
		/// optionally ask to keep certain items or to see items that
		/// were removed from the collection.
		/// </summary>
		/// <param name="newSize">The new size of the collection.
		/// Must be non-negative.  Set to 0 to clear the collection,
		/// or if the specified size is not less than the current size,
		/// no action will be taken.</param>
		/// <param name="keepPredicate">Given a collection item, returns
		/// true iff the item must be kept in the collection.
		/// Set to null if no items need to be kept.</param>
		/// <param name="removed">Each removed items will be passed to
		/// this delegate</param>
		public void ShrinkTo(int newSize,
			Func<T, bool> keepPredicate, Action<T> removed)
		{
			// A newSize of zero or less removes every item the predicate does not keep. Kept items
			// do not count toward the removals, so more than newSize items may remain.
			int extraCount = Count - newSize;
			if (extraCount <= 0)
				return;		// Nothing to do
			LinkedListNode<T> node = m_List.Last;
			// The predecessor is read before any removal, because a removed node no longer links
			// to its neighbour.
			LinkedListNode<T> previous = GetPrevious(node);
			while (node != null && extraCount > 0)
			{
				if (keepPredicate == null || !keepPredicate(node.Value))
				{
					--extraCount;
					// The callback runs before the item leaves the set.
					if (removed != null)
						removed(node.Value);
					m_List.Remove(node);
					m_Values.Remove(node.Value);
				}
				node = previous;
				previous = GetPrevious(node);
			}
		}
		private static LinkedListNode<T> GetPrevious(LinkedListNode<T> node)
		{
			return (node == null) ? null : node.Previous;
		}
	}
}
