/*
 * Makes PROP_RNT_CAPTION applicable only when the UserMode context matches 0 and the bag's
 * ControlType is 3. ControlType is declared as a dependency, while UserMode comes from the
 * context.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTPROP_RNT_CAPTIONResolver : FORMATTResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 && TypedCompare(propertyBag, "ControlType", 3) == 0)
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
