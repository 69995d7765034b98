/*
 * Static wrappers that extract KB objects or KB models from an arbitrary object, such as a
 * selection, by delegating to CollectionHelper for the requested type. The plural methods return
 * sequences, and the singular ones return a single object. The OnlyOne variants call
 * TryGetOnlyOneObjectFrom instead of TryGetObjectFrom. How null or unmatched input is handled is
 * decided entirely by CollectionHelper.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Helpers
{
    public class KBObjectSelectionHelper
    {
        public static IEnumerable<KBObject> TryGetKBObjectsFrom(object obj)
        {
            return CollectionHelper<KBObject>.TryGetObjectsFrom(obj);
        }

        public static IEnumerable<KBModel> TryGetKBModelsFrom(object obj)
        {
            return CollectionHelper<KBModel>.TryGetObjectsFrom(obj);
        }

        public static KBObject TryGetKBObjectFrom(object obj)
        {
            return CollectionHelper<KBObject>.TryGetObjectFrom(obj);
        }

        public static KBModel TryGetKBModelFrom(object obj)
        {
            return CollectionHelper<KBModel>.TryGetObjectFrom(obj);
        }

        public static KBModel TryGetOneKBModelFrom(object obj)
        {
            return CollectionHelper<KBModel>.TryGetOnlyOneObjectFrom(obj);
        }

        /// <summary>
        /// The generic overloads narrow the result to a KBObject subtype by instantiating
        /// CollectionHelper with that subtype.
        /// </summary>
        public static IEnumerable<TKBObject> TryGetKBObjectsFrom<TKBObject>(object obj) where TKBObject : KBObject
        {
            return CollectionHelper<TKBObject>.TryGetObjectsFrom(obj);
        }

        public static TKBObject TryGetKBObjectFrom<TKBObject>(object obj) where TKBObject : KBObject
        {
            return CollectionHelper<TKBObject>.TryGetObjectFrom(obj);
        }

        public static KBObject TryGetOnlyOneKBObjectFrom(object obj)
        {
            return CollectionHelper<KBObject>.TryGetOnlyOneObjectFrom(obj);
        } 
    }
}
