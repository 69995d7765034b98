/*
 * Declares a minimal key-value map: an indexer, add, key test, removal, clearing and a TryGetValue
 * that reports a missing key instead of throwing.
 */
namespace Jalnora.Common.Collections
{
    public interface ISimpleDictionary<TKey, TValue>
    {
        TValue this[TKey key] { get; set; }
        void Add(TKey key, TValue value);
        bool ContainsKey(TKey key);
        bool Remove(TKey key);
        void Clear();
        bool TryGetValue(TKey key, out TValue value);
    }
}
