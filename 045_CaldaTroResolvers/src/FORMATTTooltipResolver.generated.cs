/*
 * Makes Tooltip applicable for every FormType except Text, by comparing the bag's FormType with
 * the string "Text". FormType is listed as its one dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTTooltipResolver : FORMATTResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "FormType", "Text") != 0)
                return true;
            return false;
        }
        private static string[] m_dependencies = new string[] { "FormType"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
