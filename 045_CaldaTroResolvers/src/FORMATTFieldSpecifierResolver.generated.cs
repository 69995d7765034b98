/*
 * Controls FieldSpecifier. Any value that does not compare equal to null is valid. The property
 * applies only in UserMode context 1, and only when BaseAttType is 254, 252, 251 or 256 or the
 * bag's PROP_EXT_BASE_ATT_COLLECTION is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTFieldSpecifierResolver : FORMATTResourceResolverBase, IValidResolver, IApplyResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
                return false;
            if (Compare(propertyBag, value, null) == 0)
                return false;
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Both tests must pass. For example, BaseAttType 254 with UserMode 0 is not
            // applicable, and BaseAttType 253 is applicable only when PROP_EXT_BASE_ATT_COLLECTION
            // is true.
            if (TypedCompare(propertyBag, "BaseAttType", 254) == 0 || TypedCompare(propertyBag, "BaseAttType", 252) == 0 || TypedCompare(propertyBag, "BaseAttType", 251) == 0 || TypedCompare(propertyBag, "BaseAttType", 256) == 0 || TypedCompare(propertyBag, "PROP_EXT_BASE_ATT_COLLECTION", true) == 0)
                if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                    return true;
            return false;
        }
        private static string[] m_dependencies = new string[] { "AttID", "BaseAttType", "PROP_EXT_BASE_ATT_COLLECTION" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
