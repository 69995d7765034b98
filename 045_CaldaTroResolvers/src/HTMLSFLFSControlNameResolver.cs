/*
 * Resolver that applies its property only when UserMode, read through TypedCompareFromContext,
 * compares equal to NonManaged; it lists no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSControlNameResolver : HTMLSFLFSResourceResolverBase, IApplyResolver
	{
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", (int)Enum.StyleNameBehaviour.NonManaged) == 0)
                return true;
            return false;
        }

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
