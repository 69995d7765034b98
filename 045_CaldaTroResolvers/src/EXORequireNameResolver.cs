/*
 * Makes RequireName applicable when ExoTypeRef from the context equals "0" or ExoType compares
 * equal to DotNet.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXORequireNameResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0)
				return false;

            // This mirrors the guard, so ExoTypeRef "0" with a non-DotNet ExoType still returns
            // true.
            if (CompareFromContext(propertyBag, "ExoTypeRef", "0") == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
