/*
 * Resolver that applies its property only when RenderingMode is "Responsive". Its dependency list
 * also names the four multi_columns size properties, along with RenderingMode.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSmulti_columnsResolver : HTMLSFLFSResourceResolverBase,
        IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "multi_columns_xs", "multi_columns_sm", "multi_columns_md", "multi_columns_lg", "RenderingMode" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "RenderingMode", "Responsive") == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
