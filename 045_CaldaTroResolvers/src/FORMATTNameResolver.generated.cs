/*
 * Controls the FORMATT Name property. It applies only when the UserMode context matches 1, and it
 * becomes read-only for AttNumDim "0" unless BaseAttType is 254, 252 or 251.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTNameResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IApplyResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Example: AttNumDim "0" with any other BaseAttType locks the name. AttNumDim "0" with
            // 252, or any AttNumDim "1", leaves it editable.
            if (TypedCompare(propertyBag, "AttNumDim", "0") == 0 && TypedCompare(propertyBag, "BaseAttType", 254) != 0 && TypedCompare(propertyBag, "BaseAttType", 252) != 0 && TypedCompare(propertyBag, "BaseAttType", 251) != 0)
                return true;
            return false;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                return true;
            return false;
        }
        private static string[] m_dependencies = new string[] {"AttNumDim", "BaseAttType"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
