/*
 * Resolver that applies its property when UserMode compares equal to Managed or when
 * IsAbstractLayoutControl is false; either condition is enough. Only IsAbstractLayoutControl is
 * listed as a dependency, since UserMode is read through TypedCompareFromContext.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSbackgroundGXResolver : HTMLSFLFSResourceResolverBase,
        IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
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
