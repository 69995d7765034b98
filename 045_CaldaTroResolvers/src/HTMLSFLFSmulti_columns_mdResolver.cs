/*
 * Resolver that defaults its property to the int 1, always hides it, and applies it only while
 * RenderingMode compares equal to "Responsive". RenderingMode is its sole dependency. The xs, sm
 * and lg resolvers follow the same rules.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSmulti_columns_mdResolver : HTMLSFLFSResourceResolverBase,
        IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "RenderingMode" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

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
