/*
 * Makes the AttEditDontAssign property read-only and hidden in every case, since neither answer
 * looks at the bag, and declares no dependencies by returning null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTAttEditDontAssignResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
