/*
 * Makes iOSLibraryName applicable only when ExoType compares equal to DotNet, and hides it for
 * every other external object type.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOiOSLibraryNameResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0)
				return false;

            // Every non-DotNet ExoType has already returned false, so the DotNet term always
            // matches here and an ExoTypeRef of "0" never decides the result.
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
