/*
 * Makes ExoNameCSHARP applicable when ExoType compares equal to DotNet or NODEJS; unlike the
 * assembly-name resolver, it never reads ExoTypeRef.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoNameCSHARPResolver : EXOResourceResolverBase, IApplyResolver
	{
		static string[] m_dependencies = { "ExoType" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{

            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) != 0 && TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) != 0)
				return false;

            // Only DotNet or NODEJS objects get past the guard, so one of these two terms always
            // matches here.
            if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.DotNet) == 0 || TypedCompare(propertyBag, "ExoType", ExternalObjectType.NODEJS) == 0)
				return true;
            else return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
