/*
 * Defaults the table's visible property to true. It is applicable in user mode 0, or in user mode
 * 1 when idIsSDControl is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLvisibleResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // For example, UserMode 1 with idIsSDControl false fails both branches and returns
            // false. UserMode 2 fails whatever the flag holds.
            if (this.TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || ((this.TypedCompare(propertyBag, "idIsSDControl", true) == 0) && (this.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)))
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Only idIsSDControl is listed, because UserMode is read through TypedCompareFromContext.
        /// </summary>
        static string[] m_dependencies = new string[] { "idIsSDControl" };
	}
}
