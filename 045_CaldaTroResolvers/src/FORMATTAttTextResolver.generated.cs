/*
 * Makes AttText applicable for a listed ControlType, but only when the UserMode context also
 * matches 0. ControlType is the one declared dependency; UserMode is read from the context.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTAttTextResolver : FORMATTResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The ControlType test accepts any of 6, 7, 0, 4, 8 or 12. For example, ControlType 3
            // with UserMode 0 still returns false.
            if (TypedCompare(propertyBag, "ControlType", 6) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 || TypedCompare(propertyBag, "ControlType", 0) == 0 || TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 8) == 0 || TypedCompare(propertyBag, "ControlType", 12) == 0)
                if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
                    return true;
            return false;
        }
        private static string[] m_dependencies = new string[] { "ControlType"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
