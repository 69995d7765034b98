/*
 * Resolver that gives its property the string default "1" for every bag, returning true so the
 * default is always offered, and applies the property only in managed user mode or when the
 * control is not an abstract layout control.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSBorderResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver,
        IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "1";
            return true;
        }

        /// <summary>
        /// Either condition is enough. UserMode is read through TypedCompareFromContext; only
        /// IsAbstractLayoutControl is in m_dependencies.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.Managed) == 0
                || this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0
            )
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
