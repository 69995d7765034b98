/*
 * Resolver that makes its property applicable only in non-managed user mode, and only when
 * GxObjClass differs from WebMainPanel.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSControlOrderResolver : HTMLSFLFSResourceResolverBase, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "GxObjClass" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Both tests must hold. For example, NonManaged with WebMainPanel gives false, and
            // NonManaged with any other class gives true.
            if (this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.NonManaged) == 0
                && this.TypedCompare(propertyBag, "GxObjClass", (int)Enum.GXObjectClass.WebMainPanel) != 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
