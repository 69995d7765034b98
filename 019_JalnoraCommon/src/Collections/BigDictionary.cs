/*
 * A dictionary that spreads its entries over an array of lazily created bucket dictionaries,
 * aiming to keep every single array below the 85000-byte large object heap threshold. The static
 * constructor estimates bytes per entry and derives how many entries and bucket references fit
 * under that limit. The instance constructor uses the estimate to size the bucket array and choose
 * a bucket kind. A key is routed to a bucket by its hash code modulo the bucket count; each bucket
 * is either a plain Dictionary or, when an estimated bucket would itself be too large, a nested
 * BigDictionary. The top-level Count is kept by Insert and Remove, and Keys and Values are
 * read-only views that enumerate the owner live.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

#endregion

namespace Jalnora.Common.Collections {
    public class BigDictionary<TKey, TValue> : IDictionary<TKey, TValue> {
        #region Nested type: ItemCollection

        /// <summary>
        /// Read-only projection of the owner's pairs: enumeration maps each pair through GetItem,
        /// Count mirrors the owner, and every mutator throws NotSupportedException.
        /// </summary>
        private abstract class ItemCollection<T> : ICollection<T> {
            protected readonly BigDictionary<TKey, TValue> m_Owner;

            protected ItemCollection(BigDictionary<TKey, TValue> owner) {
                m_Owner = owner;
            }

            #region ICollection<T> Members

            public IEnumerator<T> GetEnumerator()
            {
                return m_Owner.Select(pair => GetItem(pair)).GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
                return GetEnumerator();
            }

            public void Add(T item) {
                throw new NotSupportedException();
            }

            public void Clear() {
                throw new NotSupportedException();
            }

            public abstract bool Contains(T item);

            /// <summary>
            /// Writes items in the owner's enumeration order starting at arrayIndex; a too-short
            /// array fails at the indexer partway through copying.
            /// </summary>
            public void CopyTo(T[] array, int arrayIndex) {
                foreach (T item in this) {
                    array[arrayIndex++] = item;
                }
            }

            public bool Remove(T item) {
                throw new NotSupportedException();
            }

            public int Count {
                get { return m_Owner.Count; }
            }

            public bool IsReadOnly
            {
                get { return true; }
            }

            #endregion

            protected abstract T GetItem(KeyValuePair<TKey, TValue> pair);
        }
        #endregion

        #region Nested type: KeyCollection

        private class KeyCollection : ItemCollection<TKey> {
            public KeyCollection(BigDictionary<TKey, TValue> owner) : base(owner) {}

            protected override TKey GetItem(KeyValuePair<TKey, TValue> pair) {
                return pair.Key;
            }

            public override bool Contains(TKey item) {
                return m_Owner.ContainsKey(item);
            }
        }

        #endregion

        #region Nested type: ValuesCollection

        private class ValuesCollection : ItemCollection<TValue> {
            public ValuesCollection(BigDictionary<TKey, TValue> owner) : base(owner) {}

            protected override TValue GetItem(KeyValuePair<TKey, TValue> pair) {
                return pair.Value;
            }

            public override bool Contains(TValue item) {
                // Unlike key lookup, this scans the Values of every non-null bucket, so its cost
                // grows with the whole dictionary.
                return m_Owner.m_Buckets.Any(bucket => (bucket != null) && bucket.Values.Contains(item));
            }
        }

        #endregion

        private const int LOH_MIN_SEGMENT = 85000;
        /// <summary>
        /// Estimated as two ints of per-entry overhead plus key and value sizes; for int keys and
        /// int values this is 4*2+4+4 = 16 bytes, so MAX_ENTRIES is 85000/16 = 5312.
        /// </summary>
        private static readonly int ENTRY_SIZE;
        private static readonly int MAX_ENTRIES;
        /// <summary>
        /// The bucket array holds references, so with 8-byte pointers at most 85000/8 = 10625
        /// buckets are allowed.
        /// </summary>
        private static readonly int MAX_BUCKETS;
        private readonly IDictionary<TKey, TValue>[] m_Buckets;
        private readonly int m_BucketCapacity;
        private readonly bool m_BucketsAreLeafs;

        static BigDictionary() {
            ENTRY_SIZE = Marshal.SizeOf(typeof (int))*2 + SizeOf<TKey>() + SizeOf<TValue>();
            MAX_ENTRIES = LOH_MIN_SEGMENT/ENTRY_SIZE;
            MAX_BUCKETS = LOH_MIN_SEGMENT/Marshal.SizeOf(typeof (IntPtr));
        }

        /// <summary>
        /// Reference types are counted as pointer-sized because only the reference sits in the
        /// entry.
        /// </summary>
        private static int SizeOf<T>() {
            Type type = typeof (T);
            try {
                return Marshal.SizeOf(type.IsValueType ? type : typeof (IntPtr));
            } catch (ArgumentException) {
                // Types with no unmanaged layout are counted as a pointer.
                return Marshal.SizeOf(typeof (IntPtr));
            }
        }

        public BigDictionary(int estimatedCapacity) {
            // Clamped to at least one bucket, so the modulo in GetIndex never divides by zero,
            // even for a zero or negative estimate. With 16-byte entries, an estimate of 1,000,000
            // gives 1000000/5312 + 1 = 189 buckets.
            int numberOfBuckets = Math.Max(1, Math.Min(estimatedCapacity/MAX_ENTRIES + 1, MAX_BUCKETS));
            m_Buckets = new IDictionary<TKey, TValue>[numberOfBuckets];
            // Each bucket's share of the estimate is rounded to a prime. If that share times
            // ENTRY_SIZE stays under the limit, buckets become plain Dictionary instances;
            // otherwise they become nested BigDictionary instances.
            m_BucketCapacity = HashHelpers.GetNextPrime(estimatedCapacity/numberOfBuckets);
            m_BucketsAreLeafs = (m_BucketCapacity*ENTRY_SIZE) < LOH_MIN_SEGMENT;
        }

        private int GetIndex(TKey key) {
            if (Equals(null, key)) {
                throw new ArgumentNullException("key");
            }
            // Masking the sign bit keeps the index non-negative; a hash of -1 becomes 2147483647
            // before the modulo.
            return (key.GetHashCode() & 0x7FFFFFFF)%m_Buckets.Length;
        }

        private bool TryGetBucket(TKey key, out IDictionary<TKey, TValue> bucket) {
            bucket = m_Buckets[GetIndex(key)];
            return (bucket != null);
        }

        /// <summary>
        /// The nested case passes m_BucketCapacity as its estimate, so an oversized bucket splits
        /// again by the same rules.
        /// </summary>
        private IDictionary<TKey, TValue> InitializeBucket(int index) {
            m_Buckets[index] = m_BucketsAreLeafs
                                   ? (IDictionary<TKey, TValue>) new Dictionary<TKey, TValue>()
                                   : new BigDictionary<TKey, TValue>(m_BucketCapacity);
            return m_Buckets[index];
        }

        #region IDictionary<TKey,TValue> Members

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Yields buckets in index order and each bucket's pairs in its own order; the query
            // runs lazily over the live buckets.
            return (from bucket in m_Buckets
                    where (bucket != null)
                    from pair in bucket
                    select pair).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item) {
            Add(item.Key, item.Value);
        }

        /// <summary>
        /// Dropping the bucket references discards their contents; later inserts recreate buckets
        /// on demand.
        /// </summary>
        public void Clear() {
            for (int i = 0; i < m_Buckets.Length; i++) {
                m_Buckets[i] = null;
            }
            Count = 0;
        }

        public bool Contains(KeyValuePair<TKey, TValue> item) {
            return ContainsKey(item.Key);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
            foreach (KeyValuePair<TKey,TValue> item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        /// <summary>
        /// The pair is removed only when the stored value equals item.Value under the default
        /// comparer for TValue.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> item) {
            TValue existing;
            if (!TryGetValue(item.Key, out existing) || !EqualityComparer<TValue>.Default.Equals(existing, item.Value)) {
                return false;
            }
            return Remove(item.Key);
        }

        /// <summary>
        /// Maintained at this level only; nested buckets keep their own counts, which are never
        /// summed here.
        /// </summary>
        public int Count { get; private set; }

        public bool IsReadOnly {
            get { return false; }
        }

        #endregion

        #region IDictionary<TKey,TValue> Members

        public bool ContainsKey(TKey key) {
            IDictionary<TKey, TValue> bucket;
            return TryGetBucket(key, out bucket) && bucket.ContainsKey(key);
        }

        public void Add(TKey key, TValue value) {
            Insert(key, value, true);
        }

        /// <summary>
        /// When isAdding is true, a duplicate key makes bucket.Add throw before Count changes.
        /// Otherwise the indexer overwrites or inserts, and the bucket's count before and after
        /// tells which: 3 becoming 4 means a new key and Count rises, while 3 staying 3 means an
        /// overwrite.
        /// </summary>
        private void Insert(TKey key, TValue value, bool isAdding) {
            int index = GetIndex(key);
            IDictionary<TKey, TValue> bucket = m_Buckets[index] ?? InitializeBucket(index);
            if (isAdding) {
                bucket.Add(key, value);
            } else {
                int count = bucket.Count;
                bucket[key] = value;
                isAdding = (count + 1) == bucket.Count;
            }
            if (isAdding) {
                ++Count;
            }
        }

        public bool Remove(TKey key) {
            IDictionary<TKey, TValue> bucket;
            // Count drops only when the bucket reports that it removed the key.
            if (TryGetBucket(key, out bucket) && bucket.Remove(key)) {
                --Count;
                return true;
            }
            return false;
        }

        public bool TryGetValue(TKey key, out TValue value) {
            // Set before lookup so a missing bucket still leaves the out value at default(TValue).
            value = default(TValue);
            IDictionary<TKey, TValue> bucket;
            return (TryGetBucket(key, out bucket) && bucket.TryGetValue(key, out value));
        }

        public TValue this[TKey key] {
            get {
                IDictionary<TKey, TValue> bucket;
                // A missing bucket throws here; a present bucket without the key throws from its
                // own indexer.
                if (TryGetBucket(key, out bucket)) {
                    return bucket[key];
                }
                throw new KeyNotFoundException();
            }
            set { Insert(key, value, false); }
        }

        /// <summary>
        /// A new view is built on each call, and because it enumerates the owner it reflects later
        /// changes.
        /// </summary>
        public ICollection<TKey> Keys {
            get { return new KeyCollection(this); }
        }

        public ICollection<TValue> Values {
            get { return new ValuesCollection(this); }
        }

        #endregion

        #endregion
    }
}
