/*
 * Resolver that defaults its property to the int 1 and applies it only while RenderingMode
 * compares equal to "Tabular". RenderingMode, which IsApplicable reads, is its one listed
 * dependency.
 */
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSMaxColsResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver,
        IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "RenderingMode" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "RenderingMode", "Tabular") == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
		{
            return m_dependencies;
		}
    }
}
