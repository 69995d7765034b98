using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Jalnora.Common.Collections
{
    /// <summary>
	/// Utility for Lists and IList
	/// </summary>
	public static class ListUtils
	{
		/// <summary>
		/// Copy elements from one list to another
		/// </summary>
		/// <param name="source">Source list</param>
		/// <param name="destination">Destination list</param>
		/// <typeparam name="SourceType">Type of the elements of the source list</typeparam>
		/// <typeparam name="DestinationType">Type of the elements of the destination list</typeparam>
		public static void Copy<SourceType, DestinationType>(List<SourceType> source, List<DestinationType> destination)
			where DestinationType : SourceType
		{
			// Only items whose runtime type is DestinationType are appended; others, and null
			// items, are skipped. The destination is not cleared first, and source order is kept.
			foreach (SourceType item in source)
			{
				if (item is DestinationType)
					destination.Add((DestinationType)item);
			}
		}

		/// <summary>
		/// Check the intersection of 2 lists is not an empty set
		/// </summary>
		/// <param name="list1">first list</param>
		/// <param name="list2">second list</param>
        /// <typeparam name="T">Type of the element of the list</typeparam>
        /// <returns>true if intersection of list1 and list2 contains at least one element.
        /// false otherwise</returns>
        public static bool IsIntersectionNonEmpty<T>(IList<T> list1, IList<T> list2)
        {
            // Stops at the first shared element, so the cost is at most list1.Count times a
            // Contains scan of list2. Both lists must be non-null.
            foreach (T t1 in list1)
            {
                if (list2.Contains(t1))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Intersect 2 lists
        /// </summary>
        /// <param name="list1">first list</param>
        /// <param name="list2">second list</param>
        /// <typeparam name="T">Type of the element of the list</typeparam>
        /// <returns>A list of all elements in list1 which are also in list2.</returns>
        public static IList<T> Intersect<T>(IList<T> list1, IList<T> list2)
        {
            // A new list is always returned, never null. It is empty when either input is null or
            // empty.
            List<T> result = new List<T>();

            if (list1 == null || list2 == null || list1.Count == 0 || list2.Count == 0)
                return result;

            // Result order and duplicates follow list1, e.g. [1,1,2] with [1] gives [1,1].
            foreach (T t1 in list1)
            {
                if (list2.Contains(t1))
                    result.Add(t1);
            }

            return result;
        }
        /// <summary>
        /// Difference b/w 2 lists
        /// </summary>
        public static IList<T> Difference<T>(IList<T> list1, IList<T> list2)
        {
            List<T> result = new List<T>();

            // A null or empty list1 gives an empty result. A null list2 counts as empty, so the
            // result is then a copy of list1.
            if (list1 == null || list1.Count == 0)
                return result;

            foreach (T t1 in list1)
            {
                // Every occurrence in list1 is tested on its own, e.g. [1,2,2,3] minus [2] gives
                // [1,3].
                if (list2 == null || !list2.Contains(t1))
                    result.Add(t1);
            }
            return result;
        }
		/// <summary>
		/// Check if a list contains all the elements in another list
		/// </summary>
		/// <typeparam name="T">Type of the items in the list</typeparam>
		/// <param name="container">The list containing the items</param>
		/// <param name="contained">The list of items that shuld be contained</param>
		/// <returns>True if <paramref name="container"/> contains all the element of <paramref name="contained"/>, 
		/// false otherwise.</returns>
		public static bool ContainsAll<T>(IList<T> container, IList<T> contained)
		{
			// A null contained list counts as the empty set. It is checked first, so (null, null)
			// gives true.
			if (contained == null)
				return true;

			if (container == null)
				return false;

			// Multiplicity is ignored: [1] contains all of [1,1].
			foreach (T item in contained)
			{
				if (!container.Contains(item))
					return false;
			}
			return true;
		}

        /// <summary>
        /// Check if the two lists contain the same elements (disregards order)
        /// </summary>
        /// <param name="list1">first list</param>
        /// <param name="list2">second list</param>
        /// <typeparam name="T">Type of the element of the list</typeparam>
        /// <returns>true iff two lists have the exact same set of elements</returns>
        public static bool SameElements<T>(this IList<T> list1, IList<T> list2)
        {
            if (list1 == null && list2 == null)
                return true;

			if (list1 == null || list2 == null)
				return false;

            // Equal counts plus containment both ways do not compare multiplicity: [1,1,2] and
            // [1,2,2] give true.
            if (list1.Count != list2.Count)
                return false;

            foreach (T t1 in list1)
            {
                if (!list2.Contains(t1))
                    return false;
            }
            foreach (T t2 in list2)
            {
                if (!list1.Contains(t2))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Compare two lists based on the ordering of their items (elements should support the Equals method)
        /// </summary>
        /// <param name="list1">the first list</param>
        /// <param name="list2">the second list</param>
        /// <typeparam name="T">Type of the element of the list</typeparam>
        /// <returns>true iff <c>list1</c> and <c>list2</c> contain the same items in the same order (or are both null)</returns>
        public static bool SameList<T>(IList<T> list1, IList<T> list2)
        {
            if (list1 == null && list2 == null)
                return true;

            if (list1 == null || list2 == null)
                return false;

            if (list1.Count != list2.Count)
                return false;

            for (int i = 0; i < list1.Count; i++)
            {
                // Null-safe: a position matches when both items are null. Equals is only called on
                // a non-null item from list1.
                if (!((list1[i] == null) == (list2[i] == null)) ||
                    (list1[i] != null && !list1[i].Equals(list2[i])))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Search for a given key in the sorted list.
        /// </summary>
        /// <param name="list">The list where we look for the key</param>
        /// <param name="key">The search key</param>
        /// <typeparam name="TKey">The type of the key in the sorted list</typeparam>
        /// <typeparam name="TValue">The type of the value in the sorted list</typeparam>
        /// <returns>The index in the sorted list if the value is found.
        /// If the value is not present, the negated index where the value should be inserted to
        /// maintain the sorted order, so Math.Abs of the result is the position of the first key
        /// equal or greater (its callers read it so).
        /// </returns>
        public static int BinarySearch<TKey,TValue>(SortedList<TKey, TValue> list, TKey key)
		{
			// Keys must already be ordered by list.Comparer. A missing key returns
			// -insertionIndex. For keys [10,20,30], key 25 gives -2, and key 5 gives 0.
			int lo = 0;
            int hi = list.Count - 1;
			// If length == 0, hi == -1, and loop will not be entered
			while (lo <= hi)
			{
			// PERF: hi - lo cannot overflow because lo and hi are both
			// non-negative, and hi is guaranteed not to be negative by the
			// loop condition.
				int i = lo + ((hi - lo) >> 1);
                int order = list.Comparer.Compare(list.Keys[i], key);

				if (order == 0)
					return i;

				if (order < 0)
					lo = i + 1;

				else
					hi = i - 1;
			}

			// lo is where the key would be inserted. It ranges from 0 to Count.
			return -lo;
		}

        #region Stable sort
        /// <summary>
        /// A stable and iterative version of quicksort. Stability requires the creation of a parallel array of
        /// original indices, which will occupy extra space.
        /// </summary>
        public static void StableSort<T>(IList<T> list, IComparer<T> comparer)
        {
            if (list == null)
            {
                // Arguments are checked before any element moves, so a failed call leaves the list
                // untouched.
                throw new ArgumentNullException("list");
            }
            if (comparer == null)
            {
                throw new ArgumentNullException("comparer");
            }
            // Create a parallel array of references to the original indices. This array is used to obtain sort stability.
            int[] originalIndices = new int[list.Count];
            // lowIndex first drives the fill loop. It is later reused to hold the pivot's original
            // index during partitioning.
            int lowIndex;
            // Assign the parallel array of indices.
            for (lowIndex = 0; lowIndex < originalIndices.Length; lowIndex++)
            {
                originalIndices[lowIndex] = lowIndex;
            }
            // The larger part is always pushed and the smaller one sorted next. Each pending run
            // is therefore at most half its parent, so the depth stays under log2(Count) and 32
            // slots fit any int count.
            int[] runPointer = new int[32]; // beginning of run, maintain stages of division
            int[] endPointer = new int[32]; // end of run
            int runSize = 0;
            int minElementIndex = 0;
            // With 0 or 1 items the run is already empty (min >= high) and the stack is empty, so
            // the loop exits at once.
            int highIndex = list.Count - 1;
            while (true)
            {
                // The last two elements need to be swapped.
                if (minElementIndex == highIndex - 1)
                {
                    T first = list[minElementIndex];
                    int firstOriginalIndex = originalIndices[minElementIndex];
                    T second = list[highIndex];
                    int secondOriginalIndex = originalIndices[highIndex];
                    int result = comparer.Compare(first, second);
                    int comparison = result;
                    // Ties are broken by original index. Items therefore compare as (value,
                    // original index), which makes the quicksort stable.
                    if (result > 0 || (comparison == 0 && firstOriginalIndex > secondOriginalIndex))
                    {
                        // Swap the parallel set of indices. Required for sort stability.
                        list[highIndex] = first;
                        originalIndices[highIndex] = firstOriginalIndex;
                        // Exchange the two items.
                        list[minElementIndex] = second;
                        originalIndices[minElementIndex] = secondOriginalIndex;
                    }
                    // Setting min to high marks the run as done, so the next pass pops a pending
                    // run.
                    minElementIndex = highIndex;
                }
                else
                {
                    // Median of three: left, middle and right are ordered among themselves by
                    // (value, original index) before anything is written back.
                    if (minElementIndex < highIndex)
                    {
                        // Find a "middle" element between the two extremes.
                        int middleIndex = minElementIndex + ((highIndex - minElementIndex) >> 1);
                        T left = list[minElementIndex]; // smallest element
                        T middle = list[middleIndex]; // "middle" element
                        T right = list[highIndex]; // largest element
                        T temp;
                        // Original index nodes
                        int leftOriginalIndex = originalIndices[minElementIndex];
                        int middleOriginalIndex = originalIndices[middleIndex];
                        int rightOriginalIndex = originalIndices[highIndex];
                        // Adaptive step to reduce moves
                        int result = comparer.Compare(left, middle);
                        int comparison = result;
                        if (result > 0 || (comparison == 0 && leftOriginalIndex > middleOriginalIndex))
                        {
                            // Exchange items
                            temp = left;
                            left = middle;
                            middle = temp;
                            // Exchange their original indices too
                            int originalTemp = leftOriginalIndex;
                            leftOriginalIndex = middleOriginalIndex;
                            middleOriginalIndex = originalTemp;
                        }
                        result = comparer.Compare(left, right);
                        comparison = result;
                        // Here right precedes left and left precedes middle, so the three rotate
                        // into right, left, middle.
                        if (result > 0 || (comparison == 0 && leftOriginalIndex > rightOriginalIndex))
                        {
                            // Exchange items.
                            temp = right;
                            right = middle;
                            middle = left;
                            left = temp;
                            // Exchange their original indices too
                            int originalTemp = rightOriginalIndex;
                            rightOriginalIndex = middleOriginalIndex;
                            middleOriginalIndex = leftOriginalIndex;
                            leftOriginalIndex = originalTemp;
                        }
                        else
                        {
                            // Adaptive step to reduce moves.
                            result = comparer.Compare(middle, right);
                            comparison = result;
                            if (result > 0 || (comparison == 0 && middleOriginalIndex > rightOriginalIndex))
                            {
                                // Exchange items
                                temp = middle;
                                middle = right;
                                right = temp;
                                // Exchange their original indices too
                                int originalTemp = middleOriginalIndex;
                                middleOriginalIndex = rightOriginalIndex;
                                rightOriginalIndex = originalTemp;
                            }
                        }
                        // Special handling if there are ony three elements
                        if (minElementIndex == highIndex - 2)
                        {
                            list[minElementIndex] = left;
                            list[middleIndex] = middle;
                            list[highIndex] = right;
                            // Maintain indices to achieve stability.
                            originalIndices[minElementIndex] = leftOriginalIndex;
                            originalIndices[middleIndex] = middleOriginalIndex;
                            originalIndices[highIndex] = rightOriginalIndex;
                            minElementIndex = highIndex;
                            continue;
                        }
                        // Place the pivot at the end of the list, since it may get swapped.
                        list[minElementIndex] = left;
                        // Maintain indices to achieve stability.
                        originalIndices[minElementIndex] = leftOriginalIndex;
                        // Place some keeper elements.
                        list[middleIndex] = right;
                        // Maintain indices to achieve stability.
                        originalIndices[middleIndex] = rightOriginalIndex;
                        // After these writes, the smallest item is at the low end and the largest
                        // sits at the middle. They stop the right and left scans without bounds
                        // checks. The median goes to the high end as pivot, cached in temp, with
                        // its original index in lowIndex.
                        list[highIndex] = temp = middle;
                        // Maintain indices
                        originalIndices[highIndex] = lowIndex = middleOriginalIndex;
                        // Begin "Hoare Partition"
                        int partitionLeftIndex = minElementIndex;
                        int partitionRightIndex = highIndex;

                        T item;
                        int originalItemIndex;
                        while (true)
                        {
                            partitionLeftIndex++;
                            item = list[partitionLeftIndex];
                            originalItemIndex = originalIndices[partitionLeftIndex];
                            // The left scan passes items that come before the pivot in (value,
                            // original index) order.
                            if ((comparison = comparer.Compare(item, temp)) >= 0)
                            {
                                // An equal item that was originally earlier belongs left of the
                                // pivot, so it stays put.
                                if (comparison == 0 && originalItemIndex < lowIndex)
                                {
                                    // Retain sort stability.
                                    continue;
                                }
                                int rightIndex;
                                // The right scan passes items that come after the pivot in the
                                // same order. The smallest item at the low end stops it.
                                do
                                {
                                    partitionRightIndex--;
                                    right = list[partitionRightIndex];
                                    rightIndex = originalIndices[partitionRightIndex];
                                    comparison = comparer.Compare(right, temp);
                                } while (comparison > 0 || (comparison == 0 && rightIndex > lowIndex));
                                // Once the scans cross, the item at the left index is the first
                                // one not before the pivot. It trades places with the pivot below.
                                if (partitionRightIndex < partitionLeftIndex)
                                {
                                    break; // Hoare partition is complete
                                }
                                list[partitionLeftIndex] = right;
                                list[partitionRightIndex] = item;
                                // Maintain sort stability.
                                originalIndices[partitionLeftIndex] = rightIndex;
                                originalIndices[partitionRightIndex] = originalItemIndex;
                            }
                        }
                        // Finalization swap to retain optimal nodality
                        list[highIndex] = item;
                        // Maintain sort stability.
                        originalIndices[highIndex] = originalItemIndex;

                        // Place the pivot in its place.
                        list[partitionLeftIndex] = temp;
                        // Maintain sort stability.
                        originalIndices[partitionLeftIndex] = lowIndex;
                        // Continue quick sort procedure on this half of the list.
                        partitionLeftIndex++; // Move past pivot
                        // The right scan index is the last slot of the left part. The larger of
                        // the two parts is pushed.
                        if (partitionRightIndex - minElementIndex > highIndex - partitionLeftIndex)
                        {
                            runPointer[runSize] = minElementIndex;
                            endPointer[runSize] = partitionRightIndex;
                            minElementIndex = partitionLeftIndex;
                        }
                        else
                        {
                            runPointer[runSize] = partitionLeftIndex;
                            endPointer[runSize] = highIndex;
                            highIndex = partitionRightIndex;
                        }
                        runSize++;
                    }
                    else
                    {
                        // An empty stack with no open run means every run is sorted.
                        if (runSize <= 0)
                            break; // All runs are sorted.

                        runSize--;
                        minElementIndex = runPointer[runSize];
                        highIndex = endPointer[runSize];
                    }
                }
            }
        }
        #endregion //Stable sort

        /// <summary>
        /// Converts a <c>Comparison{T}</c> object to a <c>IComparer{T}</c> object.
        /// </summary>
        /// <typeparam name="T">Type on which compare is defined</typeparam>
        /// <param name="comparison"><c>Comparison</c> object</param>
        /// <returns><c>IComparer</c> object corresponding to the <paramref name="comparison"/> object</returns>
        public static IComparer<T> ComparerFromComparison<T>(Comparison<T> comparison)
        {
            if (comparison == null)
                throw new ArgumentNullException("comparison");
            // Null is rejected above, so the wrapper never holds a null delegate.
            return new ComparisonComparer<T>(comparison);
        }

        /// <summary>
        /// Checks whether a collection is correctly sorted w.r.t. the corresponding comparer.
        /// </summary>
        /// <param name="comparer">Comparer that should be used while checking sorted order. If 
        /// null, <c>Comparer{Data}.Default</c> will be used.</param>
        /// <param name="collection">Collection to check for sorted order</param>
        /// <returns>True iff the collection is in sorted order w.r.t. the comparer</returns>
        public static bool IsSorted<TData>(IEnumerable<TData> collection, IComparer<TData> comparer)
        {
            if (collection == null)
                throw new ArgumentNullException("collection");
            // A null comparer falls back to the default ordering of TData.
            if (comparer == null)
                comparer = Comparer<TData>.Default;
            if (comparer == null)
                throw new ArgumentNullException("comparer");
            // The flag keeps default(TData) from being compared with the first item. Empty and
            // single-item sequences are sorted.
            bool first = true;
            TData prev = default(TData);
            foreach (TData item in collection)
            {
                // Only a strict decrease fails, so equal neighbours are allowed.
                if (first == false && comparer.Compare(prev, item) > 0)
                    return false;
                first = false;
                prev = item;    
            }
            return true;
        }

        /// <summary>
        /// Construct a new sorted list which is a merge of two input sequences. The items of the input sequences are [logically] sorted
        /// (any ordering will do, though sorted order is expected and most efficient)
        /// </summary>
        /// <param name="source1">Input sorted list</param>
        /// <param name="source2">Input sorted list</param>
        /// <param name="comparer">The comparer to be used. If null defaults to Comparer{Data}.Default, </param>
        /// <returns>the result - a sorted list which is a merge of two lists. If the input lists are sorted, this function 
        ///     merges in linear time</returns>
        public static List<TData> Merge<TData>(IList<TData> source1, IList<TData> source2, IComparer<TData> comparer)
        {
            if (source1 == null)
                throw new ArgumentNullException("source1");
            if (source2 == null)
                throw new ArgumentNullException("source2");

            if (comparer == null)
                comparer = Comparer<TData>.Default;
            if (comparer == null)
                throw new ArgumentNullException("comparer");
            // The combined count is an upper bound, since equal pairs collapse to one item.
            List<TData> res = new List<TData>(source1.Count + source2.Count);
            int i = 0, j = 0;
            while (i < source1.Count || j < source2.Count)
            {
                // Once one side is used up, the rest of the other side is appended unchanged.
                if (i == source1.Count)
                {
                    while (j < source2.Count) // add the rest from 2
                    {
                        res.Add(source2[j++]);
                    }
                }
                if (j == source2.Count)
                {
                    while (i < source1.Count) // add the rest form 1
                    {
                        res.Add(source1[i++]);
                    }
                }
                if (i < source1.Count && j < source2.Count) // compare the two
                {
                    int comparison = comparer.Compare(source1[i], source2[j]);
                    if (comparison < 0)
                    {
                        res.Add(source1[i]);
                        i++;
                    }
                    else if (comparison > 0)
                    {
                        res.Add(source2[j]);
                        j++;
                    }
                    else
                    {   // they're basically the same, add and move to next
                        // In debug builds, items the comparer calls equal must also be equal by
                        // Equals.
                        Debug.Assert(source2[j].Equals(source1[i]));
                        res.Add(source1[i]);
                        i++;
                        j++;
                    }
                }
            }
           return res;
        }

        /// <summary>
        /// Converts a <c>Comparison{T}</c> delegate to a <c>IComparer{T}</c> object.
        /// </summary>
        [Serializable]
        private class ComparisonComparer<T> : IComparer<T>
        {
            private Comparison<T> comparison;

            public ComparisonComparer(Comparison<T> comparison)
            {
                this.comparison = comparison;
            }

            public int Compare(T x, T y)
            {
                return this.comparison(x, y);
            }

            public override bool Equals(object obj)
            {
                // Two wrappers are equal when their delegates are equal. The hash code comes from
                // the same delegate, so the two stay consistent.
                return (obj is ComparisonComparer<T>) &&
                    this.comparison.Equals(((ComparisonComparer<T>)obj).comparison);
            }

            public override int GetHashCode()
            {
                return comparison.GetHashCode();
            }
        }

        /// <summary>
        /// Construct a new sorted list which is a merge of two input sequences. Only one copy of equal items is copied
        /// Uses the default comparer for TData
        /// </summary>
        /// <param name="source1">Input sorted list</param>
        /// <param name="source2">Input sorted list</param>
        /// <param name="comparer">The comparer to be used. If null defaults to Comparer{Data}.Default, </param>
        /// <returns>the result - a sorted list which is a merge of two lists. If the input lists are sorted, this function 
        ///     merges in linear time</returns>
        public static List<TData> SortAndMerge<TData>(IEnumerable<TData> source1, IEnumerable<TData> source2, IComparer<TData> comparer)
        {
            // The inputs are copied first, so the caller's sequences are neither sorted nor
            // changed. List.Sort is not stable, and a null comparer means the default ordering in
            // both Sort and Merge.
            List<TData> sortedList1 = new List<TData>(source1);
            sortedList1.Sort(comparer);

            List<TData> sortedList2 = new List<TData>(source2);
            sortedList2.Sort(comparer);

            return ListUtils.Merge(sortedList1, sortedList2, comparer);
        }
    }
}
