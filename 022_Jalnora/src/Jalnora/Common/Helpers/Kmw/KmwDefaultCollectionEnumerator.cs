using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Writes every item of the collection, in its own order; a base for enumerators that write
    /// the usual items only in some cases.
    /// </summary>
    public class KmwDefaultCollectionEnumerator : KmwCollectionEnumerator
    {
        public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
        {
            IEnumerable items = collection as IEnumerable;
            if (items == null)
                yield break;
            foreach (object item in items)
                yield return item;
        }
    }
}
