using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// A dictionary kept as a balanced search tree ordered by key: it grows one node at a time,
    /// never rehashing a large table.
    /// </summary>
    public class BtreeDictionary<TKey, TValue> : SortedDictionary<TKey, TValue>
    {
        public BtreeDictionary()
        {
        }

        public BtreeDictionary(IComparer<TKey> comparer)
            : base(comparer)
        {
        }
    }
}
