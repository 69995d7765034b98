/*
 * Hands a serializer the items of a collection to write. Subclasses override GetItems, and Default
 * yields each item of any IEnumerable in that collection's own order, or nothing when the
 * collection is null or not enumerable.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Gives the items of a collection that are written, in the order they are written.
    /// </summary>
    public abstract class KmwCollectionEnumerator
    {
        internal static readonly KmwCollectionEnumerator Default = new AllItems();

        public abstract IEnumerable<object> GetItems(object container, object collection, SerializationContext context);

        private sealed class AllItems : KmwCollectionEnumerator
        {
            public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
            {
                IEnumerable items = collection as IEnumerable;
                if (items == null)
                    yield break;
                // As an iterator, this reads nothing from the collection until the caller
                // enumerates the result.
                foreach (object item in items)
                    yield return item;
            }
        }
    }
}
