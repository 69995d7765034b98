/*
 * Gives the fixed-values user-control flag of an SDT item a visibility rule based on the context's
 * UserMode and FormType, and returns null instead of a dependency list.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
    internal sealed class SDTITEMIsUserControlWithFixedValuesResolver : SDTITEMResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
                return false;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
