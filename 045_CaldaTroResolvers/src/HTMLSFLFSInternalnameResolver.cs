/*
 * Resolver that applies its property only when UserMode compares equal to Managed through
 * TypedCompareFromContext; it lists no dependencies.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSInternalnameResolver : HTMLSFLFSResourceResolverBase,
        IApplyResolver
	{
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.Managed) == 0)
                return true;
            return false;
        }

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
